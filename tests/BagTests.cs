/*
 * Checks the bag inside the running Main1 scene. Item counts are put on the hero's Data component,
 * often by reflection on properties named B plus a number. Clicks on the bag's buttons and slots
 * are then replayed, and the slot texts, sprites, life and counts are read back. Slots are named
 * Image{i}B, Text{i}N and Text{i}C, and a page holds 25 of them, as the 27-item tests show. Names
 * come from Languages keys such as MB0018 or ME0001, and sprites are named B plus the four-digit
 * item number.
 */
using Xunit;

namespace Tests
{
    public class BagTests
    {
        static Data Hero(Play p) => p.Find("GameObject").GetComponent<Data>();
        /// <summary>
        /// Expected names are taken from Languages itself, so the asserts hold whatever text a key
        /// maps to.
        /// </summary>
        static string Name(Play p, string key) => p.Find("GameObject").GetComponent<Languages>().LanguagesText(key);
        static string Sprite(Play p, string name) => p.Find(name).GetComponent<UnityEngine.UI.Image>().sprite.name;

        [Fact]
        public void TwentySevenFoodsFillPageOneAndTwoOnPageTwo()
        {
            var p = Play.Main1();
            var foods = new[] { 18, 20, 21, 23, 25, 27, 35, 63, 66, 69, 71, 72, 73, 76, 77, 78, 79, 80, 81, 82, 87, 88, 89, 90, 91, 93 };
            // Each count equals its item number, so a count text such as 91 also tells which item
            // sits in the slot. With the Coconut the food page lists 27 items: slots 0 to 24 take
            // B18 up to B91 in ascending order, and B93 and the Coconut fall onto page two.
            foreach (var b in foods) typeof(Data).GetProperty("B" + b).SetValue(Hero(p), b);   // and the new player's Coconut: 27
            p.Run("click ButtonBag", "click ButtonFood");
            Assert.Equal(Name(p, "MB0018"), p.Text("Text0N"));
            Assert.Equal("B0063", Sprite(p, "Image7B"));
            Assert.Equal("B0035", Sprite(p, "Image6B"));
            Assert.Equal(Name(p, "MB0091"), p.Text("Text24N"));
            Assert.Equal("91", p.Text("Text24C"));

            p.Run("click ButtonPageCount2");
            Assert.Equal(Name(p, "MB0093"), p.Text("Text0N"));
            Assert.Equal("93", p.Text("Text0C"));
            // Though numbered B0001, the Coconut is listed after all the other foods.
            Assert.Equal("B0001", Sprite(p, "Image1B"));
            Assert.Equal(Name(p, "MB0001"), p.Text("Text1N"));
            Assert.Equal("", p.Text("Text2N"));
        }

        [Fact]
        public void ACoconutClickedAndUsedGivesLifeAndAnEmptySlotHidesTheDetails()
        {
            var p = Play.Main1().Run("click ButtonBag", "click ButtonFood", "click Image0B");
            Assert.Equal(Name(p, "MB0001"), p.Text("PropName"));
            Data.Li_Static = 50;                         // below the limit, where it doesn't drain
            p.Run("click ButtonUse");
            // One Coconut gives 10 life, so 50 becomes 60, its count drops to 0 and its slot
            // empties.
            Assert.Equal(60, Data.Li_Static);
            Assert.Equal(0, Hero(p).Coconut);
            Assert.Equal("", p.Text("Text0N"));

            p.Run("click Image0B");                      // the slot is empty now
            // Clicking an empty slot removes the details panel rather than leaving the last item's
            // details shown.
            Assert.Null(p.Find("PropName"));
        }

        [Fact]
        public void WaterOnPageTwoShowsItsDetailsAndIsUsedAndAnEmptySlotThereHidesThem()
        {
            var p = Play.Main1();
            var others = new[] { 67, 68, 70, 74, 75, 83, 84, 85, 86, 92, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 109, 110, 111 };
            foreach (var b in others) typeof(Data).GetProperty("B" + b).SetValue(Hero(p), 1);   // Water comes last: 26th
            Hero(p).Water = 3;
            // With 26 other items, slot 0 of page two holds Water and slot 1 there is empty.
            p.Run("click ButtonBag", "click ButtonOther", "click ButtonPageCount2", "click Image0B");
            Assert.Equal(Name(p, "MB0005"), p.Text("PropName"));
            p.Run("click ButtonUse");
            Assert.Equal(2, Hero(p).Water);
            // Using one item updates both the hero's count and the slot's count text.
            Assert.Equal("2", p.Text("Text0C"));

            p.Run("click Image1B");
            Assert.Null(p.Find("PropName"));
        }

        [Fact]
        public void UseAfterTheLastCoconutLogsTheHandlersErrorAndPlayGoesOn()
        {
            // The first Use eats the only Coconut, so the second Use has no item behind the
            // selection.
            var p = Play.Main1().Run("click ButtonBag", "click ButtonFood", "click Image0B", "click ButtonUse", "click ButtonUse");
            // The handler's NullReferenceException is logged rather than thrown out of Run, and
            // the scene keeps responding afterwards.
            Assert.True(p.Logged("NullReferenceException"));
            p.Run("click ButtonBagBack", "wait 2");
            Assert.NotNull(p.Find("ButtonBag"));
        }

        [Fact]
        public void TakingOffAndPuttingOnTheHelmetChangesItsSlotAndTheDefence()
        {
            // Clicking the helmet on the character panel takes it off: Helmet goes to 0, and the
            // slot shows the M5 name and +0.
            var p = Play.Main1().Run("click ButtonBag", "click ImageHelmet");
            var hero = Hero(p);
            Assert.Equal(0, Data.Helmet);
            Assert.Equal(Name(p, "M5"), p.Text("TextHelmet"));
            Assert.Equal("+0", p.Text("TextHelmetC"));
            int life = Data.Li_Static;
            hero.DE_Li = 20;                              // a hit of 20
            // Setting DE_Li applies the hit at once, so the life it cost can be read straight
            // after.
            int cost = life - Data.Li_Static;

            // Slot 0 of the equipment page holds the helmet just taken off, and using it puts it
            // back on.
            p.Run("click ButtonEquipment", "click Image0B", "click ButtonUse");
            Assert.Equal(1, Data.Helmet);
            Assert.Equal(Name(p, "ME0001"), p.Text("TextHelmet"));
            Assert.Equal("+1", p.Text("TextHelmetC"));
            life = Data.Li_Static;
            hero.DE_Li = 20;                              // the helmet adds 1 to the defence
            // The same hit of 20 now costs one life less.
            Assert.Equal(cost - 1, life - Data.Li_Static);
        }

        [Fact]
        public void ChoosingTheIronSwordSetsArmsAndAddsItsBonusToPower()
        {
            var p = Play.Main1();
            // ArmsS3 is the count shown for the iron sword, and choosing that sword sets Arms to
            // 3.
            Hero(p).ArmsS3 = 5;
            p.Run("click ImageWeapon");
            Assert.Equal("5", p.Text("TextIronSwordC"));
            p.Run("click IronButton", "wait 1");
            Assert.Equal(3, Data.Arms);
            // After one frame the weapon panel is gone and IronSword has replaced WoodenSword.
            Assert.Null(p.Find("PanelWeapon"));
            Assert.NotNull(p.Find("IronSword"));
            Assert.Null(p.Find("WoodenSword"));
            Assert.Equal("4", p.Text("TextPlayer").Split('\n')[1]);   // PW 1 + 5 * 3 / 5
        }

        [Fact]
        public void FishMeatCookedFishAndGrassCarpAreUsedUpWhenEaten()
        {
            var p = Play.Main1();
            var hero = Hero(p);
            // B81 and B82 are listed on the food page ahead of the Coconut, while B83 is under
            // Other.
            hero.B81 = 2; hero.B82 = 1; hero.B83 = 1;
            Data.Li_Static = 50;
            p.Run("click ButtonBag", "click ButtonFood", "click Image0B", "click ButtonUse");
            // B81 gives 5 life and only one of the two is eaten, so slot 0 stays filled with a
            // count of 1.
            Assert.Equal(55, Data.Li_Static);
            Assert.Equal(1, hero.B81);
            Assert.Equal("1", p.Text("Text0C"));
            p.Run("click Image1B", "click ButtonUse");
            // B82 gives 10 life, and since its only one is eaten, its slot is taken by the next
            // item.
            Assert.Equal(65, Data.Li_Static);
            Assert.Equal(0, hero.B82);
            Assert.Equal(Name(p, "MB0001"), p.Text("Text1N"));   // the Coconut moves up

            p.Run("click ButtonOther", "click Image0B");
            Assert.Equal(Name(p, "MB0083"), p.Text("PropName"));
            p.Run("click ButtonUse");
            // B83 gives 5 life and is used up as well.
            Assert.Equal(70, Data.Li_Static);
            Assert.Equal(0, hero.B83);
        }

        [Fact]
        public void TwentySevenPiecesOfEquipmentShowTheLastTwoOnPageTwo()
        {
            var p = Play.Main1();                        // the new player's helmet is E1, +1
            // The E properties are static, hence SetValue with null. Each code is item type 0002
            // with the level after ZY, so e = 26 gives 0002ZY0026, which shows as +26.
            for (int e = 2; e <= 27; e++) typeof(Data).GetProperty("E" + e).SetValue(null, "0002ZY" + e.ToString("D4"));
            p.Run("click ButtonBag", "click ButtonEquipment", "click ButtonPageCount2");
            // At 25 per page, E26 and E27 fall onto page two, with E26 in slot 0.
            Assert.Equal("+26", p.Text("Text0C"));
            Assert.Equal(Name(p, "ME0002"), p.Text("Text1N"));
            Assert.Equal("+27", p.Text("Text1C"));
            Assert.Equal("", p.Text("Text2C"));
        }
    }
}
