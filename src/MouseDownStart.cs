/*
 * Handles main-menu clicks. Each left click, while Set.GameObjectEnable() on Set G returns false,
 * casts a ray from the mouse and acts on the name of the object hit. Hitting Glassy destroys it
 * and starts a fly-in of this object, which moves forward and left while turning until its local x
 * reaches -4, then is placed at (-4, 1, -2). Single Player G sets NetState to y, a value for which
 * neither the TCP client nor the LAN code starts, and loads Main1. The other names open the
 * multiplayer panel, open settings or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MouseDownStart : MonoBehaviour
// 鼠标点击
{
    /// <summary>
    /// glassState becomes 2 when Glassy is hit, and flyInState becomes 2 when the fly-in ends. The
    /// fly-in runs only while they are 2 and 1.
    /// </summary>
    private int glassState = 0;
    private int flyInState = 0;
    public GameObject Zid;


   void Start()
    {
        glassState = 1;
        flyInState = 1;
        enabled = true;
        Zid.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        //检测鼠标按键
        if (Input.GetMouseButtonDown(0) &&  GameObject.Find("Set G").GetComponent<Set>().GameObjectEnable() == false)
        {
            RaycastHit hit;
            //射线
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                if (hit.collider.gameObject.name == "Glassy")
                {
                    //销毁蓝色玻璃
                    Destroy(hit.collider.gameObject);
                    glassState = 2;
                }

                if (hit.collider.gameObject.name == "Single Player G")
                {
                    // Moves this object down 20 units and shows Zid before the scene load starts;
                    // MultiplePlayerSet does the same to the main camera.
                    transform.Translate(0, -20, 0);
                    Zid.gameObject.SetActive(true);
                    DataSet.NetState = "y";
                    GameObject.Find("GameObject").GetComponent<DataSet>().NetSetSave();
                    SceneManager.LoadSceneAsync("Main1");

                }
                if (hit.collider.gameObject.name == "Multiple Player G")
                {
                    GameObject.Find("Multiple Player G").GetComponent<MultiplePlayerSet>().MultiplePlayerSetOpen();
                }
                if (hit.collider.gameObject.name == "Set G")
                {
                    GameObject.Find("Set G").GetComponent<Set>().ButtonSet();

                }
                if (hit.collider.gameObject.name == "Exit G")
                {
                    Application.Quit();
                    Debug.Log("游戏退出");
                }
            }
        }
        // 遮挡物摧毁
        if (glassState == 2 && flyInState == 1)
        {
            if (transform.localPosition.z < -2)
            {
                // Each motion is scaled by Time.deltaTime, so speeds are per second: 8 units
                // forward and 4 units left.
                transform.Translate(Vector3.forward * Time.deltaTime * 8);
            }
            if (transform.localPosition.x > -4)
            {
                transform.Translate(Vector3.left * Time.deltaTime * 4);
                transform.Rotate(Vector3.forward * Time.deltaTime * 2);
                transform.Rotate(Vector3.down * Time.deltaTime * 20);
            }
            else
            {
                transform.position = new Vector3(-4,1,-2);
                transform.rotation.Set(-2,-20,0,0);
                flyInState = 2;
                Debug.Log(flyInState);
            }
        }
    }
}
