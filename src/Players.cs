/*
 * Keeps the scene's remote player objects in step with the shared GameNetWork.PlayerData table and
 * a queue of departed players. Once every 101 fixed ticks it clones PlayerMore for each listed
 * name that has no matching object and is not the local user. It then handles one queued departure
 * through EndPlayer and EndPlayerOld: it destroys the object, posts a message and drops the name
 * from PlayerData. The object disables itself at start when DataSet.NetState is "y".
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class Players : MonoBehaviour
{
    static int i;
    public GameObject PlayerMore;
    /// <summary>
    /// Index 0 holds a fixed placeholder that is never removed. Queued names start at index 1, so
    /// Count &gt; 1 means work is waiting.
    /// </summary>
    static ArrayList endPlayer = new ArrayList { "Eldanor" };
    public static ArrayList EndPlayer { get => endPlayer; set => endPlayer = value; }

    static ArrayList endPlayerOld = new ArrayList { "Eldanor" };
    public static ArrayList EndPlayerOld { get => endPlayerOld; set => endPlayerOld = value; }

    // Start is called before the first frame update
    void Start()
    {
        i = 0;
        if (DataSet.NetState == "y")
            gameObject.SetActive(false);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // i runs 1 to 101 and is reset at 101, so the body below runs on one tick in every 101.
        i++;
        if (i == 1)
        {
            lock (GameNetWork.PlayerData)
            if (GameNetWork.PlayerData.Count > 0)
            {
                try
                {
                    foreach (string playerName in GameNetWork.PlayerData.Keys)
                    {
                        if (GameObject.Find(playerName + "Player") == null && playerName != DataSet.UserName)
                        {
                            Debug.Log(playerName);
                            GameObject newPlayerMore = Instantiate(PlayerMore, gameObject.transform.position, gameObject.transform.rotation);
                            newPlayerMore.SetActive(true); newPlayerMore.name = playerName + "Player";
                        }
                    }
                }
                catch { }
            }
            if(EndPlayer.Count>1)
            {
                try
                {
                    Destroy(GameObject.Find(EndPlayer[1].ToString() + "Player"));
                    // After the move, EndPlayerOld usually holds this name at index 1, so the
                    // block below announces it and removes it from PlayerData in the same pass.
                    EndPlayerOld.Add(EndPlayer[1].ToString());
                }
                catch
                {
                }
                EndPlayer.RemoveRange(1, 1);
            }
            if (EndPlayerOld.Count > 1)
            {
                string endPlayerName = EndPlayerOld[1].ToString();
                try
                {
                    Destroy(GameObject.Find(EndPlayerOld[1].ToString() + "Player"));
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().MessageUpdate("玩家:" + EndPlayerOld[1].ToString().Replace(" ", "") + "已掉出连接");
                    // This removal is inside the try, so if posting the message throws, the name
                    // stays queued and the block runs again on the next pass.
                    EndPlayerOld.RemoveRange(1, 1);
                }
                catch
                {}
                lock (GameNetWork.PlayerData) GameNetWork.PlayerData.Remove(endPlayerName);
            }
            
        }
        else if (i > 100)
            i = 0;

    }
}
