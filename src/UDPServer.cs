/*
 * Runs a LAN room over UDP port 10630 as a state machine kept in the static RoomState. State 3
 * browses rooms, 1 hosts, 2 is a joined client, 5 starts the game, 8 means this player was
 * removed, and 0 shuts down. A background thread in StartUDPServer receives datagrams and updates
 * the shared static state. FixedUpdate, on the main thread, sends messages according to RoomState
 * about every 51 steps and checks for state 5 on every step. Slot IPs live both in
 * LocalData.IPP1–IPP4 and in RoomPlayerState keyed by slot number, and the code updates the two
 * together. ThreadUDP keeps a placeholder first entry, so a second entry means a listener thread
 * exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime;
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine.UI;
using System.Linq;

public class UDPServer : MonoBehaviour
{
    /// <summary>
    /// Zero means the room has no password. With a password, the text after "SIWJOIN" must equal
    /// this number's decimal text.
    /// </summary>
    private static int roomPasswordNumber = 0;
    private static int roomState;

    private static string roomName;
    private static string roomIP;
    private static string myRoomIP;

    private static int myNum;

    /// <summary>
    /// Maps slots 1–4 to IPs. DataReset leaves slot 1 present with "", so Count includes the host.
    /// </summary>
    private static Dictionary<int, string> roomPlayerState = new Dictionary<int, string>();

    public static int RoomPasswordNumber
    {
        get { return roomPasswordNumber; }
        set { roomPasswordNumber = value; }
    }

    public static int RoomState { get => roomState; set => roomState = value; }
    public static string RoomName { get => roomName; set => roomName = value; }
    public static string RoomIP { get => roomIP; set => roomIP = value; }
    public static string MyRoomIP { get => myRoomIP; set => myRoomIP = value; }
    public static int MyNum { get => myNum; set => myNum = value; }
    public static Dictionary<int, string> RoomPlayerState { get => roomPlayerState; set => roomPlayerState = value; }

    // Start is called before the first frame update
    void Start()
    {
        // The machine's own IP must be known before any slot comparison or broadcast.
        MyRoomIP = CurrentIP.GetCurrentIP();
    }

    /// <summary>
    /// Only the placeholder entry is present while no listener exists; the listener thread is
    /// stored at index 1.
    /// </summary>
    private static ArrayList threadUDP = new ArrayList() { "XyKs" };
    public static ArrayList ThreadUDP { get => threadUDP; set => threadUDP = value; }

    /// <summary>
    /// 按钮消息，开启 UDP Server
    /// </summary>
    public void ButtonLocalStart()
    {
        Debug.Log("按钮按下:" + this.gameObject.GetComponent<Image>().color.ToString());
        // The button acts only when its image is not white; FixedUpdate applies the same colour
        // test to set RoomState to 0.
        if (this.gameObject.GetComponent<Image>().color != Color.white)
        {
            DataReset();
            // State 3 is set before the thread starts, so its loop condition RoomState != 0 holds
            // on entry.
            RoomState = 3;
            Debug.Log("自己作为大厅");
            if (ThreadUDP.Count == 1)
            {
                // A background thread does not keep the process running at exit.
                Thread serverThread = new Thread(new ThreadStart(StartUDPServer));
                serverThread.IsBackground = true;
                ThreadUDP.Add(serverThread);
                serverThread.Start();//开启UDP监听
                Debug.Log("打开监听");
            }
        }
    }

    /// <summary>
    /// Incremented every step; the periodic branch runs once the value exceeds 50 and then resets
    /// it.
    /// </summary>
    int count = 0;//一个计数器，防止每帧都执行
    private void FixedUpdate()
    {
        if (count > 50)
        {
            count = 0;
            // While browsing, the data is reset each period and "SIW" is sent again; hosts answer
            // with SIWR replies.
            if (RoomState == 3)
            {
                DataReset();
                SendVerifyMessage(Environment.GetEnvironmentVariable("GAME_LAN_DISCOVERY") ?? IPAddress.Broadcast.ToString(), "SIW");//广播（GAME_LAN_DISCOVERY 指定发现地址）
            }
            else if (RoomState == 2)
            {
                // The client rebuilds its slots from the last State text, finds its own slot by
                // matching its IP, and reports to the host as "State", the slot digit, "P" and its
                // IP.
                RoomDataAnalysis();
                JoinServer.JoinLocalRoom = "true";
                if (LocalData.IPP2 == MyRoomIP)
                    MyNum = 2;
                else if (LocalData.IPP3 == MyRoomIP)
                    MyNum = 3;
                else if (LocalData.IPP4 == MyRoomIP)
                    MyNum = 4;
                SendVerifyMessage(RoomIP, "State" + MyNum + "P" + MyRoomIP);
            }
            else if (RoomState == 1)//准备开始游戏
            {
                Debug.Log(RoomPlayerState.Count + "Password:" + RoomPasswordNumber + "StateP1" + LocalData.IPP1 + "\r\nP2" + LocalData.IPP2 + "\r\nP3" + LocalData.IPP3 + "\r\nP4" + LocalData.IPP4 + "\r\n");
                // The host pushes the slot list to every joined player each period. Each line is
                // "P", the slot digit, the IP and "\r\n", and clients parse it with
                // RoomDataAnalysis.
                SendAllPlayer("StateP1" + LocalData.IPP1 + "\r\nP2" + LocalData.IPP2 + "\r\nP3" + LocalData.IPP3 + "\r\nP4" + LocalData.IPP4 + "\r\n");
            }
            else if (RoomState == 0)//强制关闭
            {

                // ReceiveFrom blocks until a datagram arrives, so the thread may not notice state
                // 0 on its own; CurrentUDPServerAbort stops it.
                DataReset();
                RoomState = 0;
                CurrentUDPServerAbort();
            }
            else if (RoomState == 8)
            {
                // After this player is removed from a room, the exit button handler runs and the
                // state returns to browsing (3).
                MessageBoxCopy.MessageBoxC.Add("您以被剔除当前游戏房间");
                GameObject.Find("ButtonLocalRoomExit").GetComponent<LocalRoomExit>().ButtonRoomExit();
                GameObject.Find("ButtonLocalRoomExit").GetComponent<LocalRoomExit>().ButtonRoomExit();
                RoomState = 3;
            }
            /************主动退出情况判断*************/
            if (this.gameObject.GetComponent<Image>().color != Color.white)
            {
                RoomState = 0;
            }
        }
        else if (RoomState == 5)
        {
            RoomDataAnalysis();//开始前按最后收到的房间信息
            GameObject.Find("PanelLocalRoom").GetComponent<StartLocalRoom>().ButtonStartLocalNet();
            RoomState = 0;//已开始，回到菜单时不再开始
        }
        count++;
    }


    /// <summary>
    /// UDPServer ,开启服务器的线程事件
    /// </summary>
    public static Socket NetSocket = null;
    /// <summary>
    /// Binds this machine's own IP on port 10630. If the bind fails, it falls back to NetSocket
    /// from the previous run. If that is null, the first ReceiveFrom throws and the catch ends the
    /// listener.
    /// </summary>
    private static void StartUDPServer()
    {
        byte[] data = new byte[1024];
        IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(CurrentIP.GetCurrentIP()), 10630);//本机端口和IP
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        try
        {
            socket.Bind(localEndPoint);
            NetSocket = socket;
        }
        catch (Exception e)
        {
            Debug.Log("Socket绑定:" + localEndPoint+e);
            socket.Close();
            socket = NetSocket;//上次的监听仍绑着这个端口，沿用它
        }
        Debug.Log("Udp服务打开");
        EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
        try
        {
            // State 0 or 5 is checked only before each receive, and ReceiveFrom blocks, so an exit
            // can wait for the next datagram.
            while (RoomState != 0)
            {
                if (RoomState == 0 || RoomState == 5)
                {
                    Debug.Log("跳出循环");
                    break;
                }
                // A fresh 256-byte zero-filled buffer is used for each datagram. It decodes to
                // text long enough for the fixed-position Substring checks below, with '\0'
                // padding after the message.
                data = new byte[256];//清空写入
                socket.ReceiveFrom(data, ref epSender); //接收数据
                IPAddress ipAddressS = ((IPEndPoint)epSender).Address; //发送IP Address 端口

                // Replies go to the sender's IP on the fixed port 10630 rather than its source
                // port, because every peer listens on 10630.
                IPEndPoint senderEndPoint = new IPEndPoint(ipAddressS, 10630);
                string message = Encoding.UTF8.GetString(data);
                Debug.Log(epSender + senderEndPoint.ToString() + ":" + message);
                // The lock covers the whole if–else chain that follows.
                lock (RoomPlayerState)//主线程同时在发送和重置
                if (RoomState == 1)//大厅作为服务端
                {
                    Debug.Log("作为服务端");
                    if (message.Substring(0, 7) == "SIWJOIN" && RoomPasswordNumber == 0)//判断请求是否要加入并且房间没有密码
                    {

                        // Slot 1 is already counted, so a limit below 4 admits three joiners, in
                        // slots 2 to 4.
                        if (RoomPlayerState.Count < 4)//如果房间玩家数小于4人则加入成功,无密码
                        {
                            // The first empty slot among IPP2–IPP4 is taken. The joiner receives
                            // "RoomPlayer" plus the slot number, followed by the full slot list.
                            int RoomPlayer = 0;
                            if (LocalData.IPP2 == "")
                            {
                                RoomPlayer = 2;
                                LocalData.IPP2 = ipAddressS.ToString();
                            }
                            else if (LocalData.IPP3 == "")
                            {
                                RoomPlayer = 3;
                                LocalData.IPP3 = ipAddressS.ToString();
                            }
                            else if (LocalData.IPP4 == "")
                            {
                                RoomPlayer = 4;
                                LocalData.IPP4 = ipAddressS.ToString();
                            }
                            string Message = "RoomPlayer" + RoomPlayer;
                            RoomPlayerState.Add(RoomPlayer, ipAddressS.ToString());
                            socket.SendTo(Encoding.UTF8.GetBytes(Message), 0, senderEndPoint);
                            socket.SendTo(Encoding.UTF8.GetBytes("StateP1" + LocalData.IPP1 + "\r\nP2" + LocalData.IPP2 + "\r\nP3" + LocalData.IPP3 + "\r\nP4" + LocalData.IPP4 + "\r\n"), 0, senderEndPoint);
                            Debug.Log(ipAddressS + "加入服务器");
                        }
                        else //房间满员
                        {
                            string Message = "ROOM人数已满";
                            socket.SendTo(Encoding.UTF8.GetBytes(Message), 0, senderEndPoint);
                            Debug.Log(ipAddressS + "请求加入房间失败，人数已满");
                        }
                    }
                    else if (message.Substring(0, 7) == "SIWJOIN")//判断请求是否要加入并且房间有密码
                    {
                        // The '\0' padding is trimmed first, so "SIWJOIN1234" matches password
                        // 1234. A wrong password gets no reply.
                        string PasswordJoinRoom = message.Substring(7).TrimEnd('\0');
                        if (PasswordJoinRoom == RoomPasswordNumber.ToString())
                        {
                            if (RoomPlayerState.Count < 4)//如果房间玩家数小于4人则加入成功
                            {
                                int RoomPlayer = 0;
                                if (LocalData.IPP2 == "")
                                {
                                    RoomPlayer = 2;
                                    LocalData.IPP2 = ipAddressS.ToString();
                                }
                                else if (LocalData.IPP3 == "")
                                {
                                    RoomPlayer = 3;
                                    LocalData.IPP3 = ipAddressS.ToString();
                                }
                                else if (LocalData.IPP4 == "")
                                {
                                    RoomPlayer = 4;
                                    LocalData.IPP4 = ipAddressS.ToString();
                                }
                                string Message = "RoomPlayer" + RoomPlayer;
                                RoomPlayerState.Add(RoomPlayer, ipAddressS.ToString());
                                socket.SendTo(Encoding.UTF8.GetBytes(Message), 0, senderEndPoint);
                                socket.SendTo(Encoding.UTF8.GetBytes("StateP1" + LocalData.IPP1 + "\r\nP2" + LocalData.IPP2 + "\r\nP3" + LocalData.IPP3 + "\r\nP4" + LocalData.IPP4 + "\r\n"), 0, senderEndPoint);
                                Debug.Log(ipAddressS);
                            }
                            else //房间满员
                            {
                                string Message = "ROOM人数已满";
                                socket.SendTo(Encoding.UTF8.GetBytes(Message), 0, senderEndPoint);
                                Debug.Log(ipAddressS + "请求加入房间失败，人数已满");
                            }
                        }
                    }
                    else if (!(message.Substring(0, 5) == "State" && message.Substring(6, 1) == "P"))
                    {
                        // "SIWEnd" plus a slot digit frees that slot only when the sender's IP
                        // equals the stored IP; a different IP leaves it unchanged.
                        if (message.Substring(0, 6) == "SIWEnd")
                        {
                            if (message.Substring(6, 1) == "2")
                            {
                                if (RoomPlayerState.ContainsKey(2) && ipAddressS.ToString() == RoomPlayerState[2])
                                {
                                    RoomPlayerState.Remove(2);
                                    LocalData.IPP2 = "";
                                }
                            }
                            else if (message.Substring(6, 1) == "3")
                            {
                                if (RoomPlayerState.ContainsKey(3) && ipAddressS.ToString() == RoomPlayerState[3])
                                {
                                    RoomPlayerState.Remove(3);
                                    LocalData.IPP3 = "";
                                }
                            }
                            else if (message.Substring(6, 1) == "4")
                            {
                                if (RoomPlayerState.ContainsKey(4) && ipAddressS.ToString() == RoomPlayerState[4])
                                {
                                    RoomPlayerState.Remove(4);
                                    LocalData.IPP4 = "";
                                }
                            }
                        }
                        else if (message.Substring(0, 3) == "SIW")
                        {
                            Debug.Log("SIW请求");
                            // The player count in the reply includes the host's slot 1 entry.
                            string Message = "SIWR" + RoomName + "X" + RoomIP + "Y" + RoomPlayerState.Count + "KSE";//RoomPlayerState.Count ,集合元素的个数
                            socket.SendTo(Encoding.UTF8.GetBytes(Message), 0, senderEndPoint);
                        }

                    }
                }
                else if (RoomState == 3)//作为客户端
                {
                    // While browsing, every room reply is added to LocalRoomsList.RoomList.
                    if (message.Substring(0, 4) == "SIWR")
                    {
                        LocalRoomsList.RoomList.Add(message);
                    }
                    else if (message.Substring(0, 4) == "Room")
                    {
                        // In "RoomPlayer3", the character at index 10 is the slot digit, so this
                        // sets IPP3 to this machine's IP and moves to state 2.
                        if (message.Substring(10, 1) == "2")
                            LocalData.IPP2 = MyRoomIP;
                        else if (message.Substring(10, 1) == "3")
                            LocalData.IPP3 = MyRoomIP;
                        else if (message.Substring(10, 1) == "4")
                            LocalData.IPP4 = MyRoomIP;
                        RoomState = 2;
                        Debug.Log("加入房间成功");
                        MessageBoxCopy.MessageBoxC.Add("加入成功");
                        JoinServer.JoinLocalRoom = "true";
                    }
                    else if (message.Substring(0, 4) == "ROOM")
                    {
                        GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane(message.Substring(4));
                    }
                }
                else if (RoomState == 2 && IsRoomHost(ipAddressS))
                {
                    if (message.Substring(0, 5) == "State")
                    {
                        // Stripping "State" leaves the "P1…\r\n" lines that RoomDataAnalysis
                        // parses on the main thread.
                        RoomData = message.Substring(5);
                        Debug.Log("收到房间信息");
                    }
                    else if (message.Substring(0, 9) == "StartGame") //开始游戏
                    {
                        // FixedUpdate picks up state 5 on its next step, and this loop breaks
                        // before its next receive.
                        RoomState = 5;
                    }
                    else if (message.Substring(0, 3) == "END")
                    {
                        RoomState = 8;
                    }
                }
                else if (RoomState == 0 || RoomState == 5)
                {
                    break;
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("UDPServer:"+e);
        }
        // Dropping index 1 restores the placeholder-only list, so the button can start a new
        // listener.
        ThreadUDP.RemoveRange(1, 1);
        Thread.CurrentThread.Abort();
    }

    /// <summary>
    /// 判断消息是否来自当前房间的主机
    /// </summary>
    /// <param name="sender">发送方IP</param>
    private static bool IsRoomHost(IPAddress sender)
    {
        // An unparsable or null RoomIP returns false, so no sender counts as the host.
        return IPAddress.TryParse(RoomIP, out IPAddress host) && host.Equals(sender);
    }

    /// <summary>
    /// UDP发送消息
    /// </summary>
    /// <param name="strServer">IP地址</param>
    /// <param name="message">消息</param>
    public void SendVerifyMessage(string strServer, string message)
    {
        try
        {
            if (strServer == IPAddress.Broadcast.ToString())//如果发送的IP地址是广播地址，则USE默认进行广播尝试
            {
                UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, 0));//定义一个udp实例，由系统分配端口

                IPEndPoint broadcastEndPoint = new IPEndPoint(IPAddress.Broadcast, 10630);///广播地址
                byte[] bytes = Encoding.UTF8.GetBytes(message);
                udpClient.Send(bytes, bytes.Length, broadcastEndPoint);//通过该udpClient实例向指定地址发送广播消息
                udpClient.Close();
            }
            else
            {
                IPAddress ipAddressSend = IPAddress.Parse(strServer);//目标IP
                byte[] buf = Encoding.UTF8.GetBytes(message);
                IPEndPoint sendObjSend = new IPEndPoint(ipAddressSend, 10630);//目标端口
                // Unicast goes through the listener's socket, so it needs NetSocket to be set; any
                // exception here only adds a message-box entry.
                NetSocket.SendTo(buf, sendObjSend);
            }
        }
        catch
        {
            MessageBoxCopy.MessageBoxC.Add("发送消息时产生错误");
        }
    }
    /// <summary>
    /// 发送向所有用户
    /// </summary>
    /// <param name="message">发送消息</param>
    public void SendAllPlayer(string message)
    {
        // The value collection is a live view of the dictionary, and it is read under the lock.
        Dictionary<int, string>.ValueCollection valueCol = RoomPlayerState.Values;
        lock (RoomPlayerState)//接收线程也在加入
        if (valueCol.Count > 0)
        {
            foreach (string v in valueCol)
            {
                // Empty slots, such as the host's blank slot 1, are skipped, and so is this
                // machine's own IP.
                if (v != "" && v != MyRoomIP)
                {
                    SendVerifyMessage(v, message);
                }
            }
        }
    }

    /// <summary>
    /// 剔除游戏房间中的角色
    /// </summary>
    /// <param name="i">第i个角色</param>
    public void ClosePlayer(int i)
    {
        // The lock covers only this removal; the slot clearing and the sends that follow run
        // outside it.
        lock (RoomPlayerState)
        if (RoomPlayerState.ContainsKey(i))
        {
            RoomPlayerState.Remove(i);
            Debug.Log("剔除玩家:" + i);
        }
        // The removed player is sent "END", which its client turns into state 8. The slot is then
        // cleared, and the updated list goes to the remaining players.
        if (i == 1)
        {
            SendVerifyMessage(LocalData.IPP1, "END");
            LocalData.IPP1 = "";
        }
        else if (i == 2)
        {
            SendVerifyMessage(LocalData.IPP2, "END");
            LocalData.IPP2 = "";
        }
        else if (i == 3)
        {
            SendVerifyMessage(LocalData.IPP3, "END");
            LocalData.IPP3 = "";
        }
        else if (i == 4)
        {
            SendVerifyMessage(LocalData.IPP4, "END");
            LocalData.IPP4 = "";
        }

        SendAllPlayer("StateP1" + LocalData.IPP1 + "\r\nP2" + LocalData.IPP2 + "\r\nP3" + LocalData.IPP3 + "\r\nP4" + LocalData.IPP4 + "\r\n");
    }

    /// <summary>
    /// 重置为默认
    /// </summary>
    public void DataReset()
    {
        RoomPasswordNumber = 0;
        RoomName = "";
        RoomIP = new IPEndPoint(IPAddress.Any, 10630).Address.ToString();
        lock (RoomPlayerState)
        {
            // Slot 1 is kept with an empty value rather than removed, so the player count includes
            // the host.
            if (RoomPlayerState.ContainsKey(1))
            {
                RoomPlayerState[1] = "";
            }
            else
            {
                RoomPlayerState.Add(1, "");
            }
            if (RoomPlayerState.ContainsKey(2))
            {
                RoomPlayerState.Remove(2);
            }
            if (RoomPlayerState.ContainsKey(3))
            {
                RoomPlayerState.Remove(3);
            }
            if (RoomPlayerState.ContainsKey(4))
            {
                RoomPlayerState.Remove(4);
            }
        }
        LocalData.IPP1 = "";
        LocalData.IPP2 = "";
        LocalData.IPP3 = "";
        LocalData.IPP4 = "";
    }


    /*************接收局域网信息分析*****************/
    /// <summary>
    /// 数据房
    /// </summary>
    private static string roomData;
    public static string RoomData { get => roomData; set => roomData = value; }

    /// <summary>
    /// 房间信息分析
    /// </summary>
    private void RoomDataAnalysis()
    {
        string messageTemp = null;
        int index = 0;
        // Each '\r' ends a line, and index jumps two characters to skip "\r\n". For example,
        // "P1a\r\nP2\r\n" calls AddPlayer(1, "a") and removes slot 2.
        for (int i = 0; i < RoomData.Length; i++)
        {
            if (RoomData.Substring(i, 1) == "\r")
            {
                messageTemp = RoomData.Substring(index, i - index);
                if (messageTemp.Substring(0, 2) == "P1")
                {
                    // An empty P1 line leaves slot 1 as it is, while an empty P2–P4 line removes
                    // that slot.
                    if (messageTemp.Substring(2) != "")
                    {
                        AddPlayer(1, messageTemp.Substring(2));
                    }
                    Debug.Log(messageTemp);
                }
                else if (messageTemp.Substring(0, 2) == "P2")
                {
                    if (messageTemp.Substring(2) != "")
                    {
                        AddPlayer(2, messageTemp.Substring(2));
                    }
                    else { RoomPlayerState.Remove(2); LocalData.IPP2 = ""; }
                }
                else if (messageTemp.Substring(0, 2) == "P3")
                {
                    if (messageTemp.Substring(2) != "")
                    {
                        AddPlayer(3, messageTemp.Substring(2));
                    }
                    else { RoomPlayerState.Remove(3); LocalData.IPP3 = ""; }
                }
                else if (messageTemp.Substring(0, 2) == "P4")
                {
                    if (messageTemp.Substring(2) != "")
                    {
                        AddPlayer(4, messageTemp.Substring(2));
                    }
                    else { RoomPlayerState.Remove(4); LocalData.IPP4 = ""; }
                }
                index = i + 2;
            }
        }
    }
    /// <summary>
    /// 添加玩家在玩家状态的房间中
    /// </summary>
    /// <param name="i">第i个玩家</param>
    /// <param name="ip">信息</param>
    private void AddPlayer(int i, string ip)
    {
        // Each branch keeps the LocalData slot equal to the dictionary entry. An existing key is
        // overwritten through the indexer, since Add throws on a key that is already present.
        if (i == 1)
        {
            LocalData.IPP1 = ip;
            if (RoomPlayerState.ContainsKey(1))
            {
                RoomPlayerState[1] = ip;
            }
            else
            {
                RoomPlayerState.Add(1, ip);
            }

        }
        else if (i == 2)
        {
            LocalData.IPP2 = ip;
            if (RoomPlayerState.ContainsKey(2))
            {
                RoomPlayerState[2] = ip;
            }
            else
            {
                RoomPlayerState.Add(2, ip);
            }
        }
        else if (i == 3)
        {
            LocalData.IPP3 = ip;
            if (RoomPlayerState.ContainsKey(3))
            {
                RoomPlayerState[3] = ip;
            }
            else
            {
                RoomPlayerState.Add(3, ip);
            }
        }
        else if (i == 4)
        {
            LocalData.IPP4 = ip;
            if (RoomPlayerState.ContainsKey(4))
            {
                RoomPlayerState[4] = ip;
            }
            else
            {
                RoomPlayerState.Add(4, ip);
            }
        }
    }

    /// <summary>
    /// 关闭当前UDPServer
    /// </summary>
    public void CurrentUDPServerAbort()
    {
        // Removing index 1 before aborting leaves only the placeholder, so ButtonLocalStart can
        // start a new listener.
        if (ThreadUDP.Count > 1)
        {
            Thread abortThread = ThreadUDP[1] as Thread;
            ThreadUDP.RemoveRange(1, 1);
            abortThread.Abort();
        }
    }

}
