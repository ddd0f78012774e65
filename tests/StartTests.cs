/*
 * Tests a first launch on an empty save folder: splash timing, the move to Main1, and the default
 * save files and player stats written for a new player.
 */
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void NewPlayerGetsTheDefaultSaveFiles()
        {
            var p = Play.Main1();
            // A new player's data files start with their default values.
            Assert.StartsWith("10000", p.Save("TextData.txt"));
            Assert.StartsWith("10001X1001", p.Save("TextPData.txt"));
            Assert.StartsWith("1\n", p.Text("TextPlayer"));
            Assert.Equal(100, Data.Li_Static);
        }

        [Fact]
        public void SplashLeadsToTheMenuAndSinglePlayerToMain1()
        {
            var p = new Play();
            Assert.Equal("Splash", p.Scene);
            // The splash holds through 119 waits and gives way to the menu by 121.
            p.Run("wait 119");
            Assert.Equal("Splash", p.Scene);
            p.Run("wait 2");
            Assert.Equal("StartScene", p.Scene);
            p.Run("click Single Player G", "wait 2");
            Assert.Equal("Main1", p.Scene);
            Assert.Equal("1\n1\n100\n100\n100", p.Text("TextPlayer"));   // PW 1 + the wooden sword's bonus ArmsS1 / 5 (EquipmentSwitch)
        }
    }
}
