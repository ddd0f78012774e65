/*
 * Joins a LAN room and swaps the lobby for the room view. ButtonLocalJoinServer sends a join
 * request with the typed password to the address chosen by LocalData.RoomNumber and stores that
 * address in UDPServer.RoomIP. Setting JoinLocalRoom to "true" makes the next Update hide Lobby,
 * show Room and clear the flag.
 */
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;

public class JoinServer : MonoBehaviour
{
    public GameObject Lobby;
    public GameObject Room;


    /// <summary>
    /// A string flag read as "true" or "false". It is static, so it can be set through
    /// JoinLocalRoom without a reference to this component.
    /// </summary>
    private static string joinLocalRoom;//触发
    public static string JoinLocalRoom
    {
        get
        {
            return joinLocalRoom;
        }
        set
        {
            joinLocalRoom = value;
        }
    }


    void Start()
    {
        joinLocalRoom = "false";
    }

    /// <summary>
    /// The flag is handled once: after the switch it goes back to "false", so later frames don't
    /// force Room open again.
    /// </summary>
    void Update()
    {
        if (joinLocalRoom == "true")
        {
            if (Lobby.activeInHierarchy)
            {
                Lobby.SetActive(false);
            }
            if (!Room.activeInHierarchy)
            {
                Room.SetActive(true);
            }
            joinLocalRoom = "false";
        }
    }

    public void ButtonLocalJoinServer()
    {
        string localPassword = GameObject.Find("InputFieldLocalPassword").GetComponent<InputField>().text;

        // The request is the prefix SIWJOIN followed by the raw password text, sent through the
        // UDPServer on the ButtonMultiplePlayer2 object.
        GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().SendVerifyMessage(SelectedRoomIP(), "SIWJOIN" + localPassword);
        UDPServer.RoomIP = SelectedRoomIP();
        Debug.Log(SelectedRoomIP() + "当前选中服务端的IP地址：" + "SIWJOIN");

        GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane(SelectedRoomIP() + "当前选中服务端的IP地址：" + "SIWJOIN");
    }
    /// <summary>
    /// Number 0 means no row is selected and uses the typed address. Numbers 1 to 10 read that
    /// row's address label, and anything else returns null.
    /// </summary>
    private string SelectedRoomIP()
    {
        switch (LocalData.RoomNumber)
        {
            case 0: return GameObject.Find("InputFieldLocalIP").GetComponent<InputField>().text;
            case 1: return GameObject.Find("TextLocalHouseIP1").GetComponent<Text>().text;
            case 2: return GameObject.Find("TextLocalHouseIP2").GetComponent<Text>().text;
            case 3: return GameObject.Find("TextLocalHouseIP3").GetComponent<Text>().text;
            case 4: return GameObject.Find("TextLocalHouseIP4").GetComponent<Text>().text;
            case 5: return GameObject.Find("TextLocalHouseIP5").GetComponent<Text>().text;
            case 6: return GameObject.Find("TextLocalHouseIP6").GetComponent<Text>().text;
            case 7: return GameObject.Find("TextLocalHouseIP7").GetComponent<Text>().text;
            case 8: return GameObject.Find("TextLocalHouseIP8").GetComponent<Text>().text;
            case 9: return GameObject.Find("TextLocalHouseIP9").GetComponent<Text>().text;
            case 10: return GameObject.Find("TextLocalHouseIP10").GetComponent<Text>().text;
            default: return null;
        }
    }
}
