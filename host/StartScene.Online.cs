// StartScene: the online tab of the multiplayer panel: the server's address and port, the login
// (account, password, user name) that DataSet.NetSetSave reads from the fields, and the start button.
using UnityEngine;
using static Host.Ui;

namespace Host
{
    public static partial class Scenes
    {
        static partial void OnlineTab(GameObject tab, MultiplePlayerSet set)
        {
            Label("TextMultiplePlayerIP", tab);
            Field("InputFieldMultiplePlayerIP", tab);
            Label("TextMultiplePlayerPort", tab);
            Field("InputFieldMultiplePlayerPort", tab);
            Label("TextMultiplePlayerAccountNumber", tab);
            Field("InputFieldMultiplePlayerAccount", tab);
            Label("TextMultiplePlayerPassword", tab);
            Field("InputFieldMultiplePlayerPassword", tab);
            Label("TextMultiplePlayerUserName", tab);
            Field("InputFieldMultiplePlayerUserName", tab);
            Label("TextMultiplePlayerStart", Button("ButtonMultiplePlayerStart", tab, set.ButtonMultiplePlayerStart));
        }
    }
}
