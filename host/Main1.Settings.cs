// Main1: the in-game settings panel, the state panel, the top and down-left HUD parts and the
// pause panel (SuSpend) with the labels it fills in the chosen language.
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Settings()
        {
            // The settings panel: opened by ButtonSet on the HUD; a press on its blank arms its
            // closing, which the held mouse button then does.
            var panel = Part("PanelSet", canvas, 960, 540, active: false);
            var panelSet = panel.AddComponent<PanelSet>();
            var setButton = Button("ButtonSet", hud, panelSet.SetButtonDown, 1850, 1030);
            Pointer(panel, panelSet.SetPanelDown);
            panelSet.Panel = panel;
            panelSet.MainPanel = hud;
            var mask = panel.AddComponent<PanelSetMask>();
            mask.Raw = Part("RawImageSet", panel);
            mask.Mask1 = panelSet.Mask1 = Part("Mask1", panel);
            mask.Mask2 = panelSet.Mask2 = Part("Mask2", panel);

            var gameSet = panel.AddComponent<GameSet>();
            gameSet.MainSetPage = setButton;
            gameSet.Frame = Scrollbar("ScrollbarFrame", panel, v => gameSet.FrameChange());
            gameSet.AudioMain = Scrollbar("ScrollbarAudio", panel, v => gameSet.AudioMainChange());
            gameSet.Audio1 = Scrollbar("ScrollbarAudio1", panel);
            gameSet.Audio2 = Scrollbar("ScrollbarAudio2", panel);
            gameSet.Audio3 = Scrollbar("ScrollbarAudio3", panel);
            gameSet.KeyModel = Dropdown("DropdownKeyModel", panel, v => gameSet.KeyModelChange());
            gameSet.PictureQuality = Dropdown("DropdownPictureQuality", panel, v => gameSet.PictureQualityChange());
            foreach (var scroll in new[] { gameSet.Frame, gameSet.AudioMain, gameSet.Audio1, gameSet.Audio2, gameSet.Audio3 })
            {
                var number = Label("Text" + scroll.name.Substring(9) + "Number", panel).AddComponent<NumberChange>();
                number.text = number.gameObject;
                number.Scroll = scroll;
            }

            var language = panel.AddComponent<PanelSetLanguage>();
            language.GOMain = shared;
            language.CurrentSet = Label("TextCurrentSet", panel);
            language.DownWhite = Label("TextDownWhite", panel);
            language.PictureQuality = Label("TextPictureQuality", panel);
            language.FPS = Label("TextFPS", panel);
            language.ButtonModel = Label("TextButtonModel", panel);
            language.Audio = Label("TextAudio", panel);
            language.Audio1 = Label("TextAudio1", panel);
            language.Audio2 = Label("TextAudio2", panel);
            language.Audio3 = Label("TextAudio3", panel);

            // The state panel, on the left: a press on it arms its closing, which a press right
            // of x 720 then does.
            var state = Part("PanelState", canvas, 360, 540, active: false);
            var panelState = state.AddComponent<PanelState>();
            panelState.State = state;
            panelState.MainPanel = hud;
            Pointer(state, panelState.StatePanelDown);

            // The top buttons' labels; the state and notice buttons are here, the others' buttons are their areas'.
            var top = Part("CanvasTop", hud, 960, 1030);
            var topLanguage = top.AddComponent<CanvasTopLanguage>();
            topLanguage.T1 = Label("T1", top);
            topLanguage.T2 = Label("T2", Button("ButtonState", top, panelState.StateButtonDown, 960, 1030));
            topLanguage.T3 = Label("T3", top);
            topLanguage.T4 = Label("T4", Notice(top, 1160, 1030));

            // The down-left parts B1 and B2, shown and hidden by the arrow buttons.
            var downLeft = Part("CanvasDownLeft", hud, 100, 100);
            var display = downLeft.AddComponent<CanvasDownLeftDisplay>();
            display.B1 = Part("B1", downLeft, 200, 100);
            display.B2 = Part("B2", downLeft, 300, 100);
            display.textD = Label("TextDownLeft", Button("ButtonDownLeft", downLeft, display.ButtonDownDown, 100, 100), ">");
            Button("ButtonDownRight", downLeft, display.ButtonRightDown, 100, 200);

            // The pause panel: its button hides it, Continue (outside it) shows it again.
            var pause = Part("SuSpend", canvas, 960, 540);
            var suspend = pause.AddComponent<SuSpend>();
            Button("ButtonSuSpend", pause, suspend.SuSpendUpF, 1750, 1030);
            suspend.ContinueText = Label("SuSpendContinueText", Button("ButtonContinue", canvas, suspend.ContinueUpT, 960, 600));
            // Distinct names: Armours finds its own TextHelmet, TextBreastplate and TextShose.
            GameObject L(string field) => Label("SuSpend" + field, pause);
            suspend.AttackText = L("AttackText");
            suspend.SpeedUpText = L("SpeedUpText");
            suspend.ExitText = L("ExitText");
            suspend.SaveText = L("SaveText");
            suspend.TextHelmet = L("TextHelmet");
            suspend.TextBreastplate = L("TextBreastplate");
            suspend.TextShin = L("TextShin");
            suspend.TextShose = L("TextShose");
            suspend.TextWeapon = L("TextWeapon");
            suspend.TextWoodenSword = L("TextWoodenSword");
            suspend.TextBronzeSword = L("TextBronzeSword");
            suspend.TextIronSword = L("TextIronSword");
            suspend.TextSilverSword = L("TextSilverSword");
            suspend.TextGoldenSword = L("TextGoldenSword");
            suspend.TextPlatinumSword = L("TextPlatinumSword");
            suspend.TextWorldSword = L("TextWorldSword");
            suspend.Text0 = L("Text0");
            suspend.Text1 = L("Text1");
            suspend.TextStone = L("TextStone");
            suspend.TextBotany = L("TextBotany");
            suspend.TextFood = L("TextFood");
            suspend.TextDye = L("TextDye");
            suspend.TextMineral = L("TextMineral");
            suspend.TextOther = L("TextOther");
            suspend.TextUse = L("TextUse");
            suspend.TextProcess = L("TextProcess");
            suspend.TextDiscard = L("TextDiscard");
        }
    }
}
