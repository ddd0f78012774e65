/*
 * Tests the settings and pause panels of a single player run. Each test builds its own Play, with
 * a fresh save folder, drives it with script lines (click, set, key, move, wait) and then checks
 * scene objects, camera flags, statics and label text. GameObject.Find returns only active
 * objects, so Null and NotNull on a panel show whether it is closed or open.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void KeyModelAndFrameRateFromTheSettingsPanel()
        {
            // Picks key model 1 and holds D for 20; the player has to end right of x 0.
            var p = Play.Main1().Run("click ButtonSet", "wait 1", "set DropdownKeyModel 1", "key D 20");
            Assert.True(p.Find("Player0").transform.position.x > 0);
            p.Run("set ScrollbarFrame 0.3", "wait 1");
            // A frame scrollbar value of 0.3 should give 60, in the static, the engine target and
            // the label alike.
            Assert.Equal(60, DataSet.FPs);
            Assert.Equal(60, Application.targetFrameRate);
            Assert.Equal("60", p.Text("TextFrameNumber"));
            // Puts the key model back to 0; nothing is asserted after it.
            p.Run("set DropdownKeyModel 0");
        }

        [Fact]
        public void PictureQualityZeroTurnsHdrAndMsaaOffTheOthersOn()
        {
            // Quality 3 is set before 0, so 0 is reached by a change from another quality.
            var p = Play.Main1().Run("click ButtonSet", "wait 1", "set DropdownPictureQuality 3", "set DropdownPictureQuality 0");
            var cam = p.Find("Main Camera").GetComponent<Camera>();
            Assert.False(cam.allowHDR || cam.allowMSAA);
            p.Run("set DropdownPictureQuality 2");
            Assert.True(cam.allowHDR && cam.allowMSAA);
        }

        [Fact]
        public void PanelsCloseOnlyOnAPressAfterTheirOwnPress()
        {
            // The Mouse0 press straight after opening must not close the panel.
            var p = Play.Main1().Run("click ButtonSet", "wait 1", "key Mouse0 1");
            Assert.NotNull(p.Find("PanelSet"));
            Assert.Null(p.Find("MainPanel"));
            p.Run("click PanelSet");
            Assert.Null(p.Find("PanelSet"));
            Assert.NotNull(p.Find("MainPanel"));

            // The state panel sits left of x 720: the press on it arms, a press right of 720 closes.
            p.Run("click ButtonState", "wait 1", "click PanelState", "move 700 500", "key Mouse0 1");
            // x 700 is left of 720, so this press only arms the state panel.
            Assert.NotNull(p.Find("PanelState"));
            // x 721 is just past the boundary, so this press closes it.
            p.Run("move 721 500", "key Mouse0 1");
            Assert.Null(p.Find("PanelState"));
            Assert.NotNull(p.Find("MainPanel"));
        }

        [Fact]
        public void PauseLabelsFollowTheSavedLanguage()
        {
            var p = Play.Menu().Run("click Set G", "set DropdownLanguages 0", "click ButtonConfirm", "click ButtonBack",
                "click Single Player G", "wait 5");
            // Language 0 gives English pause labels, and the camera's music is playing.
            Assert.Equal("Attack", p.Text("SuSpendAttackText"));
            Assert.Equal("Helmet", p.Text("SuSpendTextHelmet"));
            Assert.True(p.Find("Main Camera").GetComponent<AudioSource>().isPlaying);

            p = Play.Menu().Run("click Set G", "set DropdownLanguages 1", "click ButtonConfirm", "click ButtonBack",
                "click Single Player G", "wait 5");
            Assert.Equal("攻击", p.Text("SuSpendAttackText"));
            // Pausing hides SuSpend, and Continue shows it again.
            p.Run("click ButtonSuSpend");
            Assert.Null(p.Find("SuSpend"));
            p.Run("click ButtonContinue");
            Assert.NotNull(p.Find("SuSpend"));
        }

        [Fact]
        public void TheSettingsPanelsWipePlaysOnceItOpens()
        {
            var p = Play.Main1().Run("click ButtonSet", "wait 10");
            // Ten waits after opening, Mask1 should be mid-wipe and the image should not yet be
            // 4000 wide.
            Assert.InRange(p.Find("Mask1").transform.localPosition.x, -499f, -0.01f);
            Assert.NotEqual(4000, p.Find("RawImageSet").GetComponent<RectTransform>().sizeDelta.x);
        }
    }
}
