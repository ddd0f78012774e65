/*
 * One room-list row: DisplayLocalMessage copies a room's name, address and player count into its
 * three labels, and LocalRoomsList calls it after activating the row.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageLocalHouse : MonoBehaviour
{
    public GameObject TName;//房间名称
    public GameObject TIP;//服务端IP地址
    public GameObject TCount;//当前人数
    void Start()
    {
        
    }
    public void DisplayLocalMessage(string roomName, string ip, string playerCount)
    {
        TName.GetComponent<Text>().text = roomName;
        TIP.GetComponent<Text>().text = ip;
        TCount.GetComponent<Text>().text = playerCount;
    }
}
