/*
 * Shows and hides the multiplayer panel PMPSet. The start button selects online mode Y, which
 * GameNetWork.Start connects for, saves it, closes the panel, moves the main camera down 20 units,
 * shows Zid and loads Main1 three seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MultiplePlayerSet : MonoBehaviour
{
    public GameObject PMPSet;
    public GameObject Zid;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void MultiplePlayerSetOpen()
    {
        if (PMPSet.activeInHierarchy == false)
        {
            PMPSet.gameObject.SetActive(true);

        }
    }

    public void ButtonMultiplePlayerBack()
    {
        UDPServer.RoomState = 0;
        if (PMPSet.activeInHierarchy == true)
        {
            PMPSet.gameObject.SetActive(false);
            UDPServer.RoomState = 0;
        }

    }

    public void ButtonMultiplePlayerStart()
    {
        DataSet.NetState = "Y";
        GameObject.Find("GameObject").GetComponent<DataSet>().NetSetSave();
        ButtonMultiplePlayerBack();
        GameObject.Find("Main Camera").transform.Translate(0, -20, 0);
        Zid.gameObject.SetActive(true);
        // Invoke finds StartGame by name, so renaming the method stops the scene load without a
        // compile error.
        Invoke("StartGame", 3);
    }

    public void StartGame()
    {
        SceneManager.LoadSceneAsync("Main1");
    }
}
