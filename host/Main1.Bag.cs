// Main1's bag: the bag panel with its tabs, pages and 25 slots, the item details, the armour
// slots with the worn pieces, the sword panel and the forge.
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Bag()
        {
            // The bag, shown in place of the HUD (MainPanel). Closed at start.
            var bag = Part("Bag", canvas, active: false);
            var panelBag = bag.AddComponent<PanelBag>();
            panelBag.Bag = bag;
            panelBag.MainPanel = hud;
            Pointer(Pic("ButtonBag", hud), panelBag.BagButtonDown);
            Pointer(Pic("ButtonBagBack", bag), panelBag.BagPanelDown);

            // The item details: moved to the clicked slot, with use, forge and discard.
            var props = Part("UseOfProps", bag, active: false);
            var useOfProps = props.AddComponent<UseOfProps>();
            Pointer(bag, null, useOfProps.OtherMouseUp);   // a click on the bag's blank part closes them
            Pointer(Pic("ButtonUse", props), null, useOfProps.UseOP);
            Pointer(Pic("ButtonDiscard", props), useOfProps.ButtonDiscardDown);
            var goods = Part("EmptyInformationOfGoods", props);
            var information = goods.AddComponent<InformationOfGoods>();
            information.ImagePropInformation = Pic("ImagePropInformation", goods);
            information.PropName = Label("PropName", information.ImagePropInformation);
            information.PropInformation = Label("PropInformation", information.ImagePropInformation);

            // The forge's confirm: the details' forge button shows it, its button opens the forge.
            var confirm = Part("RawImageConfirm", bag, active: false);
            Pointer(Pic("ButtonGoodsProcess", props), null, () => { useOfProps.OtherMouseUp(); confirm.SetActive(true); });
            Pointer(Pic("ButtonProcessConfirm", confirm), null, useOfProps.BagButtonProcessUp);

            // Tabs, pages and the 5x5 slots, row by row from the top left, at the places
            // UseOfProps.ButtonDown maps to them (offsets from (960, 415) on 1920x826).
            var view = Part("Scroll View", bag);
            var tabs = view.AddComponent<BagTypeAndPage>();
            tabs.Type1 = Pointer(Pic("ButtonStone", view), null, tabs.ButtonStoneUp);
            tabs.Type2 = Pointer(Pic("ButtonBotany", view), null, tabs.ButtonBotanyUp);
            tabs.Type3 = Pointer(Pic("ButtonFood", view), null, tabs.ButtonFoodUp);
            tabs.Type4 = Pointer(Pic("ButtonDye", view), null, tabs.ButtonDyeUp);
            tabs.Type5 = Pointer(Pic("ButtonMineral", view), null, tabs.ButtonMineralUp);
            tabs.Type6 = Pointer(Pic("ButtonOther", view), null, tabs.ButtonOtherUp);
            tabs.Type9 = Pointer(Pic("ButtonEquipment", view), null, tabs.ButtonEquipmentUp);
            tabs.PageCount1 = Pointer(Pic("ButtonPageCount1", view), null, tabs.ButtonPageCount1Up);
            tabs.PageCount2 = Pointer(Pic("ButtonPageCount2", view), null, tabs.ButtonPageCount2Up);
            float[] columns = { 250, 380, 510, 640, 770 }, rows = { 200, 90, -30, -155, -280 };
            for (int i = 0; i < 25; i++)
            {
                var slot = Pic("Image" + i + "B", view, (960 + columns[i % 5]) * Screen.width / 1920f, (415 + rows[i / 5]) * Screen.height / 826f);
                Pointer(slot, useOfProps.ButtonDown);
                Label("Text" + i + "N", slot);
                Label("Text" + i + "C", slot);
            }

            // The armour slots; the worn pieces on the hero's model, shown when put on.
            var armours = Part("EmptyArmours", bag).AddComponent<Armours>();
            armours.RIC = props;
            armours.e1 = Obj("Helmet", model);
            armours.e2 = Obj("Breastplate", model);
            armours.e3a = Obj("LegarmourL", model);
            armours.e3b = Obj("LegarmourR", model);
            armours.e4a = Obj("ShoseL", model);
            armours.e4b = Obj("ShoseR", model);
            foreach (var worn in new[] { armours.e1, armours.e2, armours.e3a, armours.e3b, armours.e4a, armours.e4b }) worn.SetActive(false);
            ArmourSlot(armours.gameObject, "Helmet", armours.ImageHelmetUp);
            ArmourSlot(armours.gameObject, "Breastplate", armours.ImageBreastplateUp);
            ArmourSlot(armours.gameObject, "Legarmour", armours.ImageLegarmourUp);
            ArmourSlot(armours.gameObject, "Shose", armours.ImageShoseUp);

            // The sword: its button on the HUD shows the chosen one and opens the sword panel.
            var weaponImage = Pic("ImageWeapon", hud);
            var swords = weaponImage.AddComponent<EquipmentSwitch>();
            weaponImage.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(swords.WeaponSword);
            swords.WeaponImage = weaponImage;
            swords.Weapon = Part("PanelWeapon", hud, active: false);
            swords.WoodenSword = Sword(swords.Weapon, "Wooden", swords.WoodenButtonUp, out swords.WoodenImage);
            swords.BronzeSword = Sword(swords.Weapon, "Bronze", swords.BronzeButtonUp, out swords.BronzeImage);
            swords.IronSword = Sword(swords.Weapon, "Iron", swords.IronButtonUp, out swords.IronImage);
            swords.SilverSword = Sword(swords.Weapon, "Silver", swords.SilverButtonUp, out swords.SilverImage);
            swords.GoldenSword = Sword(swords.Weapon, "Golden", swords.GoldenButtonUp, out swords.GoldenImage);
            swords.PlatinumSword = Sword(swords.Weapon, "Platinum", swords.PlatinumButtonUp, out swords.PlatinumImage);
            Label("TextWorldSwordC", swords.Weapon);

            // The forge, beside the bag: ten slots, craft, close, the progress bar and its two pages.
            var forge = Pic("ImageProcess", canvas);
            var process = forge.AddComponent<BagProcess>();
            var processUp = forge.AddComponent<ImageProcessUp>();
            processUp.ImageProcess = useOfProps.ImageProcess = forge;
            UnityEngine.Events.UnityAction[] takeOut = { processUp.ProcessUp1, processUp.ProcessUp2, processUp.ProcessUp3, processUp.ProcessUp4,
                processUp.ProcessUp5, processUp.ProcessUp6, processUp.ProcessUp7, processUp.ProcessUp8, processUp.ProcessUp9, processUp.ProcessUp10 };
            var slots = new GameObject[10];
            for (int i = 0; i < 10; i++) slots[i] = Pointer(Pic("ImageProcess" + (i + 1), forge), null, takeOut[i]);
            foreach (var b in new BagProcess[] { process, useOfProps })
            {
                b.ImageProcess1 = slots[0]; b.ImageProcess2 = slots[1]; b.ImageProcess3 = slots[2]; b.ImageProcess4 = slots[3]; b.ImageProcess5 = slots[4];
                b.ImageProcess6 = slots[5]; b.ImageProcess7 = slots[6]; b.ImageProcess8 = slots[7]; b.ImageProcess9 = slots[8]; b.ImageProcess10 = slots[9];
            }
            Pointer(Pic("ButtonProcessGenerate", forge), null, processUp.ProcessGenerateUp);
            Pointer(Pic("ButtonProcessClose", forge), null, processUp.ProcessCloseUp);
            Scrollbar("ScrollbarProcessDown", forge);
            var pages = Part("CanvasProcessButton", forge).AddComponent<CanvasProcessButton>();
            pages.PanelMain = Part("PanelMain", pages.gameObject);
            pages.PanelProcess = Part("PanelProcess", pages.gameObject, active: false);
            Pointer(Pic("ButtonProcess", pages.PanelMain), pages.ButtonProcessDown);
            Pointer(Pic("ButtonProcessBack", pages.PanelProcess), pages.ButtonProcessBackDown);
            forge.SetActive(false);
        }

        /// <summary>An armour slot: its icon (a click takes the piece off), its name and its "+level".</summary>
        static void ArmourSlot(GameObject parent, string piece, UnityEngine.Events.UnityAction takeOff)
        {
            Pointer(Pic("Image" + piece, parent), null, takeOff);
            Label("Text" + piece, parent);
            Label("Text" + piece + "C", parent);
        }

        /// <summary>A sword's button with its level on the sword panel, its picture and the sword in the hero's hand.</summary>
        static GameObject Sword(GameObject panel, string kind, UnityEngine.Events.UnityAction choose, out Sprite image)
        {
            var button = Pointer(Pic(kind + "Button", panel), null, choose);
            Label("Text" + kind + "SwordC", button);
            image = Resources.Load<Sprite>(kind + "Sword");
            var sword = Obj(kind + "Sword", model);
            sword.SetActive(false);
            return sword;
        }
    }
}
