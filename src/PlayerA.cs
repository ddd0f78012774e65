using System;
using UnityEngine;

public class PlayerA : Data
{
    private Animator animator;                                                   //动画器
    public Animator Ani { get { return animator; } set { animator = value; } }        

    public GameObject player0;
    public GameObject playerSkin;

    /************** 动画状态切换规则 ***************/
    void Start()
    {
        // Every Play call needs this Animator on the same object.
        Ani = this.GetComponent<Animator>();
    }

    // Update is called once per frame
    private static int SendMessageICount = 0;
    private int MoveI = 0;
    void Update()
    {
        // rotation.y is the quaternion's y component, not an angle in degrees, so ±0.5 is compared
        // against that component before each half turn.
        if (RO == 0 && this.transform.rotation.y > 0.5)
        {
            this.transform.Rotate(0, -180, 0);
        }
        if (RO == 1 && this.transform.rotation.y < -0.5)
        {
            this.transform.Rotate(0, 180, 0);
        }

        // Rays start 0.2 above the pivot and reach 0.5, so ground up to 0.3 below the pivot counts
        // as standing.
        Vector3 rayOrigin = new Vector3(this.transform.position.x, this.transform.position.y + 0.2f, this.transform.position.z);

        switch (I)
        {
            case 0:
                if (Ju == 1 && MI == 0)//起跳
                {
                    Ani.Play("起跳");
                }
                else
                if (Ju == 2 && MI == 0)//滑行掉落
                {
                    Ani.Play("下落");
                }
                else
                if (MI == 0)
                {
                    RaycastHit hit;
                    if (Physics.Raycast(rayOrigin, Vector3.down , out hit, 0.5f))
                    {
                        Ani.Play("站立");
                    }
                    else
                    {
                        Ani.Play("下落");
                    }

                }
                break;
            case 1:
                if (Ju == 1 && MI == 0)
                {
                    Ani.Play("跑跳");
                }
                else
                if (Ju == 2 && MI == 0)
                {
                    //射线原点、射线方向、射线标志、射线距离
                    RaycastHit hit;     //射线对象
                    if (Physics.Raycast(rayOrigin, Vector3.down, out hit, 0.5f))
                    {
                        Ani.Play("跑跳下落");
                    }
                    else
                    {
                        Ani.Play("跑跳中");
                    }
                }
                else
                if (MI == 0)
                {
                    Ani.Play("走路");
                }
                break;
            case 2:
                if (Ju == 1 && MI == 0)
                {
                    Ani.Play("跑跳");
                }
                else
                if (Ju == 2 && MI == 0)
                {
                    RaycastHit hit;
                    if (Physics.Raycast(rayOrigin, Vector3.down, out hit, 0.5f))
                    {
                        Ani.Play("跑跳下落");
                    }
                    else
                    {
                        Ani.Play("跑跳中");
                    }
                }
                else
                if (MI == 0)
                {
                    //按体力进行动画切换
                    if (Data.PhysicalStrength < 10)
                    {
                        // Below 10 stamina the slow-run clip replaces the run clip; the network
                        // message sends state 3 in the same case.
                        Ani.Play("慢跑");
                    }
                    else
                    {
                        Ani.Play("跑步");
                    }
                }
                break;
        }
        if (MI == 3)                        //攻击状态
        {
            if (I == 1 || I == 2)
            {
                Ani.Play("突刺");//突刺
            }
            else
            if (I == 9)
            {
                Ani.Play("攻击");//攻击
            }
            else
            if (I == 8)
            {
                Ani.Play("攻击二段");//攻击二段
            }
            else
            if (I == 7)
            {
                Ani.Play("攻击三段");//攻击三段
            }

        }
        if (MI == 4)                        //弹
        {
            Ani.Play("普通攻击");//普通攻击
        }
    }//update end   

    //update为图象设置，fixedupdate 为物理设置


    public void WhenPlayerHit(float damage) //damage作为应受的伤害，进入计算
    {
        Quaternion rotation = Quaternion.identity;
        Vector3 PlayerPosition = new Vector3(this.transform.position.x,
                                             this.transform.position.y + 1.5f,
                                             this.transform.position.z);
        // Clones the scene object named TextAttackValue 1.5 units above the player; Find returns
        // null when no active object has that name, and Instantiate then throws.
        GameObject attackText = Instantiate(GameObject.Find("TextAttackValue")
            , PlayerPosition, rotation);
        attackText.GetComponent<AttackValue>().WhenHit(damage);
        GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeLR(1);

        // Switches to the hit material; RendererColorChange schedules the switch back 0.3 s later.
        RendererColorChange(1);
    }
    //颜色替换
    private void RendererColorChange(int i)
    {
        switch (i)
        {
            case 0:
                // Materials load by path from a Resources folder: case 0 is the normal skin, case
                // 1 the hit skin.
                playerSkin.GetComponent<Renderer>().material = (Material)Resources.Load
                    ("Shader/Player/Player", typeof(Material));
                break;
            case 1:
                playerSkin.GetComponent<Renderer>().material = (Material)Resources.Load
                    ("Shader/Hit/WhenHit", typeof(Material));
                break;
        }
        // Invoke finds RendererColorReset by its name string, so renaming that method stops the
        // reset without a compile error.
        if (i != 0)
        {
            //0.3秒后恢复
            Invoke("RendererColorReset", 0.3f);
        }
    }

    //恢复方法
    private void RendererColorReset()
    {
        RendererColorChange(0);
    }
    /************ 以上动画状态切换规则 *************/

    /********************字体发送****************************/

    void FixedUpdate()
    {
        // Online mode sends only when the static counter passes DataSet.MaxSendMessageICount; with
        // a limit of 2, a message goes out every third call.
        if (DataSet.NetState == "Y")
        {
            if (SendMessageICount > DataSet.MaxSendMessageICount)
            {
                SendMessageICount = 0;

                float X1 = player0.transform.position.x;
                float Y1 = player0.transform.position.y;
                float Z1 = player0.transform.position.z;
                //用于发送给数据普的消息
                if (Data.PhysicalStrength < 10)
                {
                    // Low stamina replaces the first state digit with 3, which PlayerMore plays as
                    // a slow run.
                    MoveI = 3;
                }
                else
                {
                    MoveI = I;
                }
                //发送文本
                string message = "PS" + (90000 + Data.Li_Static).ToString().Substring(1) +
                           "X" + MoveI.ToString() + MI.ToString() + Ju.ToString() + RO.ToString() +
                           "Y" + (Math.Round(X1, 2) * 100).ToString() +
                           "K" + (Math.Round(Y1, 2) * 100).ToString() +
                           "S" + (Math.Round(Z1, 2) * 100).ToString() +
                           "A" + (90000 + PW).ToString().Substring(1) +
                           "E";//用于显示的一条消息
                // Format: PS, life as 4 digits, X, four state digits, Y, x*100, K, y*100, S,
                // z*100, A, PW as 4 digits, E. Example: life 150, state digits 2, 0, 0, 1,
                // position (2.5, 0.5, -1.25) and PW 7 give PS0150X2001Y250K50S-125A0007E. Adding
                // 90000 and dropping the first character yields four digits only for values 0 to
                // 9999.
                lock (GameNetWork.MyMessage) GameNetWork.MyMessage.Add(message);
            }
            SendMessageICount++;
        }
        else if (DataSet.NetState == "l" || DataSet.NetState == "L")
        {
            float X1 = player0.transform.position.x;
            float Y1 = player0.transform.position.y;
            float Z1 = player0.transform.position.z;
            //用于发送给数据普的消息
            if (Data.PhysicalStrength < 10)
            {
                MoveI = 3;
            }
            else
            {
                MoveI = I;
            }
            //发送文本
            string message = "PS" + (90000 + Data.Li_Static).ToString().Substring(1) +
                       "X" + MoveI.ToString() + MI.ToString() + Ju.ToString() + RO.ToString() +
                       "Y" + (Math.Round(X1, 2) * 100).ToString() +
                       "K" + (Math.Round(Y1, 2) * 100).ToString() +
                       "S" + (Math.Round(Z1, 2) * 100).ToString() +
                       "A" + (90000 + PW).ToString().Substring(1) +
                       "E";//用于显示的一条消息
            // Local mode builds the same message on every physics step, with no counter and no
            // lock.
            GameLocalNet.MyLocalMessage.Add(message);
        }
    }
}
