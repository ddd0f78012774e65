// StartScene: the multiplayer panel, its online tab and the LAN lobby and room.
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static void Multiplayer(GameObject canvas, MultiplePlayerSet set, GameObject zid)
        {
            var panel = Part("PanelMultiplePlayer", canvas, active: false);
            set.PMPSet = panel;
            set.Zid = zid;
            var online = Part("PanelMultiplePlayerServer", panel);
            OnlineTab(online, set);
        }

        /// <summary>The online tab's fields and start button (StartScene.Online.cs).</summary>
        static partial void OnlineTab(GameObject tab, MultiplePlayerSet set);
    }
}
