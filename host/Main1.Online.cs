// Main1: the online game's part: "Players" (GameNetWork connects only when it exists), which gives
// every other user an avatar "<name>Player" copied from its inactive PlayerMore template.
using TMPro;
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void OnlineGame()
        {
            var players = Obj("Players");
            // The avatars are copied at this rotation: turned 90° about y, as the hero's model, so PlayerMore can turn them.
            players.transform.rotation = Quaternion.Euler(0, 90, 0);
            var more = Obj("PlayerMore", players);
            more.tag = "PlayerMore";  // what a sword's trigger tells it by (Sword)
            Box(more, 0.5f, 1, 0.5f, trigger: true).center = new Vector3(0, 0.5f, 0);
            more.AddComponent<Animator>();
            var avatar = more.AddComponent<PlayerMore>();
            avatar.PlayerContainer = more;
            avatar.PName = Obj("PName", more, 0, 1.2f);
            avatar.PName.AddComponent<TextMeshPro>();
            more.SetActive(false);
            players.AddComponent<Players>().PlayerMore = more;
        }
    }
}
