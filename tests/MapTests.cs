/*
 * Opens the minimap in Main1 and drives it with scripted presses, drags, button clicks and
 * scrollbar values. The tests check the map point text, the delivery move, the unknown-block
 * message, closing the map and the map camera zoom. Tap and Drag are fixed command lists shared by
 * the tests. A press counts as a tap only when it is short and still.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MapTests
    {
        /// <summary>
        /// Press and release two steps apart, far short of the hold a drag needs.
        /// </summary>
        static readonly string[] Tap = { "press ImageMapMask", "wait 2", "release ImageMapMask", "wait 2" };
        // At the closest zoom a 20 pixel drag up-left, after a press held past a tap's 20 steps,
        // pans the map 44 units right and down.
        static readonly string[] Drag = { "set ScrollbarMap 0", "press ImageMapMask", "wait 40", "move 940 560", "wait 30", "release ImageMapMask", "wait 2" };

        [Fact]
        public void TappingSpawn0AndDeliveringMovesTheHeroThereWithTheAreasBanner()
        {
            var p = Play.Main1().Run("click ButtonMiniMap").Run(Tap);
            Assert.Equal("新手村--起源：2,0", p.Text("TextMapPoint"));
            p.Run("click ButtonDelivery", "wait 500");
            Assert.Null(p.Find("PanelMap"));
            // Straight after delivery the hero is still at x 0; the move is seen only after the
            // 60-step wait.
            Assert.Equal(0, p.Find("Player0").transform.position.x);
            p.Run("wait 60");
            var hero = p.Find("Player0").transform.position;
            Assert.Equal(new Vector2(2, 0), new Vector2(hero.x, hero.z));
            Assert.InRange(hero.y, 0, 0.1f);   // standing on the ground
            Assert.Equal("新手村--起源", p.Text("TextT"));
            p.Run("wait 400");
            Assert.Null(p.Find("TextT"));
            // A still press of 14 steps, under MaxCount's 20, is a tap too.
            p.Run("click ButtonMiniMap", "press ImageMapMask", "wait 25", "release ImageMapMask", "wait 2");
            Assert.Equal("新手村--起源：2,0", p.Text("TextMapPoint"));
        }

        [Fact]
        public void ASpawnCubeIsKnownOnceItsBlockIsReachedAndATapOnNothingClosesTheMap()
        {
            // The drag pans away from the spawn point before tapping, so the tap lands on a cube
            // whose block is not known yet.
            var p = Play.Main1().Run("click ButtonMiniMap").Run(Drag).Run(Tap);
            Assert.Equal("未知区块", p.Text("MessageBoxText"));
            Assert.Null(p.Find("MapPointBox"));
            // Marks block A as reached, after which the same tap reads the cube's point.
            Data.MapBlock_Save("A", "T");
            p.Run(Tap);
            Assert.Equal("炼狱场--SG：44,-44", p.Text("TextMapPoint"));
            // A second drag moves on to empty map, and a tap there closes both the panel and its
            // canvas.
            p.Run(Drag).Run(Tap);
            Assert.Null(p.Find("PanelMap"));
            Assert.Null(p.Find("CanvasMap"));
        }

        [Fact]
        public void ZoomButtonsStepTheMapCameraBy10WithinTheScrollbarsRange()
        {
            var p = Play.Main1().Run("click ButtonMiniMap", "wait 1");
            var camera = p.Find("CameraMap").GetComponent<Camera>();
            // The camera starts at orthographic size 20; ButtonMapA adds 10 and ButtonMapB takes
            // 10 off.
            Assert.Equal(20, camera.orthographicSize, 3);
            p.Run("click ButtonMapA");
            Assert.Equal(30, camera.orthographicSize, 3);
            p.Run("click ButtonMapB", "click ButtonMapB", "click ButtonMapB");
            // Three B clicks from 30 would reach 0, but the size stops at 1.
            Assert.Equal(1, camera.orthographicSize, 3);
            p.Run("click ButtonMapB", "set ScrollbarMap 0.95", "click ButtonMapA");
            // With the scrollbar set to 0.95, an A click ends at 95.
            Assert.Equal(95, camera.orthographicSize, 3);
        }
    }
}
