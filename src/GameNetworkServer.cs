/*
 * Blocking one-time TCP exchange on port 7788. Server binds the static socket, waits for one
 * client, sends a UTF-8 greeting and returns the text of the first chunk received.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;

public class GameNetworkServer : MonoBehaviour
//网络服务端
{
    static Socket tcpServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    static string Server(string args,byte[] ip)
    {
        //创建终结点EndPoint对象，IP为服务端IP指，端口为7788
        EndPoint point = new IPEndPoint(new IPAddress(new byte[] { 192, 168, 1, 103 }), 7788);
        // The static socket can be bound only once, so a second call to Server throws here.
        tcpServer.Bind(point);
        //listen（）时监听
        tcpServer.Listen(100);
        Socket clientSocket = tcpServer.Accept();

        //聊天
        //先发后收
        string context = "hello 欢迎你";

        #region 发送
        byte[] bs = Encoding.UTF8.GetBytes(context);
        clientSocket.Send(bs);
        #endregion
        #region 接收
        //调用客户端套接字Receive接收消息保存到字节数组
        byte[] bytes = new byte[1024];
        // Receive returns whatever has arrived, up to 1024 bytes, so a longer message comes back
        // cut short. ServerGet reads the same way.
        int count = clientSocket.Receive(bytes);
        return Encoding.UTF8.GetString(bytes, 0, count);
        #endregion

    }

 

    string ServerGet(Socket clientSocket)
    {
        //调用客户端套接字Receive接收消息保存到字节数组
        byte[] bytes = new byte[1024];
        int count = clientSocket.Receive(bytes);
        return Encoding.UTF8.GetString(bytes, 0, count);
    }        

}
