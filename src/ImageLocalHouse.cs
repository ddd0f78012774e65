using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the discovered-rooms list.
/// </summary>
public class ImageLocalHouse : MonoBehaviour
{
    public GameObject TName;//房间名称
    public GameObject TIP;//服务端IP地址
    public GameObject TCount;//当前人数
    void Start()
    {
        
    }
    public void DisplayLocalMessage(string Name, string IP, string Count)
    {
        TName.GetComponent<Text>().text = Name;
        TIP.GetComponent<Text>().text = IP;
        TCount.GetComponent<Text>().text = Count;
    }
}
