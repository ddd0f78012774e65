/*
 * Starts a LAN game from the room panel. The host path first sends StartGame to all players and
 * stores net state L, while the joining path stores l. Both then hide the panel, move the main
 * camera 20 units down, save MyRoomIP as LocalData.IIP and load scene Main1 after three seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartLocalRoom : MonoBehaviour
{
    public GameObject PanelMP;
    public GameObject Zid;

    public GameObject ButtonStart;

    /// <summary>
    /// The start button is visible only while RoomState is 1.
    /// </summary>
    void Update()
    {
        if (UDPServer.RoomState == 1)
        {
            ButtonStart.SetActive(true);
        }
        else
        {
            ButtonStart.SetActive(false);
        }
    }

    public void ButtonStartLocalNetServer()
    {
        GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().SendAllPlayer("StartGame");

        DataSet.NetState = "L";
        GameObject.Find("GameObject").GetComponent<DataSet>().NetSetSave();

        PanelMP.SetActive(false);

        GameObject.Find("Main Camera").transform.Translate(new Vector3(0, -20, 0));

        LocalData.IIP = UDPServer.MyRoomIP;
        GameObject.Find("GameObject").GetComponent<LocalData>().SaveLocalData();
        Zid.gameObject.SetActive(true);
        // Invoke finds the method by name, so renaming StartLocalScene would stop the scene load.
        Invoke("StartLocalScene", 3f);
    }
    public void ButtonStartLocalNet()
    {
        DataSet.NetState = "l";
        GameObject.Find("GameObject").GetComponent<DataSet>().NetSetSave();

        PanelMP.SetActive(false);

        GameObject.Find("Main Camera").transform.Translate(new Vector3(0, -20, 0));


        LocalData.IIP = UDPServer.MyRoomIP;
        GameObject.Find("GameObject").GetComponent<LocalData>().SaveLocalData();
        Zid.gameObject.SetActive(true);
        Invoke("StartLocalScene", 3f);
    }

    void StartLocalScene()
    {
        SceneManager.LoadScene("Main1");
    }
}
