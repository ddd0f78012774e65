// Plain stand-in for the Unity engine: UI parts (text, images, buttons, fields, scrollbars,
// dropdowns), events, pointer triggers and TextMesh Pro text. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal abstract UnityEventBase CloneFor(Dictionary<Object, Object> map);
    }

    public class UnityEvent : UnityEventBase
    {
        List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveListener(UnityAction call) => calls.Remove(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke() { foreach (var c in calls.ToArray()) c(); }
        internal override UnityEventBase CloneFor(Dictionary<Object, Object> map)
        {
            var e = (UnityEvent)MemberwiseClone();
            e.calls = calls.Select(c => (UnityAction)Engine.Rebind(c, map)).ToList();
            return e;
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void RemoveListener(UnityAction<T0> call) => calls.Remove(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke(T0 arg) { foreach (var c in calls.ToArray()) c(arg); }
        internal override UnityEventBase CloneFor(Dictionary<Object, Object> map)
        {
            var e = (UnityEvent<T0>)MemberwiseClone();
            e.calls = calls.Select(c => (UnityAction<T0>)Engine.Rebind(c, map)).ToList();
            return e;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType { PointerDown, PointerUp }
    public class BaseEventData { }
    public class PointerEventData : BaseEventData { public Vector2 position { get; set; } }
    public class UIBehaviour : MonoBehaviour { }

    /// <summary>Pointer events of a UI part, each wired to its handlers.</summary>
    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }
        public class Entry { public EventTriggerType eventID; public TriggerEvent callback = new TriggerEvent(); }
        public List<Entry> triggers = new List<Entry>();
        public void Add(EventTriggerType id, UnityAction call)
        {
            var e = new Entry { eventID = id };
            e.callback.AddListener(_ => call());
            triggers.Add(e);
        }
        public bool Handles(EventTriggerType id) => triggers.Any(t => t.eventID == id);
        public void Fire(EventTriggerType id)
        {
            var data = new PointerEventData { position = Input.mousePosition };
            foreach (var t in triggers.ToArray()) if (t.eventID == id) t.callback.Invoke(data);
        }
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        /// <summary>
        /// This stub holds no vertices, so Clear does nothing, whereas Unity's VertexHelper empties
        /// its vertex and index lists.
        /// </summary>
        public void Clear() { }
    }

    public class Graphic : EventSystems.UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        protected bool useLegacyMeshGeneration { get; set; }
        protected virtual void OnPopulateMesh(VertexHelper vh) { }
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) => true;
    }
    public class MaskableGraphic : Graphic { }

    /// <summary>Its hit test is Graphic's: the art is a blank placeholder, so an alpha threshold keeps the whole image.</summary>
    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
    }
    public class RawImage : MaskableGraphic { public Texture texture { get; set; } }
    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }

    public class Selectable : EventSystems.UIBehaviour { }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        string value = "";
        public string text { get => value; set { if (this.value == (value ?? "")) return; this.value = value ?? ""; onValueChanged.Invoke(this.value); } }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
    }

    /// <summary>Setting value fires onValueChanged when the value changes.</summary>
    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        float v;
        public float value { get => v; set { value = Mathf.Clamp01(value); if (v == value) return; v = value; onValueChanged.Invoke(v); } }
        public float size { get; set; } = 0.2f;
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
    }

    /// <summary>Setting value fires onValueChanged when the value changes.</summary>
    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int> { }
        int v;
        /// <summary>
        /// This stub has no option list, so any int is kept and announced, whereas Unity's Dropdown
        /// clamps value to the range of its options.
        /// </summary>
        public int value { get => v; set { if (v == value) return; v = value; onValueChanged.Invoke(v); } }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public string text { get; set; } = "";
        public float fontSize { get; set; } = 36;
    }
    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }

    /// <summary>Checks each character typed into a field.</summary>
    public abstract class TMP_InputValidator : ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions { public Action<ShowResult> resultCallback { get; set; } }

    /// <summary>
    /// Plain stand-in for the ad service. No ad is ever ready unless a test's own call to
    /// MakeReady says so; then Show reports that result to the caller.
    /// </summary>
    public static class Advertisement
    {
        static readonly Dictionary<string, ShowResult> ready = new Dictionary<string, ShowResult>();
        public static string gameId { get; private set; }
        public static bool isInitialized => gameId != null;
        public static bool isShowing { get; private set; }
        public static string lastShown { get; private set; }
        public static void Initialize(string id) { gameId = id; }
        public static bool IsReady() => IsReady("default");
        public static bool IsReady(string placementId) => ready.ContainsKey(placementId);
        public static void Show() => Show("default", null);
        public static void Show(string placementId, ShowOptions options)
        {
            if (!ready.TryGetValue(placementId, out var result)) { options?.resultCallback?.Invoke(ShowResult.Failed); return; }
            ready.Remove(placementId);
            lastShown = placementId;
            options?.resultCallback?.Invoke(result);
        }
        /// <summary>For tests only: the next Show of this placement is played and ends with the result.</summary>
        public static void MakeReady(string placementId, ShowResult result) { ready[placementId] = result; }
        public static void Clear() { ready.Clear(); lastShown = null; gameId = null; }
    }
}
