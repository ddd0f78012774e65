/*
 * Publishes player positions through static properties that monsters read each physics tick. In
 * single play ("y" or "Y") only X and Y are filled, from the object named "Player0". On the host
 * ("L") slot 1 is "Player0" and slots 2 to 4 come from inspector references. On the client ("l")
 * all four come from references, and then the local player's slot, chosen by
 * GameLocalNet.PlayerNumber, is overwritten with "Player0". A slot whose read throws is set to 0.
 */
using UnityEngine;

public class PlayerXandY : MonoBehaviour
{
    /// <summary>
    /// Static fields, so every instance shares one set of values.
    /// </summary>
    private static float x = 0;
    private static float y = 0;
    private static float xP1 = 0;
    private static float yP1 = 0;
    private static float xP2 = 0;
    private static float yP2 = 0;
    private static float xP3 = 0;
    private static float yP3 = 0;
    private static float xP4 = 0;
    private static float yP4 = 0;
    /// <summary>
    /// P1 is read only on the client. On the host, slot 1 uses "Player0" instead.
    /// </summary>
    public GameObject P1;
    public GameObject P2;
    public GameObject P3;
    public GameObject P4;
    public static float X
    {
        get { return x; }
        set { x = value; }
    }
    public static float Y
    {
        get { return y; }
        set { y = value; }
    }
    public static float XP1
    {
        get { return xP1; }
        set { xP1 = value; }
    }
    public static float YP1
    {
        get { return yP1; }
        set { yP1 = value; }
    }
    public static float XP2
    {
        get { return xP2; }
        set { xP2 = value; }
    }
    public static float YP2
    {
        get { return yP2; }
        set { yP2 = value; }
    }
    public static float XP3
    {
        get { return xP3; }
        set { xP3 = value; }
    }
    public static float YP3
    {
        get { return yP3; }
        set { yP3 = value; }
    }
    public static float XP4
    {
        get { return xP4; }
        set { xP4 = value; }
    }
    public static float YP4
    {
        get { return yP4; }
        set { yP4 = value; }
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (DataSet.NetState == "Y" || DataSet.NetState == "y")
        {
            // Single play fills only X and Y, and the four slots keep their last values.
            X = GameObject.Find("Player0").transform.position.x;
            Y = GameObject.Find("Player0").transform.position.y;
        }
        
        if(DataSet.NetState=="L")
        {
            // Each try block turns any failure while reading a slot, such as a missing object,
            // into position (0, 0). Monsters then treat that slot as a player at the origin.
            try
            {
                XP1 = GameObject.Find("Player0").transform.position.x;
                YP1 = GameObject.Find("Player0").transform.position.y;
            }
            catch
            {
                XP1 = 0;
                YP1 = 0;
            }
            try
            {
                XP2 = P2.transform.position.x;
                YP2 = P2.transform.position.y;
            }
            catch
            {
                XP2 = 0;
                YP2 = 0;
            }
            try
            {
                XP3 = P3.transform.position.x;
                YP3 = P3.transform.position.y;
            }
            catch
            {
                XP3 = 0;
                YP3 = 0;
            }
            try
            {
                XP4 = P4.transform.position.x;
                YP4 = P4.transform.position.y;
            }
            catch
            {
                XP4 = 0;
                YP4 = 0;
            }
        }
        else if(DataSet.NetState=="l")
        {
            try
            {
                XP1 = P1.transform.position.x;
                YP1 = P1.transform.position.y;
            }
            catch
            {
                XP1 = 0;
                YP1 = 0;
            }
            try
            {
                XP2 = P2.transform.position.x;
                YP2 = P2.transform.position.y;
            }
            catch
            {
                XP2 = 0;
                YP2 = 0;
            }
            try
            {
                XP3 = P3.transform.position.x;
                YP3 = P3.transform.position.y;
            }
            catch
            {
                XP3 = 0;
                YP3 = 0;
            }
            try
            {
                XP4 = P4.transform.position.x;
                YP4 = P4.transform.position.y;
            }
            catch
            {
                XP4 = 0;
                YP4 = 0;
            }
            // Runs after the four reads so the local player's own position replaces whatever its
            // reference gave. For example, PlayerNumber 2 overwrites XP2 and YP2. Any other number
            // leaves all four slots as read.
            if (GameLocalNet.PlayerNumber==1)
            {
                XP1 = GameObject.Find("Player0").transform.position.x;
                YP1 = GameObject.Find("Player0").transform.position.y;
            }else if(GameLocalNet.PlayerNumber == 2)
            {
                XP2 = GameObject.Find("Player0").transform.position.x;
                YP2 = GameObject.Find("Player0").transform.position.y;
            }
            else if (GameLocalNet.PlayerNumber == 3)
            {
                XP3 = GameObject.Find("Player0").transform.position.x;
                YP3 = GameObject.Find("Player0").transform.position.y;
            }
            else if (GameLocalNet.PlayerNumber == 4)
            {
                XP4 = GameObject.Find("Player0").transform.position.x;
                YP4 = GameObject.Find("Player0").transform.position.y;
            }
        }
    }
}
