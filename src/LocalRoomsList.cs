/*
 * Rebuilds the LAN room list from messages collected in the static RoomList, whose index 0 is a
 * fixed marker added in Start. On every 52nd fixed step, LocalRoomsUpdata hides all ten rows and
 * parses each entry that starts with SIWR into the shared roomName, ip and playerCount fields.
 * Each parsed room goes into the next free row, then every entry after the marker is dropped. A
 * room stays listed only if its message arrived since the last refresh.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LocalRoomsList : MonoBehaviour
{
    public GameObject LocalHouse1;
    public GameObject LocalHouse2;
    public GameObject LocalHouse3;
    public GameObject LocalHouse4;
    public GameObject LocalHouse5;
    public GameObject LocalHouse6;
    public GameObject LocalHouse7;
    public GameObject LocalHouse8;
    public GameObject LocalHouse9;
    public GameObject LocalHouse10;
    /// <summary>
    /// Fixed steps since the last refresh.
    /// </summary>
    private int Count;

    /// <summary>
    /// Static, so every instance and writer shares one list; a Count above 1 means messages are
    /// waiting behind the marker.
    /// </summary>
    static ArrayList roomList = new ArrayList() { };
    /// <summary>
    /// Filled by ParseRoomMessage and read right after by LocalHouseOpen. A field missing from a
    /// message keeps the previous message's value.
    /// </summary>
    static string roomName = "";
    static string ip = "";
    static string playerCount = "";

    void Start()
    {
        RoomList.Add("XYKS");
    }

    public void LocalRoomsUpdata()
    {
        LocalHouseClose();
        if (RoomList.Count > 1)
        {
            foreach (string message in RoomList)
            {
                if (message.Substring(0, 4) == "SIWR")
                {
                    // Each parsed message takes the next free row; after ten rows, further rooms
                    // are not shown.
                    if (ParseRoomMessage(message)) LocalHouseOpen();
                }
            }
            // Removes everything but the marker at index 0.
            RoomList.RemoveRange(1, RoomList.Count-1);
        }
    }
    bool ParseRoomMessage(string message)//消息转义
    {
        int place = 0;
        for (int i = 0; i < message.Length; i++)
        {
            if (message.Substring(i, 1) == "X")
            {
                roomName = message.Substring(4, i - 4);
                place = i+1;
            }
            else if(message.Substring(i, 1) == "Y")
            {
                ip = message.Substring(place, i - place);
                place = i + 1;
            }
            else if (message.Substring(i, 1) == "K")
            {
                playerCount = message.Substring(place, i - place);
                place = i + 1;
            }
            else if (message.Substring(i, 1) == "S")
            { 
                place = i + 1; 
            }
            else if (message.Substring(i, 1) == "A")
            {
                place = i + 1;
            }
            else if (message.Substring(i, 1) == "E")
            {
                place = i + 1;
                return true;
            }
        }
        return true;
    }
    public static ArrayList RoomList
    {
        get { return roomList; }
        set { roomList = value; }
    }
    void FixedUpdate()
    {
        // Count runs from 0 to 51, so the refresh happens on every 52nd FixedUpdate.
        if (Count > 50)
        {
            Count = 0;
            LocalRoomsUpdata();
        }
        else
        {
            Count++;
        }
    }
    void Update()
    {
        int i = RoomList.Count;
    }
    void LocalHouseClose()
    {
        LocalHouse1.SetActive(false);
        LocalHouse2.SetActive(false);
        LocalHouse3.SetActive(false);
        LocalHouse4.SetActive(false);
        LocalHouse5.SetActive(false);
        LocalHouse6.SetActive(false);
        LocalHouse7.SetActive(false);
        LocalHouse8.SetActive(false);
        LocalHouse9.SetActive(false);
        LocalHouse10.SetActive(false);
    }
     /// <summary>
     /// Fills the first inactive row in order 1 to 10, so LocalHouseClose must run first in each
     /// refresh for rows to be reused.
     /// </summary>
     void LocalHouseOpen()
    {
        if(LocalHouse1.activeInHierarchy==false)
        {
            LocalHouse1.SetActive(true);
            LocalHouse1.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip,playerCount);
        }
        else if (LocalHouse2.activeInHierarchy == false)
        {
            LocalHouse2.SetActive(true);
            LocalHouse2.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse3.activeInHierarchy == false)
        {
            LocalHouse3.SetActive(true);
            LocalHouse3.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse4.activeInHierarchy == false)
        {
            LocalHouse4.SetActive(true);
            LocalHouse4.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse5.activeInHierarchy == false)
        {
            LocalHouse5.SetActive(true);
            LocalHouse5.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse6.activeInHierarchy == false)
        {
            LocalHouse6.SetActive(true);
            LocalHouse6.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse7.activeInHierarchy == false)
        {
            LocalHouse7.SetActive(true);
            LocalHouse7.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse8.activeInHierarchy == false)
        {
            LocalHouse8.SetActive(true);
            LocalHouse8.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse9.activeInHierarchy == false)
        {
            LocalHouse9.SetActive(true);
            LocalHouse9.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
        else if (LocalHouse10.activeInHierarchy == false)
        {
            LocalHouse10.SetActive(true);
            LocalHouse10.GetComponent<ImageLocalHouse>().DisplayLocalMessage(roomName, ip, playerCount);
        }
    }
}
