// Main1, the hero's area: the on-screen controls and the HUD parts Player drives, the sword, the
// swing sound, the damage number, and the monsters' spawn points with their templates.
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Hero(Player player)
        {
            // The hero's body: heavy enough that the jump forces lift it a few units, and a collider
            // reaching a little below the pivot, so the ground rays cast from the pivot find the ground.
            var body = player0.GetComponent<Rigidbody>();
            body.mass = 50;
            body.drag = 4;
            player0.GetComponent<BoxCollider>().center = new Vector3(0, 0.45f, 0);
            player0.AddComponent<PlayerXandY>();
            // PlayerA turns the model between facing left (-90) and right (+90) about y.
            model.transform.localRotation = Quaternion.Euler(0, 90, 0);
            Box(Obj("Sword", model, 0, 0.5f, 0.6f), 0.8f, 0.8f, 0.8f, trigger: true).gameObject.AddComponent<Sword>();

            var sss = Obj("SSS", player0);
            sss.AddComponent<AudioSource>();
            sss.SetActive(false);
            player0.GetComponent<PlayerAudio>().SSS = sss;

            // The damage number: the template stays, its copies rise and go.
            var attackValue = Obj("TextAttackValue", null, 0, -50, 0);
            attackValue.AddComponent<TextMeshPro>();
            attackValue.AddComponent<AttackValue>();

            // The HUD parts Player shows and hides, and the area banner it copies after travelling.
            player.ButtonW = Pointer(Pic("ButtonW", hud, 1700, 500), player.UpButtonDown, player.UpButtonUp);
            player.ScroolBarWCount = Scrollbar("ScroolBarWCount", hud);
            player.ButtonSpeed = Pointer(Pic("ButtonSpeed", hud, 1500, 300), player.SpeedUpButtonDown, player.SpeedUpButtonUp);
            var banner = Part("TopTextMessage", canvas, 960, 950);
            var display = banner.AddComponent<TopTextMessageDisplay>();
            display.myself = banner;
            display.RawImageD = Part("RawImageD", banner);
            display.RawImageD.AddComponent<RawImage>();
            display.TextT = Label("TextT", banner);
            banner.SetActive(false);
            player.TopTextMessage = banner;

            // The on-screen buttons.
            Pointer(Pic("ButtonJump", hud, 1800, 150), player.JumpButtonDown, player.JumpButtonUp);
            Pointer(Pic("ButtonAttack", hud, 1650, 150), player.AttackButtonDown, player.AttackButtonUp);
            Pointer(Pic("ButtonAttackSkill", hud, 1650, 300), player.AttackSkillButtonDown, player.AttackSkillButtonUp);
            Pointer(Pic("ButtonSpeedUp", hud, 1800, 300), player.SpeedUpUpButtonDown, player.SpeedUpUpButtonUp);

            // The lever: pressed on its area, its ring and knob follow the pointer while held.
            var leverArea = Pic("ButtonControlLever", hud, 300, 300);
            var lever = leverArea.AddComponent<ButtonControlLever>();
            lever.ControlCircle = Pic("ControlCircle", leverArea);
            lever.ButtonMove = Pic("ButtonMove", leverArea);
            lever.PlayerSelf = player0;
            Pointer(leverArea, lever.ControlCircleDown, lever.ControlCircleUp);

            // The monsters' templates (inactive) and their spawn points along the ground, left of the
            // start: the gathering places (x 0 to 12) stay out of their reach.
            var slime = Monster("Slime", 0.8f, 0.6f, 40, 1);
            slime.AddComponent<M>().M1 = slime;
            var goblin = Monster("GoblinSpear", 0.6f, 1.4f, 40, 1);
            goblin.AddComponent<MGoblinSpear>().M1 = goblin;
            var spear = Obj("Spear", goblin, 0, 0.7f, 0.6f);
            Box(spear, 0.6f, 0.2f, 0.6f);
            spear.AddComponent<MGoblinSpearEquipment>();
            var carp = Monster("GrassCarp", 0.8f, 0.4f, 1, 0);
            carp.AddComponent<FishSwim>().ThisFish = carp;
            MonsterPoint("MonsterPointSlime", slime, -10, 0.5f);
            MonsterPoint("MonsterPointGoblinSpear", goblin, -14, 0.5f);
            MonsterPoint("MonsterPointGrassCarp", carp, 30, 1.5f);

            // The pond the carp swims in: water (layer 4) just behind the fish's plane.
            var water = Obj("Water", null, 30, 2, 1);
            water.layer = 4;
            Box(water, 14, 5, 1, trigger: true);
        }

        /// <summary>An inactive monster template: tagged "M1" on its collider, with its body and looks.</summary>
        static GameObject Monster(string name, float width, float height, float mass, float drag)
        {
            var g = Obj(name);
            g.tag = "M1";
            g.AddComponent<Animator>();
            g.AddComponent<MeshRenderer>();
            var body = g.AddComponent<Rigidbody>();
            body.mass = mass;
            body.drag = drag;
            Box(g, width, height, width).center = new Vector3(0, height / 2 - 0.05f, 0);
            g.SetActive(false);
            return g;
        }

        static void MonsterPoint(string name, GameObject monster, float x, float y)
            => Obj(name, null, x, y, 0).AddComponent<GenerateMonsterPoints>().monster = monster;
    }
}
