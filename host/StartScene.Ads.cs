// StartScene: the ad buttons and their label. The label's backdrop is the menu's polygon-shaped
// part (UIPolygon), the rewarded-ad button its round one (ButtonCircle) and the other ad button
// an image with see-through edges (ButtonAlpha).
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Ads(GameObject canvas);

        static partial void Ads(GameObject canvas)
        {
            // The canvas's event camera: it maps a screen point onto the UI parts, which sit at screen pixels.
            var eventCamera = Obj("UI Camera", null, Screen.width / 2f, Screen.height / 2f, -10).AddComponent<Camera>();
            eventCamera.orthographic = true;
            eventCamera.orthographicSize = Screen.height / 2f;

            var manager = Obj("GameManager").AddComponent<GameManager>();
            var backdrop = Part("ImageAd", canvas, 1700, 160);
            backdrop.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-120, 0), new Vector2(0, 40), new Vector2(120, 0), new Vector2(0, -40) };
            backdrop.AddComponent<UIPolygon>();
            manager.tex = Label("TextAd", backdrop).GetComponent<Text>();

            Button("ButtonShowAd", canvas, manager.showAd, 1620, 60).AddComponent<ButtonAlpha>();
            var rewarded = Part("ButtonRewardedAd", canvas, 1780, 60);
            rewarded.AddComponent<ButtonCircle>();
            rewarded.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(manager.gameObject.AddComponent<UnityAdsExample>().ShowRewardedAd);
        }
    }
}
