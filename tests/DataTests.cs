/*
 * Drives the Main1 scene to check the HUD, saving and reloading, the chat command box, death and
 * the evil points. A save is read back as the text of TextData.txt. A copy taken right after the
 * scene opens stands for the default record, which both /reset and death must restore. Reloading
 * goes through the start scene: ButtonExitGame, then Single Player G, each followed by a few
 * frames.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        static Data Hero(Play p) => p.Find("GameObject").GetComponent<Data>();

        /// <summary>
        /// Types into the command field and submits it, as a player would.
        /// </summary>
        static void Command(Play p, string text) =>
            p.Run("type InputFieldCommand " + text, "click ButtonCommandSubmit");

        [Fact]
        public void HudShowsSwordLevelLifeBarEvilPointsAndClock()
        {
            var p = Play.Main1();
            Data.Li_Static = 50;
            p.Run("wait 100");
            Assert.Equal("+1", p.Text("TextArmsS"));
            // Life 50 shows as half a bar.
            Assert.Equal(0.5f, p.Find("ScrollbarLife").GetComponent<UnityEngine.UI.Scrollbar>().size);
            Assert.Equal("0", p.Text("TextEvil"));
            // This is the day of the month modulo 10 followed by th, so on the 23rd it reads 3th.
            Assert.Equal(DateTime.Now.Day % 10 + "th", p.Text("TextGameMonth"));
            Assert.Matches(@"^\d\d:\d\d$", p.Text("TextGameTime"));
        }

        [Fact]
        public void SaveThenLoadMain1AgainGivesBackTheHero()
        {
            var p = Play.Main1();
            Hero(p).LV = 3;
            Data.Li_Static = 57;
            int wood = Hero(p).Wood + 4;
            Hero(p).Wood = wood;
            p.Run("click ButtonSaveGame", "wait 2");
            Assert.Equal("保存成功", p.Text("MessageBoxText"));
            Assert.StartsWith("100019003", p.Save("TextData.txt"));
            p.Run("click ButtonSaveGame", "wait 2");
            Hero(p).LV = 5;
            Data.Li_Static = 9;
            Hero(p).Wood = 0;
            // These changes are never saved, so reloading must bring back level 3, life 57 and the
            // raised Wood.
            p.Run("click ButtonExitGame", "wait 3");
            Assert.Equal("StartScene", p.Scene);
            p.Run("click Single Player G", "wait 3");
            Assert.Equal(3, Hero(p).LV);
            Assert.Equal(57, Data.Li_Static);
            Assert.Equal(wood, Hero(p).Wood);
            // Equipment comes back as its coded string, and E2, never set, stays null.
            Assert.Equal("0001ZY0001ZA123", Data.E1);
            Assert.Null(Data.E2);
            // The first line of TextPlayer is the hero's level.
            Assert.StartsWith("3\n", p.Text("TextPlayer"));
        }

        [Fact]
        public void CommandsGiveItemsChatAndReset()
        {
            var p = Play.Main1();
            p.Run("click ImageMessage");
            Assert.Equal("提交", p.Text("TextCommandSubmit"));
            string fresh = p.Save("TextData.txt");
            int wood = Hero(p).Wood;
            // /Get B2 adds one Wood, and the reply line starts with the command itself.
            Command(p, "/Get B2");
            Assert.Equal(wood + 1, Hero(p).Wood);
            Assert.StartsWith("/Get B2:获得木头", p.Text("TextMessage1"));
            Assert.Equal("", p.Find("InputFieldCommand").GetComponent<UnityEngine.UI.InputField>().text);
            Command(p, "hello");
            Assert.StartsWith("hello\n", p.Text("TextMessage1"));
            Command(p, "");
            // An empty submit adds no line, so the newest message is still hello.
            Assert.StartsWith("hello\n", p.Text("TextMessage1"));
            p.Run("click ButtonSaveGame", "wait 2");
            Assert.NotEqual(fresh, p.Save("TextData.txt"));
            Command(p, "/reset");
            // /reset writes back the default record, and the hero's Wood with it.
            Assert.Equal(fresh, p.Save("TextData.txt"));
            Assert.Equal(wood, Hero(p).Wood);
            p.Run("click ImageMessage");
            Assert.Null(p.Find("InputFieldCommand"));
        }

        [Fact]
        public void LifeAtZeroEndsInYouDeadTheDefaultRecordAndQuit()
        {
            var p = Play.Main1();
            string fresh = p.Save("TextData.txt");
            Hero(p).Wood += 3;
            p.Run("click ButtonSaveGame", "wait 2");
            Data.Li_Static = 1;
            // Through the engine: the hit's damage number (TextAttackValue) is the combat area's.
            p.Find("GameObject").SendMessage("LifeReduction", 5);
            // Death shows its message and replaces the saved record with the default one.
            Assert.StartsWith("你死了", p.Text("TextMessage1"));
            Assert.Equal(fresh, p.Save("TextData.txt"));
            p.Run("wait 200");
            // The quit request comes more than 200 frames after death and no later than 300.
            Assert.False(Engine.QuitRequested);
            p.Run("wait 100");
            Assert.True(Engine.QuitRequested);
        }

        [Fact]
        public void EvilPointsComeBackAfterLoadingMain1Again()
        {
            var p = Play.Main1();
            YourEvil.EvilPoints = 7;
            p.Run("wait 1");
            Assert.Equal("7", p.Text("TextEvil"));
            p.Run("click ButtonExitGame", "wait 3");
            YourEvil.EvilPoints = 0; // as a new start of the program
            p.Run("click Single Player G", "wait 3");
            // The value comes back on reload even though the static field was cleared.
            Assert.Equal("7", p.Text("TextEvil"));
        }
    }
}
