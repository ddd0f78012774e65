// StartScene: the ad buttons and their label.
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Ads(GameObject canvas);
    }
}
