// The host's helpers: build a scene's objects in code, wire UI parts to their handlers, play a
// pointer or a field on them, and describe what the screen would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Every builder returns the new GameObject; Label, Pic, Button, Scrollbar, Dropdown and Field
    /// all start from Part, so they share its screen-pixel placement and parenting.
    /// </summary>
    public static class Ui
    {
        /// <summary>A 3D object, optionally under a parent.</summary>
        public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
        {
            var g = new GameObject(name);
            // Parenting does not keep the world position, and localPosition is set after it, so x,
            // y and z are relative to the parent.
            if (parent != null) g.transform.SetParent(parent.transform, false);
            g.transform.localPosition = new Vector3(x, y, z);
            return g;
        }

        /// <summary>A UI part: a RectTransform at a screen position (pixels).</summary>
        public static GameObject Part(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
        {
            var g = new GameObject(name);
            // The RectTransform is added before parenting, so the part is a UI part from the
            // start.
            g.AddComponent<RectTransform>();
            if (parent != null) g.transform.SetParent(parent.transform, false);
            // World position, not local: x and y are screen pixels whatever the parent sits at; a
            // row at 960, 840 stays there under a LocalRoomsList at 0, 0.
            g.transform.position = new Vector3(x, y, 0);
            // Deactivated last, after parenting and placing.
            if (!active) g.SetActive(false);
            return g;
        }

        public static GameObject Label(string name, GameObject parent = null, string text = "", float x = 0, float y = 0)
        {
            var g = Part(name, parent, x, y);
            g.AddComponent<Text>().text = text;
            return g;
        }

        /// <summary>
        /// An Image with no Button or handlers; callers add their own when the handler lives on
        /// this same object.
        /// </summary>
        public static GameObject Pic(string name, GameObject parent = null, float x = 0, float y = 0)
        {
            var g = Part(name, parent, x, y);
            g.AddComponent<Image>();
            return g;
        }

        public static GameObject Button(string name, GameObject parent, UnityAction onClick, float x = 0, float y = 0)
        {
            var g = Part(name, parent, x, y);
            // The Image comes first; Game.Input asks it whether a point hits the part before
            // pressing.
            g.AddComponent<Image>();
            // Only one listener here; more can be added later through the Button component of the
            // returned object.
            g.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(onClick);
            return g;
        }

        public static GameObject Scrollbar(string name, GameObject parent, UnityAction<float> onChange = null)
        {
            var g = Part(name, parent);
            var s = g.AddComponent<UnityEngine.UI.Scrollbar>();
            if (onChange != null) s.onValueChanged.AddListener(onChange);
            return g;
        }

        public static GameObject Dropdown(string name, GameObject parent, UnityAction<int> onChange = null)
        {
            var g = Part(name, parent);
            var d = g.AddComponent<UnityEngine.UI.Dropdown>();
            if (onChange != null) d.onValueChanged.AddListener(onChange);
            return g;
        }

        public static GameObject Field(string name, GameObject parent, string text = "")
        {
            var g = Part(name, parent);
            g.AddComponent<InputField>().text = text;
            return g;
        }

        /// <summary>Wires a pointer-down and/or pointer-up handler to a UI part.</summary>
        public static GameObject Pointer(GameObject g, UnityAction down, UnityAction up = null)
        {
            // Reuses an existing EventTrigger, so calling Pointer twice on one part adds to the
            // same trigger instead of making a second one.
            var t = g.GetComponent<EventTrigger>() ?? g.AddComponent<EventTrigger>();
            if (down != null) t.Add(EventTriggerType.PointerDown, down);
            if (up != null) t.Add(EventTriggerType.PointerUp, up);
            return g;
        }

        /// <summary>A solid box collider on a 3D object.</summary>
        public static BoxCollider Box(GameObject g, float sx = 1, float sy = 1, float sz = 1, bool trigger = false)
        {
            var b = g.AddComponent<BoxCollider>();
            b.size = new Vector3(sx, sy, sz);
            // Solid unless trigger is true; sizes are in the object's local units, as the ground's
            // 400 by 1 by 20.
            b.isTrigger = trigger;
            return b;
        }

        // ---- playing the parts ----

        public static void Fire(GameObject g, EventTriggerType id) => Handle(() => g.GetComponent<EventTrigger>()?.Fire(id));
        /// <summary>
        /// As with Fire, a part without the component does nothing because the ?. skips the call,
        /// and a handler's exception is caught in Handle.
        /// </summary>
        public static void Click(GameObject g) => Handle(() => g.GetComponent<UnityEngine.UI.Button>()?.onClick.Invoke());

        /// <summary>As Unity's event system: a handler's exception is logged and play goes on.</summary>
        static void Handle(Action play) { try { play(); } catch (Exception e) { Debug.LogException(e); } }

        public static void Type(GameObject g, string text)
        {
            var f = g.GetComponent<InputField>();
            // Sets the whole text at once; a part without an InputField only prints a message.
            if (f != null) Handle(() => f.text = text);
            else Console.WriteLine("not an input field: " + g.name);
        }

        public static void Set(GameObject g, string value)
        {
            // Parsed with the invariant culture, so 0.5 reads the same on any system locale.
            if (!float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float v)) { Console.WriteLine("not a number: " + value); return; }
            var s = g.GetComponent<UnityEngine.UI.Scrollbar>();
            var d = g.GetComponent<UnityEngine.UI.Dropdown>();
            // A scrollbar wins over a dropdown on the same part; a dropdown takes the truncated
            // number, so 2.9 picks option 2.
            if (s != null) Handle(() => s.value = v);
            else if (d != null) Handle(() => d.value = (int)v);
            else Console.WriteLine("not a scrollbar or dropdown: " + g.name);
        }

        public static Vector3 Center(GameObject g)
        {
            var c = g.GetComponent<Collider>();
            // Game.Input turns this point into screen pixels for 3D objects; the hero at y 0.5
            // with its box centred 0.5 up is aimed at y 1.
            return c != null ? c.bounds.center : g.transform.position;
        }

        /// <summary>Each active part that shows something: its text, animation state, sprite, value, option, place, or the camera's volume and quality;
        /// colour, override sprite, material and turn only where they differ from the defaults.</summary>
        public static IEnumerable<string> Describe()
        {
            foreach (var g in Engine.Objects)
            {
                // activeInHierarchy also skips the children of a hidden panel, even when they are
                // active themselves.
                if (!g.activeInHierarchy) continue;
                var bits = new List<string>();
                // A Text is preferred over a TMP_Text; newlines are written as a backslash and n,
                // so each part stays on one output line.
                var text = g.GetComponent<Text>()?.text ?? g.GetComponent<TMP_Text>()?.text;
                if (text != null) bits.Add("\"" + text.Replace("\n", "\\n") + "\"");
                var anim = g.GetComponent<Animator>();
                if (anim != null && anim.state != "") bits.Add("animation " + anim.state);
                var img = g.GetComponent<Image>();
                if (img != null && img.sprite != null) bits.Add("sprite " + img.sprite.name);
                if (img != null && img.overrideSprite != null) bits.Add("override sprite " + img.overrideSprite.name);
                var graphic = g.GetComponent<Graphic>();
                if (graphic != null && graphic.color != Color.white) bits.Add("colour " + graphic.color);
                var look = g.GetComponent<Renderer>();
                if (look != null && look.material != null) bits.Add("material " + look.material.name);
                var sb = g.GetComponent<UnityEngine.UI.Scrollbar>();
                // The 0.## format drops trailing zeros: 0.5 prints 0.5, 1 prints 1, 0.333 prints
                // 0.33.
                if (sb != null) bits.Add("value " + sb.value.ToString("0.##", CultureInfo.InvariantCulture) + ", size " + sb.size.ToString("0.##", CultureInfo.InvariantCulture));
                var dd = g.GetComponent<UnityEngine.UI.Dropdown>();
                if (dd != null) bits.Add("option " + dd.value);
                var cam = g.GetComponent<Camera>();
                var audio = g.GetComponent<AudioSource>();
                // Volume only for objects holding both a camera and an AudioSource, as the main
                // cameras built here.
                if (cam != null && audio != null) bits.Add("volume " + audio.volume.ToString("0.##", CultureInfo.InvariantCulture));
                if (cam != null && g.tag == "MainCamera") bits.Add("HDR " + (cam.allowHDR ? "on" : "off") + ", MSAA " + (cam.allowMSAA ? "on" : "off"));
                // Position is shown only for physical bodies, player-tagged objects and the main
                // camera.
                if (g.GetComponent<Rigidbody>() != null || g.tag == "Player" || g.tag == "PlayerMore" || g.tag == "MainCamera") bits.Add("at " + g.transform.position);
                if (g.transform.localEulerAngles != Vector3.zero) bits.Add("turned " + g.transform.localEulerAngles);
                // Parts with nothing to show are skipped; the rest print as name: bit, bit.
                if (bits.Count > 0) yield return g.name + ": " + string.Join(", ", bits);
            }
        }
    }
}
