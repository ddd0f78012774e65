// Ads (GameManager, UnityAdsExample), the menu's hit shapes and the input validators.
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class AdsTests
    {
        [Fact]
        public void AdLabelFollowsTheServiceAndTheRewardedAdLogsItsResult()
        {
            var p = Play.Menu();
            // Advertisement keeps static state shared by every test, so the finally clears
            // readiness, lastShown and gameId even when an assertion fails.
            try
            {
                Assert.True(Advertisement.isInitialized);
                Assert.Equal("NotFound", p.Text("TextAd"));
                Advertisement.MakeReady("default", ShowResult.Finished);
                p.Run("wait 1");
                Assert.Equal("Advertisement", p.Text("TextAd"));
                p.Run("click ButtonShowAd");
                Assert.Equal("default", Advertisement.lastShown);
                // Show in the ad stub removes the placement from its ready set, so the label reads
                // NotFound again.
                Assert.Equal("NotFound", p.Text("TextAd"));

                Advertisement.MakeReady("rewardedVideo", ShowResult.Finished);
                p.Run("click ButtonRewardedAd");
                // The rewarded button's result callback gets the Finished result made ready for
                // rewardedVideo, and this log line is what the test checks for.
                Assert.True(p.Logged("The ad was successfully shown."));
            }
            finally { Advertisement.Clear(); }
        }

        [Fact]
        public void HitShapesAnswerByTheirShape()
        {
            var p = Play.Menu();
            var polygon = p.Find("ImageAd").GetComponent<UIPolygon>();
            var camera = p.Find("UI Camera").GetComponent<Camera>();
            // Converting to Vector2 drops z, so the offsets below are screen x and y measured from
            // the polygon's position.
            Vector2 at = polygon.transform.position;
            // A point 100 to the right lies on the shape, while one 100 right and 30 up lies off
            // it, whether or not a camera is given.
            Assert.True(polygon.IsRaycastLocationValid(at + new Vector2(100, 0), camera));
            Assert.False(polygon.IsRaycastLocationValid(at + new Vector2(100, 30), camera));
            // On an overlay canvas there is no event camera: the screen point is the world point.
            Assert.True(polygon.IsRaycastLocationValid(at + new Vector2(100, 0), null));
            Assert.False(polygon.IsRaycastLocationValid(at + new Vector2(100, 30), null));
            // The Image stub's hit test ignores the threshold, so only the configured value of 0.1
            // is checked on both buttons.
            Assert.Equal(0.1f, p.Find("ButtonShowAd").GetComponent<Image>().alphaHitTestMinimumThreshold);
            Assert.Equal(0.1f, p.Find("ButtonRewardedAd").GetComponent<ButtonCircle>().alphaHitTestMinimumThreshold);
        }

        [Fact]
        public void APressOutsideTheAdsDiamondMissesItAndOneAtItsCentreHits()
        {
            var p = Play.Menu();
            var screen = new System.IO.StringWriter();
            var stdout = System.Console.Out;
            // The missed press is reported only on the console, so Console.Out is swapped for a
            // StringWriter and put back in finally, even if Run throws.
            System.Console.SetOut(screen);
            try { p.Game.Run("press ImageAd 110 30"); }
            finally { System.Console.SetOut(stdout); }
            Assert.Contains("missed: ImageAd", screen.ToString());
            // The missed press leaves mouse button 0 up, while a press with no offsets holds it
            // down.
            Assert.False(Input.GetMouseButton(0));
            p.Game.Run("press ImageAd");
            Assert.True(Input.GetMouseButton(0));
        }

        [Fact]
        public void ValidatorsTakeDigitsOnly()
        {
            var phone = ScriptableObject.CreateInstance<TMP_PhoneNumberValidator>();
            string text = "";
            int pos = 0;
            // Twelve digits and one letter go in: the letter is dropped, and only the first ten
            // digits are kept and laid out as a phone number.
            foreach (char c in "12a3456789012") phone.Validate(ref text, ref pos, c);
            Assert.Equal("(123) 456-7890", text);
            var digits = ScriptableObject.CreateInstance<TMP_DigitValidator>();
            // A rejected character comes back as (char)0 and an accepted one as itself.
            Assert.Equal((char)0, digits.Validate(ref text, ref pos, 'a'));
            Assert.Equal('5', digits.Validate(ref text, ref pos, '5'));
        }
    }
}
