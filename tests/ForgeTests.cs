/*
 * Checks the forge, which opens either from a bag slot's details or at the Studio. Clicks on bag
 * slots move items into the forge's ImageProcess places, and clicks on those places give them
 * back. ButtonProcessGenerate starts a make, which the test lets finish by running enough fixed
 * steps. Outcomes are read from the hero's counts, the static E codes and the places' sprites,
 * where B0000 marks an empty place.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ForgeTests
    {
        static Data Hero(Play p) => p.Find("GameObject").GetComponent<Data>();
        static string Sprite(Play p, string name) => p.Find(name).GetComponent<UnityEngine.UI.Image>().sprite.name;

        /// <summary>Opens the bag and, from the first slot's details, the forge (four places free).</summary>
        static Play OpenForge(Play p) =>
            p.Run("click ButtonBag", "click Image0B", "click ButtonGoodsProcess", "click ButtonProcessConfirm");

        /// <summary>Runs frames for n fixed steps.</summary>
        static Play Steps(Play p, int n) => p.Run("wait " + (int)Math.Ceiling(n * Time.fixedDeltaTime / Engine.FrameTime));

        [Fact]
        public void WoodAndASlimeBallMakeTwoTorches()
        {
            var p = Play.Main1();
            var hero = Hero(p);
            hero.Wood = 12;
            hero.B98 = 1;
            OpenForge(p).Run("click Image0B", "click ButtonOther", "click Image0B");
            Assert.Equal("B0002", Sprite(p, "ImageProcess1"));
            Assert.Equal("B0098", Sprite(p, "ImageProcess2"));
            Assert.Equal(11, hero.Wood);
            Assert.Equal(0, hero.B98);

            p.Run("click ButtonProcessGenerate");
            // Steps rounds its frame count up: if a frame lasted two fixed steps, 95 steps would
            // run 48 frames. No torch exists after 95 steps but both do after 10 more, so the make
            // ends in between.
            Steps(p, 95);
            Assert.Equal(0, hero.B99);
            Steps(p, 10);
            Assert.Equal(2, hero.B99);
            // Once the make is done, both places are empty again.
            Assert.Equal("B0000", Sprite(p, "ImageProcess1"));
            Assert.Equal("B0000", Sprite(p, "ImageProcess2"));
        }

        [Fact]
        public void TenWoodInTheForgeAtTheStudioRaiseTheArmour()
        {
            var p = Play.Main1();
            var hero = Hero(p);
            hero.Wood = 11;
            // The forge's count is static: as in a new run, where the Studio finds it at 0.
            typeof(BagProcess).GetField("processGoodsC", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
            p.Find("Player0").transform.position = new Vector3(9, 0, 0);
            // Moved to x 9, the player is walked with W to the Studio, where ButtonStone opens the
            // forge.
            p.Run("key W 100", "click ButtonStone");
            // Opened at the Studio the forge holds ten: ten Wood raise E1 and give the missing pieces.
            for (int i = 0; i < 10; i++) p.Run("click Image0B");
            Assert.Equal(1, hero.Wood);
            p.Run("click ButtonProcessGenerate");
            Steps(p, 105);
            // E1 goes from level 1 to 2, and E2 and E4 appear at level 1.
            Assert.Equal("0001ZY0002", Data.E1);
            Assert.Equal("0002ZY0001", Data.E2);
            Assert.Equal("0004ZY0001", Data.E4);
            p.Run("click ButtonProcessClose", "click ButtonEquipment");
            Assert.Null(p.Find("ImageProcess"));
            // Slot 0 of the equipment page shows E1 at +2.
            Assert.Equal("+2", p.Text("Text0C"));
            p.Run("click Image1B", "click ButtonUse");
            Assert.Equal(2, Data.Breastplate);
            Assert.Equal(p.Find("GameObject").GetComponent<Languages>().LanguagesText("ME0002"), p.Text("TextBreastplate"));
        }

        [Fact]
        public void FromTheBagItTakesFourAnItemGoesBackAndAnUnknownMixStays()
        {
            var p = Play.Main1();
            var hero = Hero(p);
            hero.Wood = 6;
            OpenForge(p);
            // Five clicks on the Wood take only four, since the forge opened from the bag has four
            // places.
            for (int i = 0; i < 5; i++) p.Run("click Image0B");
            p.Run("click Image9B");                        // an empty slot: nothing taken, no error
            Assert.Equal(2, hero.Wood);
            Assert.Equal("B0002", Sprite(p, "ImageProcess4"));

            // Clicking a filled place returns its item to the bag and blanks the place.
            p.Run("click ImageProcess2");
            Assert.Equal(3, hero.Wood);
            Assert.Equal("B0000", Sprite(p, "ImageProcess2"));

            // Three Wood make no known recipe, so after the make time the places still hold them
            // and nothing is given.
            p.Run("click ButtonProcessGenerate");
            Steps(p, 105);
            Assert.Equal("B0002", Sprite(p, "ImageProcess1"));
            Assert.Equal("B0002", Sprite(p, "ImageProcess3"));
            Assert.Equal(3, hero.Wood);

            p.Run("click ImageProcess1", "click ImageProcess3", "click ImageProcess4");
            Assert.Equal(6, hero.Wood);                   // all back: the forge is empty again
        }
    }
}
