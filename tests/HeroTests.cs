/*
 * Runs single-player Main1 with Player.TouchMod set to 1 and checks walking, jumping, Shift fast
 * walking, slime spawning, sword hits, contact damage, the swing sound and each monster's own
 * life. Several tests move a monster spawn point beside the hero and wait long enough for its
 * spawn check to run. Results are read from Animator states, the AttributeReductionOrAdd and Data
 * fields, and the Play log. Dispose sets TouchMod back to 0 because it is static and would
 * otherwise carry into later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Jobs 9 and 10: the hero's controls, the monsters and the fights, in Main1 as single player.</summary>
    public class HeroTests : IDisposable
    {
        /// <summary>A new single player run in the PC key model (what GameSet.KeyModelChange sets).</summary>
        static Play Main1Pc()
        {
            var p = Play.Main1();
            Player.TouchMod = 1;
            return p;
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so each test starts from the default key model.
        /// </summary>
        public void Dispose() => Player.TouchMod = 0;

        /// <summary>A slime from the slime spawn point, moved beside the hero (it spawns at its first check).</summary>
        static GameObject SlimeBesideHero(Play p)
        {
            // Puts the spawn point two units right of the hero at y 0.5; the 400-step wait lets
            // its check run and make Slime0.
            p.Find("MonsterPointSlime").transform.position = new Vector3(2, 0.5f, 0);
            p.Run("wait 400");
            return p.Find("Slime0");
        }

        [Fact]
        public void KeyDWalksRightAndSpaceJumpsAndLands()
        {
            var p = Main1Pc().Run("wait 60");
            var hero = p.Find("Player0").transform;
            var anim = p.Find("人物动作一套").GetComponent<Animator>();
            // Holding D through Input.SetKey, rather than a timed key command, lets the walking
            // state be read while the key is still down.
            Input.SetKey(KeyCode.D, true);
            p.Run("wait 60");
            Assert.Equal("走路", anim.state);
            p.Run("key D 1");
            // The walked distance must fall between 0.5 and 1.5, and PlayerXandY.X must match the
            // transform's x exactly.
            Assert.InRange(hero.position.x, 0.5f, 1.5f);
            Assert.Equal(hero.position.x, PlayerXandY.X);

            // After Space is held for 45 steps and 30 more steps pass, the hero must be above y 1;
            // 300 more steps must bring it back within 0.1 of the ground and standing.
            p.Run("key Space 45", "wait 30");
            Assert.True(hero.position.y > 1, "jumped to " + hero.position.y);
            p.Run("wait 300");
            Assert.InRange(hero.position.y, 0, 0.1f);
            Assert.Equal("站立", anim.state);
        }

        [Fact]
        public void SpawnPointWithTheHeroInRangeMakesANamedSlime()
        {
            // Walking left for 250 steps brings the hero into the spawn point's range; exactly one
            // slime appears, Slime0 with tag M1.
            var p = Main1Pc().Run("key A 250", "wait 300");
            var slime = p.Find("Slime0");
            Assert.NotNull(slime);
            Assert.NotNull(slime.GetComponent<M>());
            Assert.Equal("M1", slime.tag);
            Assert.Null(p.Find("Slime1"));
        }

        [Fact]
        public void AttacksKillASlimeForItsLootAndExperience()
        {
            var p = Main1Pc().Run("key D 3");
            var data = p.Find("GameObject").GetComponent<AttributeReductionOrAdd>();
            int b98 = data.B98, experience = data.Experience;
            // The sword hits only what comes into its reach during a swing: the attack is held
            // before the slime arrives, and the slime hops back into reach after each knockback.
            Input.SetKey(KeyCode.J, true);
            Assert.NotNull(SlimeBesideHero(p));
            // Polls in 10-step waits, at most 1000 times, until the slime is gone.
            for (int i = 0; i < 1000 && p.Find("Slime0") != null; i++) p.Run("wait 10");
            Input.SetKey(KeyCode.J, false);
            p.Run("wait 1");

            Assert.Null(p.Find("Slime0"));
            int hits = p.Log.Count(l => l == "Sword-Slime0");
            // The expected hit count is 10 divided by PW, rounded up in integer arithmetic: with
            // PW 3, (10 + 3 - 1) / 3 = 4 hits.
            Assert.Equal((10 + data.PW - 1) / data.PW, hits);
            Assert.Equal(b98 + 1, data.B98);
            Assert.Equal(experience + 1, data.Experience);
            Assert.StartsWith("Get ", p.Text("TextMessage1"));
        }

        [Fact]
        public void ATouchingSlimeHurtsTheHeroOncePerTenFixedSteps()
        {
            var p = Main1Pc();
            Assert.NotNull(SlimeBesideHero(p));
            var drops = new List<float>();
            int life = Data.Li_Static;
            string shown = null;
            // Steps one fixed step at a time for 900 steps. It records the fixed time of each
            // change in life and the first damage text seen.
            for (int i = 0; i < 900; i++)
            {
                p.Run("wait 1");
                if (Data.Li_Static == life) continue;
                life = Data.Li_Static;
                drops.Add(Time.fixedTime);
                shown = shown ?? p.Find("TextAttackValue(Clone)")?.GetComponent<TMP_Text>().text;
            }
            Assert.True(drops.Count >= 2, "life dropped " + drops.Count + " times");
            for (int i = 1; i < drops.Count; i++)
                Assert.True(Math.Round((drops[i] - drops[i - 1]) / Time.fixedDeltaTime) >= 10, "drops at " + string.Join(", ", drops));
            Assert.Equal("-2", shown);
        }

        [Fact]
        public void SwingSoundUsesTheSoundPercentageAndSurvivesReenteringMain1()
        {
            var p = Main1Pc().Run("key J 20", "wait 300");
            // Leaves for StartScene and re-enters through Single Player, so the sound is checked
            // on a second load of Main1.
            UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("StartScene");  // as ExitGame.ExitGames
            p.Run("wait 2", "click Single Player G", "wait 5", "key A 2", "key J 20");
            var sss = p.Find("Player0").GetComponent<PlayerAudio>().SSS;
            Assert.True(sss != null, "the swing sound template was destroyed");
            // The volume is SoundC taken as a percentage, so SoundC 50 gives 0.5, compared to 3
            // decimals.
            Assert.Equal(DataSet.SoundC * 0.01f, sss.GetComponent<AudioSource>().volume, 3);
            var copy = p.Find("SSS(Clone)");
            Assert.NotNull(copy);
            // The played copy must be panned to -0.7, and the log must hold no line with a frame
            // at PlayerAudio.
            Assert.Equal(-0.7f, copy.GetComponent<AudioSource>().panStereo);
            Assert.False(p.Logged("at PlayerAudio"));
        }

        [Fact]
        public void EachShiftPressTogglesFastWalkingOnceHoweverLongItIsHeld()
        {
            var p = Main1Pc().Run("wait 60", "key LeftShift 4", "key D 60");
            var hero = p.Find("Player0").transform;
            // After a 4-step Shift press and 60 steps of D, x lies between 1.8 and 2.2.
            Assert.InRange(hero.position.x, 1.8f, 2.2f);   // three times the walk below
            p.Run("key LeftShift 4");
            float x = hero.position.x;
            p.Run("key D 60");
            // A second Shift press switches fast walking off, so 60 steps now move only 0.6 to
            // 0.74.
            Assert.InRange(hero.position.x - x, 0.6f, 0.74f);
        }

        [Fact]
        public void EachSlimeGoblinAndCarpKeepsItsOwnLife()
        {
            var p = Main1Pc();
            var data = p.Find("GameObject").GetComponent<AttributeReductionOrAdd>();
            string[] kinds = { "Slime", "GoblinSpear", "GrassCarp" };
            // Two spawn points of each kind beside the hero, as a map with several of them has.
            foreach (var kind in kinds)
            {
                var point = p.Find("MonsterPoint" + kind);
                point.transform.position = new Vector3(5, 0.5f, 0);
                // The copy at x 6 makes a second monster of each kind, which takes the suffix 1.
                UnityEngine.Object.Instantiate(point, new Vector3(6, 0.5f, 0), Quaternion.identity);
            }
            p.Run("wait 400");
            foreach (var kind in kinds)
            {
                GameObject first = p.Find(kind + "0"), second = p.Find(kind + "1");
                Assert.True(first != null && second != null, kind);
                // Hit as the sword does until the first falls; the second then takes as many hits.
                int hits = 0, b98 = data.B98;
                // Sends UnderAttack once a step until the first monster is destroyed, counting the
                // hits, with a cap of 200.
                for (; hits < 200 && first != null; hits++, p.Run("wait 1")) first.SendMessage("UnderAttack");
                // The second takes one hit fewer and must survive, then one more must kill it. For
                // example, if the first fell at 5 hits, the second takes 4, lives, and falls at
                // the fifth.
                for (int i = 1; i < hits; i++) second.SendMessage("UnderAttack");
                p.Run("wait 1");
                Assert.True(second != null, kind + " fell after " + hits + " hits on the other");
                second.SendMessage("UnderAttack");
                p.Run("wait 1");
                Assert.True(second == null, kind);
                // Two slimes died, so B98 rises by 2.
                if (kind == "Slime") Assert.Equal(b98 + 2, data.B98);
            }
        }
    }
}
