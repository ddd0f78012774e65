// Main1, the world map and travel: the map canvas with its orthographic camera, the map panel with
// the mask that takes the pointer, zoom and the point box, the spawn cubes the map camera's ray
// meets (layer 9) and the area banner shown on arrival.
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Map()
        {
            // The map camera, looking along +z at the spawn cubes; EmptyCamera is what pans.
            var canvasMap = Part("CanvasMap", null, active: false);
            var emptyCamera = Obj("EmptyCamera", canvasMap);
            var cameraMap = Obj("CameraMap", emptyCamera, 0, 0, -50).AddComponent<Camera>();
            cameraMap.orthographic = true;
            cameraMap.orthographicSize = 20;   // what MapScroll's start value 0.2 stands for (it writes only changes)

            // Each spawn cube stands (behind the world) at the point the hero travels to.
            Spawn(0, 2, 0);
            Spawn(1, 44, -44);
            Spawn(2, 150, 0);
            Spawn(3, -150, 0);
            Box(Obj("GroundSG", null, 44, -44.5f, 0), 20, 1, 20);

            var panelMap = Part("PanelMap", canvas, active: false);
            var box = Part("MapPointBox", panelMap, active: false);
            var selected = box.AddComponent<MapPointSelected>();
            selected.PointBox = box;
            selected.PanelMap = panelMap;
            selected.MyPlayer = player0;
            var ex = box.AddComponent<MapPointSelectedEx>();
            ex.Ex = Part("MapPointEx", box);
            selected.PointBoxText = Label("TextMapPoint", ex.Ex);
            ex.Button = Pointer(Pic("ButtonDelivery", box), selected.PointDeliveryDown);

            var mask = Pic("ImageMapMask", panelMap, 960, 540);
            var position = mask.AddComponent<MapCameraPosition>();
            position.CanvasMap = canvasMap;
            position.CameraMap = cameraMap;
            position.Map = panelMap;
            position.MapCamera = emptyCamera;
            position.MapPointBox = box;
            Pointer(mask, position.MapMaskDown, position.MapMaskUp);

            var scroll = panelMap.AddComponent<MapScroll>();
            scroll.PlayerMe = player0;
            scroll.EmptyCamera = emptyCamera;
            scroll.Camera = cameraMap.gameObject;
            scroll.MapScrollbar = Scrollbar("ScrollbarMap", panelMap);
            Pointer(Pic("ButtonMapA", panelMap), scroll.ButtonADown);
            Pointer(Pic("ButtonMapB", panelMap), scroll.ButtonBDown);
            Pointer(Pic("ButtonMapReset", panelMap), scroll.ButtonResetDown);

            var mini = Pic("ButtonMiniMap", hud).AddComponent<MiniMapDown>();
            mini.CanvasMap = canvasMap;
            mini.PanelMap = panelMap;
            Pointer(mini.gameObject, mini.MiniMap_Down);

            MessageCanvas("CanvasGameObjectMap");
        }

        /// <summary>A spawn cube of the map at (x, y): layer 9, 10 units wide, 20 behind the world.</summary>
        static void Spawn(int n, float x, float y)
        {
            var g = Obj("CubeMapPointSpawn" + n, null, x, y, 20);
            g.layer = 9;
            Box(g, 10, 10, 1);
        }
    }
}
