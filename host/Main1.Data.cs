// Main1: the hero's data on the HUD (sword level, evil points), save and exit, the command window
// and the clock.
using UnityEngine;
using UnityEngine.UI;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void HeroData()
        {
            var swordLevel = Label("TextArmsS", hud);
            swordLevel.AddComponent<ArmsDCUpdata>().a1 = swordLevel;

            var evilImage = Part("RawImageEvil", hud);
            evilImage.AddComponent<RawImage>();
            var evil = evilImage.AddComponent<YourEvil>();
            evil.backgroundRawImage = evilImage;
            evil.textNum = Label("TextEvil", evilImage);

            var exit = Part("ExitGame", hud).AddComponent<ExitGame>();
            Button("ButtonSaveGame", exit.gameObject, exit.SaveGame);
            Button("ButtonExitGame", exit.gameObject, exit.ExitGames);

            // The message bar opens the command field; its submit button sits in the field.
            var commands = Pic("ImageMessage", hud).AddComponent<CommandWindow>();
            Pointer(commands.gameObject, null, commands.ImageMessageUp);
            commands.InputFieldCommand = Field("InputFieldCommand", hud);
            var submit = Pointer(Pic("ButtonCommandSubmit", commands.InputFieldCommand), commands.ButtonCommandSubmitDown);
            submit.AddComponent<ButtonCommandSubmit>().TextCommandSubmit = Label("TextCommandSubmit", submit);
            commands.InputFieldCommand.SetActive(false);

            Obj("GameTime").AddComponent<GameTime>();
            Label("TextGameTime", hud).AddComponent<TextGameTimeDisplay>();
            Label("TextGameMonth", hud);
        }
    }
}
