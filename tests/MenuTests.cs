/*
 * Drives the StartScene menu through Play.Menu with clicks, scrollbar and dropdown values and
 * typed fields. Some tests clear static DataSet fields and reload the scene, so the values that
 * come back can only have been read from the saved files. Engine.QuitRequested shows whether the
 * exit button took effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        static float Bar(Play p, string name) => p.Find(name).GetComponent<Scrollbar>().value;

        [Fact]
        public void GlassyFliesInAndTheMultiplayerPanelBlocksTheMenu()
        {
            var p = Play.Menu();
            var camera = p.Find("Main Camera").transform.position;
            // Clicking Glassy and waiting 30 steps removes it and moves the main camera.
            p.Run("click Glassy", "wait 30");
            Assert.Null(p.Find("Glassy"));
            Assert.NotEqual(camera, p.Find("Main Camera").transform.position);
            p.Run("click Multiple Player G");
            Assert.NotNull(p.Find("PanelMultiplePlayer"));
            // Exit G must not quit while the multiplayer panel is open.
            p.Run("click Exit G");
            Assert.False(Engine.QuitRequested);
        }

        [Fact]
        public void MenuClickDoesNothingWhileTheSettingsAreOpenAndActsAfterBack()
        {
            var p = Play.Menu();
            p.Run("click Set G");
            Assert.NotNull(p.Find("PanelSet"));
            // Exit G is clicked while settings are open, and two steps later there is still no
            // quit.
            p.Run("click Exit G", "wait 2");
            Assert.False(Engine.QuitRequested);
            p.Run("click ButtonBack");
            Assert.Null(p.Find("PanelSet"));
            p.Run("click Exit G");
            Assert.True(Engine.QuitRequested);
        }

        [Fact]
        public void SettingsRoundTrip()
        {
            var p = Play.Menu();
            // The language is set to 0 first and to 1 last, so the confirmed settings hold
            // language 1.
            p.Run("click Set G", "set DropdownLanguages 0", "set ScrollbarBackgroundMusic 0.4",
                "set ScrollbarSoundOfObject 0.2", "set ScrollbarFPs 0.3", "set DropdownLanguages 1");
            Assert.Equal(0.4f, p.Find("Main Camera").GetComponent<AudioSource>().volume);
            Assert.Equal("40", p.Text("TextBackgroundMusicC"));
            // Scrollbar 0.3 shows as 60 per second, the same value later found in
            // Application.targetFrameRate.
            Assert.Equal("60/s", p.Text("TextFPsC"));
            p.Run("click ButtonConfirm");
            // The whole SetData.txt must equal this string exactly.
            Assert.Equal("100019040902090609001", p.Save("SetData.txt"));
            Assert.Equal(60, Application.targetFrameRate);
            Assert.Equal("保存成功", p.Text("MessageBoxText"));

            // A new start of the program: nothing kept but the files.
            DataSet.AudioC = DataSet.SoundC = DataSet.FPs = DataSet.LanguageC = 0;
            SceneManager.LoadScene("StartScene");
            p.Run("wait 2");
            // After the reload the volume and frame rate come back from the file, compared to 3
            // decimals.
            Assert.Equal(0.4f, p.Find("Main Camera").GetComponent<AudioSource>().volume, 3);
            Assert.Equal(60, Application.targetFrameRate);
            p.Run("click Set G");
            Assert.Equal(0.4f, Bar(p, "ScrollbarBackgroundMusic"), 3);
            Assert.Equal(0.2f, Bar(p, "ScrollbarSoundOfObject"), 3);
            Assert.Equal(0.3f, Bar(p, "ScrollbarFPs"), 3);
            // Dropdown value 1 and the two button labels show that the language came back.
            Assert.Equal(1, p.Find("DropdownLanguages").GetComponent<Dropdown>().value);
            Assert.Equal("返回", p.Text("ButtonBackText"));
            Assert.Equal("确认", p.Text("ButtonConfirmText"));
        }

        [Fact]
        public void NoticeBoxesOpenAndEachConfirmClosesItsOwn()
        {
            var p = Play.Menu();
            Assert.NotNull(p.Find("通知"));
            // Two clicks open two notice boxes and each confirm closes one. The text is still
            // there after the first confirm and gone after the second.
            p.Run("click ButtonNotice", "click ButtonNotice");
            Assert.Equal("持续更新中...待续", p.Text("MessageBoxText"));
            Assert.Equal("确认", p.Text("ConfirmText"));
            p.Run("click ButtonMessageBoxConfirm");
            Assert.NotNull(p.Find("MessageBoxText"));
            p.Run("click ButtonMessageBoxConfirm");
            Assert.Null(p.Find("MessageBoxText"));
            // A third click opens a new box after both have closed.
            p.Run("click ButtonNotice");
            Assert.Equal("持续更新中...待续", p.Text("MessageBoxText"));
        }

        [Fact]
        public void TheSavedUserNameAndPasswordComeBackAsTyped()
        {
            // Clicking start is what writes the name and password that come back after the reload.
            var p = Play.Menu().Run("click Multiple Player G", "type InputFieldMultiplePlayerUserName Ann",
                "type InputFieldMultiplePlayerPassword pw", "type InputFieldMultiplePlayerIP 127.0.0.1", "click ButtonMultiplePlayerStart");
            // A new start of the program: nothing kept but the files.
            DataSet.UserName = DataSet.Password = null;
            SceneManager.LoadScene("StartScene");
            p.Run("wait 2");
            Assert.Equal("Ann", DataSet.UserName);
            Assert.Equal("pw", DataSet.Password);
        }
    }
}
