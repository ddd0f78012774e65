// Main1, the LAN game's parts: the in-game network (GameLocalNet) and the other players' avatars
// P1..P4, each showing a remote hero (LocalNetPlayers) with its sword (SwordNet).
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void LanGame()
        {
            // After LocalData on "GameObject", so LocalNetData.txt is read before the player number is taken.
            shared.AddComponent<GameLocalNet>();

            // The avatars remove themselves for this instance's own slot, an empty slot and a game
            // that is not LAN. Tagged as the other players are, which the hero's sword tells them by.
            var avatars = new GameObject[4];
            for (int i = 1; i <= 4; i++)
            {
                var p = Obj("P" + i, null, 0, -20, 0);   // away from the hero until its player's state places it
                // Turned as the hero's model is: LocalNetPlayers turns it between -90 and +90 about y.
                p.transform.localRotation = Quaternion.Euler(0, 90, 0);
                p.tag = "PlayerMore";
                Box(p, 0.5f, 1, 0.5f, trigger: true).center = new Vector3(0, 0.5f, 0);
                p.AddComponent<Animator>();
                p.AddComponent<LocalNetPlayers>().PlayerContainer = p;
                var sword = Obj("SwordP" + i, p, 0, 0.5f, 0.6f);
                Box(sword, 0.8f, 0.8f, 0.8f, trigger: true);
                var swordNet = sword.AddComponent<SwordNet>();
                swordNet.PlayerMore = p;
                swordNet.PlayerCon = p;
                avatars[i - 1] = p;
            }

            // The monsters take every player's position from PlayerXandY (on Player0, the hero's area).
            var xy = player0.GetComponent<PlayerXandY>();
            xy.P1 = avatars[0];
            xy.P2 = avatars[1];
            xy.P3 = avatars[2];
            xy.P4 = avatars[3];
        }
    }
}
