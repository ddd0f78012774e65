/*
 * Leaves the current room and returns to the local panel. It notifies the room when RoomState is
 * 2, resets UDPServer data and sets state 3. It then empties slot 1, removes slots 2 to 4 of
 * RoomPlayerState and swaps PanelServer1 for PanelLocal1.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalRoomExit : MonoBehaviour
{
    public GameObject PanelLocal1;
    public GameObject PanelServer1;

    void Start()
    {
    }

    public void ButtonRoomExit()
    {
        // The end message reads RoomIP and MyNum before DataReset runs.
        if (UDPServer.RoomState == 2)
            GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().SendVerifyMessage(UDPServer.RoomIP, "SIWEnd" + UDPServer.MyNum);
        GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().DataReset();    //数据回归初始

        UDPServer.RoomState = 3;

        if (UDPServer.RoomPlayerState.ContainsKey(1))
        {
            // Kept as a key with empty text, so LocalPlayer1 still draws white.
            UDPServer.RoomPlayerState[1] = "";
        }
        if (UDPServer.RoomPlayerState.ContainsKey(2))
        {
            UDPServer.RoomPlayerState.Remove(2);
        }
        if (UDPServer.RoomPlayerState.ContainsKey(3))
        {
            UDPServer.RoomPlayerState.Remove(3);
        }
        if (UDPServer.RoomPlayerState.ContainsKey(4))
        {
            UDPServer.RoomPlayerState.Remove(4);
        }
        PanelLocal1.SetActive(true);
        PanelServer1.SetActive(false);
    }
}
