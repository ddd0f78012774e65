// Main1, gathering and interacting: the tagged objects the hero's forward ray (layer 8, +z) finds
// along the path, the buildings, the chest, the final goal and CTCount with its progress bar.
using System.Linq;
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Gathering(Player player)
        {
            // The chest and the other kinds first: each WGet regrows after its own kind's time.
            var chestBox = Gatherable("ChestBox", "Chest", null, 3);
            var chest = Obj("Chest", chestBox);
            chest.tag = "Chest";
            chest.AddComponent<Animator>();
            var lid = chest.AddComponent<Chest>();
            lid.CW = chestBox;
            lid.C = chest;
            chestBox.AddComponent<WGet>().GameObjectToGet = chest;

            // One of each other kind right of the final goal, past the carp's pond (its spawn
            // point's reach ends at x 38), and a Coral of each colour its name's start picks. All
            // but the mineral grow back; the shop reopens as a building.
            string[] kinds = { "CoconutTree", "Cactus", "Grass", "MineralS1", "Asparagus", "BambooShoots", "Bamboo", "GrassSea",
                "RedCoral", "PinkCoral", "BlueCoral", "YellowCoral", "GrayCoral", "Kelp" };
            for (int i = 0; i < kinds.Length; i++)
            {
                string tag = kinds[i].EndsWith("Coral") ? "Coral" : kinds[i];
                var kind = Gatherable(kinds[i], tag, null, 40 + 3 * i);
                if (tag == "MineralS1") continue;
                var kindModel = Obj(kinds[i] + "Model", kind);
                kindModel.tag = tag;
                kind.AddComponent<WGet>().GameObjectToGet = kindModel;
            }
            Building("BLShop", 82);

            var tree = Gatherable("Tree", "Tree", null, 0);
            var treeModel = Obj("TreeModel", tree);
            treeModel.tag = "Tree";
            tree.AddComponent<WGet>().GameObjectToGet = treeModel;

            Building("Hospital", 6);
            Building("Studio", 9);
            Gatherable("Final", "Final", null, 12);
            var cube = Obj("EmptyCubeCubeCube", null, 12, 3, 1).AddComponent<CubeCubeCube>();
            cube.Cube = Obj("Cube", cube.gameObject);
            cube.Cube.SetActive(false);

            var count = Obj("CTCount").AddComponent<CTCount>();
            count.gameObject1 = player.ScroolBarWCount;
            count.PMain = hud;
            // The bag and forge panels are the bag area's.
            count.PBag = Engine.Objects.Select(g => g.GetComponent<PanelBag>()).First(b => b != null).Bag;
            count.PProcess = Engine.Objects.First(g => g.name == "ImageProcess");   // as UseOfProps finds it
        }

        /// <summary>A tagged box on layer 8, 1 unit in front of the path at x, that the hero's ray meets.</summary>
        static GameObject Gatherable(string name, string tag, GameObject parent, float x)
        {
            var g = parent == null ? Obj(name, null, x, 0.5f, 1) : Obj(name, parent);
            g.tag = tag;
            g.layer = 8;
            Box(g, 1, 2, 0.5f);
            return g;
        }

        /// <summary>A building: WTag on its tagged body, its door the ray meets and the sign it fades.</summary>
        static void Building(string tag, float x)
        {
            var b = Obj(tag, null, x, 0.5f, 1);
            b.tag = tag;
            b.AddComponent<MeshRenderer>();
            var w = b.AddComponent<WTag>();
            w.WGameObject = Gatherable(tag + "Door", tag, b, 0);
            w.FadeGameObject = Obj(tag + "Sign", b);
            w.WhiteMaterial = new Material { name = "White" };
            w.GMaterial = new Material { name = "G" };
        }
    }
}
