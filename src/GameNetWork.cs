/*
 * Online play over TCP. Start opens a fresh connection to DataSet.IP and DataSet.Port, starts a
 * sender thread and a receiver thread, and queues a fixed-width login line. The sender drains
 * MyMessage from index 1 and ends each item with CRLF. The receiver splits incoming text into
 * CRLF-terminated lines and dispatches each by its two-character header into Mess, PlayerData,
 * MessageBox, DataSet.MaxSendMessageICount or Players.EndPlayer. The receiver only flags a lost
 * connection; Update reports it on the main thread, where scene objects are used, and also shows
 * one MessageBox entry per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using System.Text;
using System.Net;
using UnityEngine.UI;
using System.Threading;

public class GameNetWork : MonoBehaviour
{

    static Socket tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
    static Thread threadclient = null;
    static Thread sendThread = null;

    public static Thread ThreadClient { get => threadclient; set => threadclient = value; }


    /// <summary>
    /// MyMessage and MyTextMessage both read and replace this same list. They differ only in the
    /// size limit their setters check, 10 and 20.
    /// </summary>
    static ArrayList myMessage = new ArrayList { "1" };
    public static ArrayList MyMessage
    {
        get { return myMessage; }
        set
        {
            if (myMessage.Count < 10)
                myMessage = value;
        }
    }
    public static ArrayList MyTextMessage
    {
        get { return myMessage; }
        set
        {
            if (myMessage.Count < 20)
                myMessage = value;
        }
    }
    /// <summary>
    /// Chat text taken from Hi lines, with spaces removed.
    /// </summary>
    static ArrayList mess = new ArrayList { "XyKs" };
    public static ArrayList Mess { get => mess; set => mess = value; }

    /// <summary>
    /// Latest state text per 13-character key, taken from PS lines.
    /// </summary>
    static Dictionary<string, string> playerData = new Dictionary<string, string>();
    public static Dictionary<string, string> PlayerData { get => playerData; set => playerData = value; }

    /// <summary>
    /// Ends online play on request. If Start never created the threads, ThreadClient is null and
    /// the first call throws, so nothing after it runs and the catch only logs.
    /// </summary>
    public static void GameNetWorkAbort()
    //解除游戏联机网络
    {
        try
        {
            ThreadClient.Abort();
            sendThread.Abort();
            PlayerData.Clear();
            Mess.Clear();
            MyMessage.Clear();
            tcpClient.Send(System.Text.Encoding.UTF8.GetBytes("EN" + "\r\n"));//连接已断开时照样中止线程并清空数据
            tcpClient.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log("释放当前连接" + ex);
        }



    }



    // Start is called before the first frame update
    void Start()
    {
        if (GameObject.Find("Players") && DataSet.NetState == "Y")//如果游戏中有"Players"物体则启动连接检测
        {
            tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//每局新的连接与队列
            myMessage = new ArrayList { "1" };
            mess = new ArrayList { "XyKs" };
            PlayerData.Clear();
            Mess.Add("XYKS");//路过初始化
            IPAddress ip;//检测服务端IP 
            try
            {
                // An address that does not parse falls back to the loopback address.
                ip = IPAddress.Parse(DataSet.IP);
            }
            catch
            {
                ip = IPAddress.Parse("127.0.0.1");
            }
            IPEndPoint ipEndPoint = new IPEndPoint(ip, DataSet.Port);
            try
            {
                // A failed connect is only logged. The threads still start, and the receiver's
                // first Receive then fails and takes the lost-connection path.
                tcpClient.Connect(ipEndPoint);//连接服务端
            }
            catch
            {
                Debug.Log("连接失败\r\n");
            }
            sendThread = new Thread(ClientSendMsg);//先启动发送线程: 接收线程失败时要中止它
            sendThread.IsBackground = true;
            sendThread.Start();
            threadclient = new Thread(recv);//启动线程侦听
            threadclient.IsBackground = true;//关闭游戏时设置线程自关闭,防止游戏无法关闭
            threadclient.Start();
            try
            {
                // Fixed-width login: method, X, user name padded with tabs and cut to 13
                // characters, XY, password padded and cut to 18, KS, then a 10-digit account.
                // Example: Account 12345 gives 90000012345, and Substring(1, 10) yields
                // "0000012345"; the width holds for accounts from 0 to 9999999999.
                string login = DataSet.LoginMethod + "X" + (DataSet.UserName + "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t").Substring(0, 13) + "XY" + (DataSet.Password + "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t").Substring(0, 18) + "KS" +(DataSet.Account+90000000000).ToString().Substring(1, 10) ?? "";

                // Locked because the sender thread is already running and reads the same list.
                lock (MyTextMessage) MyTextMessage.Add(login);
            

            }
            catch
            {

                // If building the line throws, the receiver is ended and the loss is reported
                // directly, since this code runs on the main thread.
                threadclient.Abort();
                Debug.Log("发送信息失败");
                GameNetLose();

            }
        }
    }

    /// <summary>
    /// Pending popup texts; Update shows and removes one per frame from index 1.
    /// </summary>
    static ArrayList messageBox = new ArrayList { "Xyks" };
    public static ArrayList MessageBox { get => messageBox; set => messageBox = value; }

    static volatile bool netLose = false;//接收线程断开时由主线程的Update处理掉线

    // Update is called once per frame
    void Update()
    {
        // Handled here rather than on the receiver thread because GameNetLose looks up and calls
        // scene objects.
        if (netLose)
        {
            netLose = false;
            GameNetLose();
        }
        lock (MessageBox)
        if (MessageBox.Count > 1)
        {
            GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane(MessageBox[1].ToString());
            MessageBox.RemoveRange(1, 1);
        }
    }

    /// <summary>
    /// Receiver loop. It reads up to 128 bytes at a time and builds lines in sb across reads. A CR
    /// ends a line, and the LF after it is skipped either by i += 2 or, if the LF arrives in the
    /// next read, by the LF filter.
    /// </summary>
    private void recv()
    {
        StringBuilder sb = new StringBuilder();//未读完的一行与被截断的字符留到下次读取
        // The Decoder holds the bytes of a UTF-8 character split across two reads until the rest
        // arrives.
        Decoder decoder = Encoding.UTF8.GetDecoder();
        for (; ; )
        {
            // Checked only between reads, so while Receive is blocked a change of NetState takes
            // effect only after the next data or error.
            if (DataSet.NetState != "Y")
            {
                try
                {
                    sendThread.Abort();
                    netLose = true;
                    break;
                }
                catch
                {

                }
            }

            // A ThreadAbortException from GameNetWorkAbort is caught below without setting
            // netLose. The runtime raises it again at the end of that catch, so the thread still
            // ends.
            try
            {
                byte[] buffer = new byte[128];
                int num = tcpClient.Receive(buffer);
                // Zero bytes means the server closed the connection. Throwing here sends that case
                // to the same handler as a socket error.
                if (num == 0) throw new SocketException((int)SocketError.ConnectionReset);
                char[] chars = new char[num];
                string received = new string(chars, 0, decoder.GetChars(buffer, 0, num, chars, 0));
                for (int i = 0; i < received.Length;)
                {
                    if (received.Substring(i, 1) != "\r")
                    {
                        if (i > 1024)
                        {
                            break;
                        }
                        if (received.Substring(i, 1) != "\n") sb.Append(received.Substring(i, 1));//"\r\n"被分在两次读取时跳过"\n"
                        i++;
                    }
                    else
                    {
                        // The two-character minimum keeps the header Substring(0, 2) below from
                        // throwing.
                        if (sb.Length > 128 || sb.Length < 2)
                        {
                            sb.Clear();//丢弃过长或不足两个字符的一行, 接着读下一行
                            i += 2;
                            continue;
                        }
                        string line = sb.ToString();
                        sb.Clear();

                        if (line.Substring(0, 2) == "Hi")//截取到Hi信息
                        {
                            // Example: "Hi a b" adds "ab" to Mess.
                            string chatText = line.Substring(2).Replace(" ", "");
                            Debug.Log("截取到Hi信息");
                            // When Mess has been emptied, a fixed first entry is added before the
                            // text.
                            lock (Mess)
                            if (Mess.Count < 1)
                            {
                                Mess.Add("连接成功XyKs");
                            }
                            lock (Mess) Mess.Add(chatText);

                        }
                        else
                        {
                            if (line.Substring(0, 2) == "PS")
                            {
                                try
                                {
                                    // Layout: PS, a 13-character key (the same width as the user
                                    // name field in the login line), one skipped character, then
                                    // the state from index 16. A line shorter than 16 characters
                                    // throws and is dropped by the empty catch.
                                    lock (PlayerData)
                                    if (PlayerData.ContainsKey(line.Substring(2, 13)))
                                    {
                                        PlayerData[line.Substring(2, 13)] = line.Substring(16);
                                    }
                                    else
                                    {
                                        PlayerData.Add(line.Substring(2, 13), line.Substring(16));
                                    }
                                }
                                catch
                                {

                                }
                            }
                            else if (line.Substring(0, 2) == "TF")
                            {
                                try
                                {
                                    // A non-numeric value leaves the setting unchanged and is only
                                    // logged.
                                    DataSet.MaxSendMessageICount = int.Parse(line.Substring(2));
                                }
                                catch
                                {
                                    Debug.Log("发送频率设置失败");
                                }
                            }
                            else if (line.Substring(0, 2) == "MS")
                            {
                                try
                                {
                                    lock (MessageBox) MessageBox.Add(line.Substring(2));//传入系统伤害信息
                                }
                                catch
                                {

                                }
                            }
                            else if (line.Substring(0, 2) == "EN")
                            {
                                Players.EndPlayer.Add(line.Substring(2));
                            }


                        }
                        // Steps over the CR and the LF that normally follows it.
                        i++;
                        i++;

                    }
                }
            }
            catch (ThreadAbortException)
            {
                //GameNetWorkAbort: 主动离开, 不算掉线
            }
            catch
            {

                // Any other error ends the receiver. It stops the sender and leaves the
                // lost-connection report to Update.
                sendThread.Abort();
                netLose = true;
                break;
            }
        }

    }

    /// <summary>
    /// Sends a string at once on the calling thread, without appending CRLF.
    /// </summary>
    public void ClientSendMsg(string sendMsg)
    {

        //将输入的内容字符串转换为机器可以识别的字节数组
        byte[] bs = Encoding.UTF8.GetBytes(sendMsg);
        //调用客户端套接字发送字节数组
        tcpClient.Send(bs);
    }
    /// <summary>
    /// Sender loop: it polls without waiting, takes the item at index 1, removes it, then sends it
    /// with CRLF. The item is removed before the send, so a failed send is not retried.
    /// </summary>
    private void ClientSendMsg()
    {

        for (; ; )
        {

            if (MyMessage.Count > 1)
            {

                string indata;
                lock (MyMessage) indata = MyMessage[1].ToString();
                
                
                try
                {

                    lock (MyMessage) myMessage.RemoveRange(1, 1);

                }
                catch
                {

                }
               
               



                try
                {
                  
                    byte[] bs = Encoding.UTF8.GetBytes(indata + "\r\n");
                    tcpClient.Send(bs);


                }
                catch
                {

                }
            }


        }
    }

    void GameToStartScene()
    {
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("StartScene");
    }

    /// <summary>
    /// Shows the loss in TextMessage1 and MessageBox and calls Data.GameNetLose on the GameObject
    /// object. If any of these objects is missing, the remaining steps are skipped and nothing is
    /// logged.
    /// </summary>
    static void GameNetLose()
    {
        try
        {
            GameObject.Find("TextMessage1").GetComponent<TextMessage>().MessageUpdate("掉出连接");
            lock (MessageBox) MessageBox.Add("您已掉出连接!");
            GameObject.Find("GameObject").GetComponent<Data>().GameNetLose();
        }
        catch
        {

        }
    }
}
