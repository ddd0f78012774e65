/*
 * Runs LAN play over UDP port 10631. Player 1 acts as the hub, and players 2 to 4 exchange
 * datagrams only with it. Start picks the local player number by matching LocalData.IIP against
 * the four configured addresses, resets the shared tables and starts one background receive loop.
 * That loop fills PlayerLocal, MonsterLocal, LocalMess and LocalMessS from incoming datagrams.
 * FixedUpdate does all sending on the main thread: a client forwards at most one queued item per
 * list to the hub, while the hub relays queued chat plus the PlayerLocal and MonsterLocal entries
 * to players 2 to 4. Each ArrayList queue keeps its first entry, and items are read from index 1
 * and removed after use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using System.Text;
using System.Net;
using System.Linq;
using System.Threading;

public class GameLocalNet : MonoBehaviour
{
    static Thread threadLocalServer;
    public static Thread ThreadLocalServer { get => threadLocalServer; set => threadLocalServer = value; }



    static Thread threadclient1 = null;

    /// <summary>
    /// Outgoing items of the local player. FixedUpdate puts the player key (P1 to P4) in front of
    /// each one before sending. The receivers act only on items whose first two characters are PS
    /// or Hi.
    /// </summary>
    static ArrayList myLocalMessage = new ArrayList { "XyKs" };
    public static ArrayList MyLocalMessage
    {
        get { return myLocalMessage; }
        set
        {
            // Assignment replaces the list only while the current one holds fewer than 10 entries;
            // otherwise it is ignored without error. The list and dictionary properties below
            // follow the same pattern, with a limit of 20 for MonsterLocal.
            if (myLocalMessage.Count < 10)
                myLocalMessage = value;
        }
    }
    /// <summary>
    /// Only ServerSend waits on this event, and it stays blocked until Set is called on it.
    /// </summary>
    static ManualResetEvent ServerSendMRE = new ManualResetEvent(false);


    static Thread threadServerSend = null;
    public static Thread ThreadServerSend { get => threadServerSend; set => threadServerSend = value; }

    /// <summary>
    /// Every send goes through this socket. LocalServer makes it the socket bound to port 10631, so
    /// datagrams leave from the same port the receive loop listens on.
    /// </summary>
    static Socket SocketGameLocal = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);



    void Start()
    {
        // Both L and l enter LAN mode here. The player-1 receive loop runs only while the value is
        // L, and the client loop only while it is l.
        if (DataSet.NetState == "L" || DataSet.NetState == "l")
        {
            
            PlayerLocal.Clear();//上一局留下的玩家和怪物
            MonsterLocal.Clear();
            // Addresses are compared as strings in this order, so the first match wins. If IIP
            // matches none, PlayerNumber keeps its previous static value (0 on first load) and no
            // own key is added.
            if (LocalData.IIP == LocalData.IPP1)
            {
                PlayerNumber = 1;
                PlayerLocal.Add("P1", "");

            }
            else if (LocalData.IIP == LocalData.IPP2)
            {
                PlayerNumber = 2;
                PlayerLocal.Add("P2", "");
            }
            else if (LocalData.IIP == LocalData.IPP3)
            {
                PlayerNumber = 3;
                PlayerLocal.Add("P3", "");
            }
            else if (LocalData.IIP == LocalData.IPP4)
            {
                PlayerNumber = 4;
                PlayerLocal.Add("P4", "");
            }
            // P9 and the XYKS monster key are also written back on every FixedUpdate, and the hub
            // skips P9 when relaying player states.
            PlayerLocal.Add("P9", "XYKS");
            MonsterLocal.Add("XYKS", "XYKS");
            LocalMess.Add("XYKS");//路过初始化
            GameNetWork.MessageBox.Add("你的玩家号:" + PlayerNumber);


            // The thread is static and outlives this component, so a later scene load starts a new
            // receive loop only if the old one has ended.
            if (ThreadLocalServer == null || !ThreadLocalServer.IsAlive)
            {
                ThreadLocalServer = new Thread(LocalServer);
                ThreadLocalServer.IsBackground = true;
                ThreadLocalServer.Start();
                Debug.Log("游戏内部Local网络");
            }
        }
    }

    /// <summary>
    /// Chat lines for display in the form P2:text. They are added when chat arrives, and by the hub
    /// for its own chat.
    /// </summary>
    static ArrayList localMess = new ArrayList { "XYKS" };
    /// <summary>
    /// 1 marks the hub and 2 to 4 mark clients. It is set in Start and read by both the main thread
    /// and the receive thread.
    /// </summary>
    public static int PlayerNumber { get => playerNumber; set => playerNumber = value; }
    public static ArrayList LocalMess
    {
        get { return localMess; }
        set
        {
            if (localMess.Count < 10)
                localMess = value;
        }
    }

    /// <summary>
    /// Outgoing chat lines that already carry a player prefix. On the hub, the receive loop and
    /// ServerSendNotThread fill it and one line per tick goes to all clients. On a client,
    /// FixedUpdate fills it and drains it toward the hub.
    /// </summary>
    static ArrayList localMessS = new ArrayList { "XYKS" };
    public static ArrayList LocalMessS
    {
        get { return localMessS; }
        set
        {
            if (localMessS.Count < 10)
                localMessS = value;
        }
    }
    /// <summary>
    /// Chat typed locally, without a player prefix. FixedUpdate moves one entry per tick into
    /// LocalMessS after putting P1 to P4 in front of it.
    /// </summary>
    static ArrayList localMessCS = new ArrayList { "XYKS" };
    public static ArrayList LocalMessCS
    {
        get { return localMessCS; }
        set
        {
            if (localMessCS.Count < 10)
                localMessCS = value;
        }
    }
    /// <summary>
    /// Latest state text per player key (P1 to P4, plus P9), written by the receive loop when a PS
    /// message arrives.
    /// </summary>
    static Dictionary<string, string> playerLocal = new Dictionary<string, string>();
    public static Dictionary<string, string> PlayerLocal
    {
        get { return playerLocal; }
        set
        {
            if (playerLocal.Count < 10)
                playerLocal = value;
        }
    }

    /// <summary>
    /// Latest state text per monster key. Clients fill it from MS messages through
    /// StoreMonsterState, and the hub sends every entry each tick.
    /// </summary>
    static Dictionary<string, string> monsterLocal = new Dictionary<string, string>();
    public static Dictionary<string, string> MonsterLocal
    {
        get { return monsterLocal; }
        set
        {
            if (monsterLocal.Count < 20)
                monsterLocal = value;
        }
    }



    /// <summary>
    /// Each list yields at most one item per physics step, because sending happens only here and
    /// only one index-1 entry is taken per list.
    /// </summary>
    void FixedUpdate()
    {
        if (DataSet.NetState == "L" || DataSet.NetState == "l")
        {
            if (PlayerNumber != 1)
            {

                // Example: player 3 with MyLocalMessage holding "PS1,2" at index 1 sends "P3PS1,2"
                // to the hub's address, and the hub's receive loop stores "1,2" under P3.
                if (MyLocalMessage.Count > 1)
                {
                    if (PlayerNumber == 2)
                    {
                        SendVerifyMessage(LocalData.IPP1, "P2" + MyLocalMessage[1]);
                    }
                    else if (PlayerNumber == 3)
                    {
                        SendVerifyMessage(LocalData.IPP1, "P3" + MyLocalMessage[1]);
                    }
                    else if (PlayerNumber == 4)
                    {
                        SendVerifyMessage(LocalData.IPP1, "P4" + MyLocalMessage[1]);
                    }
                    MyLocalMessage.RemoveRange(1, 1);
                }

                // Locally typed chat is first moved into LocalMessS with this player's prefix. If
                // LocalMessS was otherwise empty, the next block sends it in the same step.
                if (LocalMessCS.Count > 1)
                {
                    if (PlayerNumber == 2)
                    {
                        LocalMessS.Add("P2" + LocalMessCS[1]);
                    }
                    else if (PlayerNumber == 3)
                    {
                        LocalMessS.Add("P3" + LocalMessCS[1]);
                    }
                    else if (PlayerNumber == 4)
                    {
                        LocalMessS.Add("P4" + LocalMessCS[1]);
                    }
                    LocalMessCS.RemoveRange(1, 1);
                }
                if (LocalMessS.Count > 1)
                {
                    SendVerifyMessage(LocalData.IPP1, LocalMessS[1].ToString());
                    LocalMessS.RemoveRange(1, 1);
                }
            }

            else
            {
                // Player 1 relays instead of sending to itself, since SendAllPlayer targets only
                // players 2 to 4.
                ServerSendNotThread();

            }
            // Both fixed entries are rewritten after the sends, so they exist even if a table was
            // cleared or replaced in between.
            if (MonsterLocal.ContainsKey("XYKS"))
            {
                MonsterLocal["XYKS"] = "XYKS";
            }
            else
            {
                MonsterLocal.Add("XYKS", "XYKS");
            }
            if (PlayerLocal.ContainsKey("P9"))
            {
                PlayerLocal["P9"] = "XYKS";
            }
            else
            {
                PlayerLocal.Add("P9", "XYKS");
            }





        }

    }
    static int playerNumber;



    /// <summary>
    /// Hub side of FixedUpdate. Its own queued item goes to all clients, and its own chat goes both
    /// to local display and to the relay queue. Then one relayed chat line is forwarded, and player
    /// and monster states are broadcast.
    /// </summary>
    void ServerSendNotThread()
    {
        if (MyLocalMessage.Count > 1)
        {
            SendAllPlayer("P1" + MyLocalMessage[1]);
            MyLocalMessage.RemoveRange(1, 1);
        }
        // Locks are taken in the same order as in the receive loop (LocalMess before LocalMessS),
        // so the two threads never hold them in opposite order.
        lock (LocalMess) lock (LocalMessS)//接收线程也在加入
        if (LocalMessCS.Count > 1)
        {
            LocalMessS.Add("P1" + LocalMessCS[1]);
            // Example: LocalMessCS[1] = "Hihello" queues "P1Hihello" for the clients and shows
            // "P1:hello" locally, with the first two characters dropped for display.
            LocalMess.Add("P1:" + LocalMessCS[1].ToString().Substring(2));
            LocalMessCS.RemoveRange(1, 1);
        }
        lock (LocalMessS)
        if (LocalMessS.Count > 1)
        {
            // A line relayed from player 2 also goes back to player 2. Clients ignore lines
            // carrying their own prefix, so it is not shown twice.
            SendAllPlayer(LocalMessS[1].ToString());
            LocalMessS.RemoveRange(1, 1);
        }
        lock (PlayerLocal)
        foreach (string i in PlayerLocal.Keys)
        {
            // P1 is skipped because on the hub that entry only ever holds the empty value added in
            // Start, and P9 is a fixed entry.
            if (i != "P1" && i != "P9")
            {
                // The format is key, PS, then state, for example "P3PS1,2". This is the same shape
                // a client sends, so clients parse it with their PS branch.
                SendAllPlayer(i + "PS" + PlayerLocal[i]);
            }
        }

        foreach (string i in MonsterLocal.Keys)
        {
            // Example: key M3 with value 100 goes out as "MSM3$$100", which StoreMonsterState on
            // the client splits at the first $.
            SendAllPlayer("MS" + i + "$$" + MonsterLocal[i]);
            Debug.Log("MS" + i + "$$" + MonsterLocal[i]);
        }
    }

    /// <summary>
    /// Broadcast variant without locks. It sends every PlayerLocal key, including P1 and P9, puts a
    /// line break between monster key and value, and then blocks on ServerSendMRE until the event
    /// is set.
    /// </summary>
    private void ServerSend()
    {
        if (MyLocalMessage.Count > 1)
        {
            SendAllPlayer("P1" + MyLocalMessage[1]);
            MyLocalMessage.RemoveRange(1, 1);
        }
        if (LocalMessCS.Count > 1)
        {
            LocalMessS.Add("P1" + LocalMessCS[1]);
            LocalMessCS.RemoveRange(1, 1);
        }
        if (LocalMessS.Count > 1)
        {
            SendAllPlayer(LocalMessS[1].ToString());
            LocalMessS.RemoveRange(1, 1);
        }
        foreach (string i in PlayerLocal.Keys)
        {
            SendAllPlayer(i + "PS" + PlayerLocal[i]);
        }

        foreach (string i in MonsterLocal.Keys)
        {
            SendAllPlayer("MS" + i + "\r\n" + MonsterLocal[i]);
        }

        // Reset comes before WaitOne so that a Set from an earlier round cannot let the call
        // return at once.
        ServerSendMRE.Reset();
        ServerSendMRE.WaitOne();
    }



    /// <summary>
    /// Body of the background receive thread. It binds a UDP socket to port 10631, publishes it as
    /// SocketGameLocal, then receives forever, handling one datagram per pass.
    /// </summary>
    static void LocalServer()
    {
        Socket UDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        byte[] buffer = new byte[1024];
        IPAddress address = IPAddress.Any;
        IPEndPoint LocalIp = new IPEndPoint(IPAddress.Any, 10631);
       

        // Binds to the configured local address when there is one, otherwise to every interface.
        if (LocalData.IIP != "")
        {
            Debug.Log("当前GameLocalNet服务端IP地址:" + LocalData.IIP);
            address = IPAddress.Parse(LocalData.IIP);
            LocalIp = new IPEndPoint(address, 10631);
        }
        else
        {
            LocalIp = new IPEndPoint(IPAddress.Any, 10631);
        }
        EndPoint point = new IPEndPoint(IPAddress.Any, 0);

        try
        {
            // If binding to IIP fails, the code retries on any interface with the same port. If
            // that also fails, the outer catch binds the existing SocketGameLocal instead.
            try
            {
                UDPSocket.Bind(LocalIp);
            }
            catch
            {
                LocalIp = new IPEndPoint(IPAddress.Any, 10631);
                UDPSocket.Bind(LocalIp);
            }
            // From here on, sends and receives share one socket and one port.
            SocketGameLocal = UDPSocket;
        }
        catch (System.Exception ex)
        {
            Debug.Log("Socket绑定:" + address + ex);
            UDPSocket = SocketGameLocal;
            try
            {
                SocketGameLocal.Bind(LocalIp);
            }
            catch
            {
                LocalIp = new IPEndPoint(IPAddress.Any, 10631);
                SocketGameLocal.Bind(LocalIp);
            }
        }
        // An exception from one pass is logged and the loop starts again, so a socket error does
        // not end the thread. When NetState no longer matches, the inner loop ends and this outer
        // loop checks again.
        while (true)
        {
            try
            {
                if (PlayerNumber == 1)
                {
                    while (DataSet.NetState == "L")
                    {

                        buffer = new byte[1048576];

                        // point receives the sender's endpoint, and IsFrom compares it with the
                        // configured player addresses.
                        int count = UDPSocket.ReceiveFrom(buffer, ref point);
                        string str = Encoding.UTF8.GetString(buffer, 0, count);
                        // A datagram shorter than four characters makes Substring throw inside
                        // this try; the catch logs it and the loop goes on. A longer header other
                        // than PS or Hi is ignored silently.
                        lock (PlayerLocal) lock (LocalMess) lock (LocalMessS)//主线程同时在发送和显示
                        try
                        {
                            // A header is accepted only from its own address, so "P3..." arriving
                            // from player 2's address matches no branch and is dropped. After the
                            // prefix, PS stores the rest as that player's state, and Hi adds it to
                            // local chat and queues it for relay.
                            if (IsFrom(point, LocalData.IPP2) && str.Substring(0, 2) == "P2")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P2"))
                                    {
                                        PlayerLocal["P2"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P2", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    // Example: "P2Hihello" from player 2 shows "P2:hello" and
                                    // queues "P2Hihello" unchanged for the clients.
                                    LocalMess.Add("P2:" + str.Substring(4));
                                    LocalMessS.Add("P2Hi" + str.Substring(4));
                                }


                            }
                            else if (IsFrom(point, LocalData.IPP3) && str.Substring(0, 2) == "P3")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P3"))
                                    {
                                        PlayerLocal["P3"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P3", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    LocalMess.Add("P3:" + str.Substring(4));
                                    LocalMessS.Add("P3Hi" + str.Substring(4));
                                }


                            }
                            else if (IsFrom(point, LocalData.IPP4) && str.Substring(0, 2) == "P4")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P4"))
                                    {
                                        PlayerLocal["P4"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P4", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    LocalMess.Add("P4:" + str.Substring(4));
                                    LocalMessS.Add("P4Hi" + str.Substring(4));
                                }
                            }




                        }
                        catch (System.Exception ex)
                        {

                            Debug.Log(ex);

                        }

                        str = "";

                    }
                }
                else
                {
                    // Client loop: it runs while NetState is l and handles only datagrams whose
                    // sender address is player 1's.
                    while (DataSet.NetState == "l")
                    {
                        buffer = new byte[1048576];

                        int count = UDPSocket.ReceiveFrom(buffer, ref point);
                        string str = Encoding.UTF8.GetString(buffer, 0, count);
                        if (!IsFrom(point, LocalData.IPP1))
                        {
                            continue;
                        }


                        lock (LocalMess)
                        try
                        {
                            // The else-if chain skips a line with this player's own prefix, such
                            // as its chat echoed back by the hub. That line falls through every
                            // branch, MS included, and is ignored.
                            if (PlayerNumber != 1 && str.Substring(0, 2) == "P1")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P1"))
                                    {
                                        PlayerLocal["P1"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P1", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    LocalMess.Add("P1:" + str.Substring(4));
                                }


                            }
                            else if (PlayerNumber != 2 && str.Substring(0, 2) == "P2")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P2"))
                                    {
                                        PlayerLocal["P2"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P2", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    LocalMess.Add("P2:" + str.Substring(4));
                                }


                            }
                            else if (PlayerNumber != 3 && str.Substring(0, 2) == "P3")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P3"))
                                    {
                                        PlayerLocal["P3"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P3", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    LocalMess.Add("P3:" + str.Substring(4));
                                }


                            }
                            else if (PlayerNumber != 4 && str.Substring(0, 2) == "P4")
                            {
                                if (str.Substring(2, 2) == "PS")
                                {
                                    if (PlayerLocal.ContainsKey("P4"))
                                    {
                                        PlayerLocal["P4"] = str.Substring(4);
                                    }
                                    else
                                    {
                                        PlayerLocal.Add("P4", str.Substring(4));
                                    }
                                }
                                else if (str.Substring(2, 2) == "Hi")
                                {
                                    LocalMess.Add("P4:" + str.Substring(4));
                                }
                            }
                            else if (str.Substring(0, 2) == "MS")
                            {
                                // The MS header is removed and the rest goes to StoreMonsterState.
                                StoreMonsterState(str.Substring(2));
                            }
                        }
                        catch (System.Exception ex)
                        {

                            Debug.Log(ex);
                            Debug.Log(str);
                        }
                        str = "";
                    }


                }
            }
            catch (System.Exception ex)
            {
                Debug.Log("Local游戏网络" + ex);
            }
        }
    }

    /// <summary>
    /// Compares only the IP address, not the port. It returns false when the endpoint is not an
    /// IPEndPoint or the configured string does not parse, for example an empty address for an
    /// unused player slot.
    /// </summary>
    private static bool IsFrom(EndPoint point, string ip)
    {
        IPAddress expected;
        IPEndPoint remote = point as IPEndPoint;
        return remote != null && IPAddress.TryParse(ip, out expected) && remote.Address.Equals(expected);
    }

    /// <summary>
    /// Splits at the first $ and skips two characters. Example: "M3$$100" finds $ at i = 2, giving
    /// key "M3" and the value from index 4, "100". A string without any $ changes nothing.
    /// </summary>
    static void StoreMonsterState(string str)
    {

        lock (MonsterLocal)//主线程同时在遍历和移除
        for (int i = 0; i < str.Length; i++)
        {
            if (str.Substring(i, 1) == "$")
            {
                if (MonsterLocal.ContainsKey(str.Substring(0, i)))
                {
                    MonsterLocal[str.Substring(0, i)] = str.Substring(i + 2);
                    return;
                }
                else
                {
                    MonsterLocal.Add(str.Substring(0, i), str.Substring(i + 2));
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Sends one UTF-8 datagram to port 10631 of the given address over SocketGameLocal.
    /// IPAddress.Parse throws on an empty or malformed string, and SendAllPlayer skips empty slots
    /// before calling it.
    /// </summary>
    public void SendVerifyMessage(string strServer, string message)
    {
        IPAddress address = IPAddress.Parse(strServer);

        byte[] buffer = Encoding.UTF8.GetBytes(message);
        IPEndPoint remote = new IPEndPoint(address, 10631);
        SocketGameLocal.SendTo(buffer, remote);
    }
    /// <summary>
    /// Targets players 2 to 4 only; every caller in this class runs on player 1.
    /// </summary>
    public void SendAllPlayer(string message)
    {
        if (LocalData.IPP2 != "") { SendVerifyMessage(LocalData.IPP2, message); }
        if (LocalData.IPP3 != "") { SendVerifyMessage(LocalData.IPP3, message); }
        if (LocalData.IPP4 != "") { SendVerifyMessage(LocalData.IPP4, message); }


    }




}
