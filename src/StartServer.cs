/*
 * Turns this machine into a room host. Non-empty fields set the room address, name and numeric
 * password in UDPServer, and the socket is bound to that address on port 10630. The panels then
 * switch to the server view, RoomState becomes 1, and the address goes into player slot 1 and
 * LocalData.IPP1.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;

public class StartServer : MonoBehaviour
{
    public GameObject IPText;
    public GameObject NameText;
    public GameObject PasswordText;
    public GameObject PanelLocal;
    public GameObject PanelServer;


    void Start()
    {
        
    }

    public void ButtonStartServer()
    {
        // An empty field keeps the previous value for that setting.
        if (IPText.GetComponent<InputField>().text != "")
        {
            UDPServer.RoomIP = IPText.GetComponent<InputField>().text;
            UDPServer.MyRoomIP = IPText.GetComponent<InputField>().text;
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(UDPServer.RoomIP), 10630);
            try
            {
                // Any exception from Bind is ignored and the method carries on.
                UDPServer.NetSocket.Bind(endPoint);//绑定IP和端口
            }
            catch { }
        }
        if (NameText.GetComponent<InputField>().text != "")
        {
            UDPServer.RoomName = NameText.GetComponent<InputField>().text;
        }
        if (PasswordText.GetComponent<InputField>().text != "")
        {
            UDPServer.RoomPasswordNumber = int.Parse(PasswordText.GetComponent<InputField>().text);
        }

        PanelLocal.SetActive(false);
        PanelServer.SetActive(true);

        UDPServer.RoomState = 1;    //本机为服务端

        // Slot 1 is overwritten rather than added twice when the key already exists.
        if (UDPServer.RoomPlayerState.ContainsKey(1))
        {
            UDPServer.RoomPlayerState[1] = UDPServer.RoomIP;
        }
        else
        {
            UDPServer.RoomPlayerState.Add(1, UDPServer.RoomIP);
        }
        LocalData.IPP1 = UDPServer.RoomIP;
    }
}
