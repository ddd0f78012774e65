/*
 * Runs a single-player Main1 through the Play harness and checks what gathering, opening and
 * reaching things gives the hero. Each test first calls At, which moves Player0 to a chosen x, so
 * that x decides what the hero stands at. The test then holds W for a number of steps and reads
 * the counts on the Data component, the message text, object tags and the saved map file. A
 * gathered object's tag reads Untagged while it cannot be used and comes back when it regrows,
 * which is how the tests time each cooldown.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class GatheringTests
    {
        /// <summary>
        /// Starts a fresh Main1 and places Player0 at (x, 0, 0) before any command runs, so the
        /// next held key acts on whatever stands there.
        /// </summary>
        static Play At(float x)
        {
            var p = Play.Main1();
            p.Find("Player0").transform.position = new Vector3(x, 0, 0);
            return p;
        }

        [Fact]
        public void HoldingWAtATreeGivesWoodOnceAndTheTreeGrowsBack()
        {
            var p = At(0);
            var data = p.Find("GameObject").GetComponent<Data>();
            // Read before the key, so the check holds whatever wood count the run starts with.
            int wood = data.Wood;
            p.Run("key W 200");
            Assert.Equal(wood + 1, data.Wood);
            Assert.StartsWith("Get 木头*1", p.Text("TextMessage1"));
            Assert.Equal("Untagged", p.Find("Tree").tag);
            Assert.Null(p.Find("TreeModel"));
            // A second W hold during the cooldown must not add wood: after 200 + 8600 more steps
            // the count is still wood + 1 and the tag is still Untagged.
            p.Run("key W 200", "wait 8600");
            Assert.Equal(wood + 1, data.Wood);
            Assert.Equal("Untagged", p.Find("Tree").tag);
            // Another 2000 steps pass the regrow time, so both the tag and the model come back.
            p.Run("wait 2000");
            Assert.Equal("Tree", p.Find("Tree").tag);
            Assert.NotNull(p.Find("TreeModel"));
        }

        [Fact]
        public void ABlueCoralGivesOneBlueCoral()
        {
            var p = At(70);
            var data = p.Find("GameObject").GetComponent<Data>();
            int coral = data.B32;
            p.Run("key W 400");
            Assert.Equal(coral + 1, data.B32);
            Assert.StartsWith("Get 蓝珊瑚*1", p.Text("TextMessage1"));
        }

        [Fact]
        public void ANewPlayersChestGivesTheMissingPiecesAtLevel1AndOpensOnce()
        {
            var p = At(3);
            p.Run("key W 400");
            Assert.False(p.Logged("CTCount"));
            // The four values are checked exactly after a single opening, and the later W hold
            // must leave E1 as it is, so the chest gives nothing a second time.
            Assert.Equal(new[] { "0001ZY0002", "0002ZY0001", "0003ZY0001", "0004ZY0001" }, new[] { Data.E1, Data.E2, Data.E3, Data.E4 });
            Assert.Equal("Untagged", p.Find("ChestBox").tag);
            Assert.Equal("OnOpen", p.Find("Chest").GetComponent<Animator>().state);
            p.Run("key W 400");
            Assert.Equal("0001ZY0002", Data.E1);
        }

        [Fact]
        public void TheStudioOpensTheForgeInPlaceOfTheHud()
        {
            var p = At(9);
            p.Run("key W 100");
            Assert.Null(p.Find("MainPanel"));
            Assert.NotNull(p.Find("ImageProcess"));
        }

        [Fact]
        public void TheFinalGoalMarksBlocksAToDAndShowsYouWin()
        {
            var p = At(12);
            p.Run("key W 2200");
            // Only the AT and DT markers are looked for in the saved map text.
            var map = p.Save("TextMapData.txt");
            Assert.Contains("AT", map);
            Assert.Contains("DT", map);
            Assert.Equal("你赢了", p.Text("MessageBoxText"));
            Assert.NotNull(p.Find("Cube"));
            // Reloading Main1 and waiting two steps checks that Cube is still found after a scene
            // load.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Main1");
            p.Run("wait 2");
            Assert.NotNull(p.Find("Cube"));
        }

        [Fact]
        public void GatheredPlacesAndBuildingsWaitingAtOnceEachReopenAfterTheirOwnTime()
        {
            // At x 82 a short W hold shuts the BLShop door first, so its wait runs alongside the
            // hospital, tree and grass waits that follow.
            var p = At(82).Run("key W 100");
            Assert.Equal("Untagged", p.Find("BLShopDoor").tag);
            p.Find("Player0").transform.position = new Vector3(6, 0, 0);
            p.Run("key W 200");
            // The hospital stays shut about 100 steps with its sign hidden, whatever the shop's count.
            Assert.Equal("Untagged", p.Find("HospitalDoor").tag);
            Assert.Null(p.Find("HospitalSign"));
            p.Find("Player0").transform.position = new Vector3(0, 0, 0);
            p.Run("key W 200");
            Assert.Equal("Hospital", p.Find("HospitalDoor").tag);
            Assert.NotNull(p.Find("HospitalSign"));
            Assert.Equal("Untagged", p.Find("Tree").tag);
            p.Find("Player0").transform.position = new Vector3(46, 0, 0);
            p.Run("key W 200");
            Assert.Equal("Untagged", p.Find("Grass").tag);
            // Grass grows back after 3000 steps, the tree gathered just before it after 6000.
            p.Run("wait 5600");
            Assert.Equal("Grass", p.Find("Grass").tag);
            // After the 5600-step wait the tree has waited at most 200 + 5600 = 5800 steps, under
            // its 6000, while the grass has passed its 3000.
            Assert.Equal("Untagged", p.Find("Tree").tag);
            p.Run("wait 5000");
            Assert.Equal("Tree", p.Find("Tree").tag);
            // The shop door, shut since the first hold, has its tag back by now.
            Assert.Equal("BLShop", p.Find("BLShopDoor").tag);
        }
    }
}
