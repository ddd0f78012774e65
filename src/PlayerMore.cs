/*
 * Mirrors a remote player from the text messages PlayerA builds. Each FixedUpdate it plays a clip
 * chosen from the decoded state values and shifts the container a fixed step for I. It then looks
 * up this player's latest message in GameNetWork.PlayerData, keyed by the first 13 characters of
 * the container's name, parses it and places the container at the decoded position. Update posts a
 * death message while Li is 0, and a periodic check destroys the container and drops its
 * dictionary entry when the stored message object has not changed. Every state field is static, so
 * all instances share one set of values.
 */
using System;
using TMPro;
using UnityEngine;

/**
* 该类为第二人物行为，主要用于联机模式
* 
*/
public class PlayerMore : MonoBehaviour
{
    private static string message;        // 收到的玩家消息

    /// <summary>
    /// Previous message object, compared by reference in the staleness check.
    /// </summary>
    private static string oldMessage;

    private static int count;

    /// <summary>
    /// Steps since the last staleness check; it cycles from 0 to 3000.
    /// </summary>
    private static int countOld;

    public GameObject PlayerContainer;

    public GameObject PName;

    public GameObject PLife;

    private Animator animator;

    private static int i = 0;

    private static int mI = 0;

    private static int ju = 0;

    private static int rO = 0;

    private static int li = 0;

    /// <summary>
    /// Last decoded position; a field that fails to parse leaves its previous value.
    /// </summary>
    public static float X;

    public static float Y;

    public static float Z;

    /// <summary>
    /// Last decoded value of the field that ends at E.
    /// </summary>
    public static int A = 0;

    /// <summary>
    /// Each Move call shifts the container by MoveSpeed / 50 = 0.02 units.
    /// </summary>
    private static float MoveSpeed = 1f;

    //消息
    public static string Message
    {
        get { return message; }
        set { message = value; }
    }

    //第一段站立状态
    public static int I
    {
        get { return i; }
        set { i = value; }
    }

    //攻击状态
    public static int MI
    {
        get { return mI; }
        set { mI = value; }
    }

    //攻击状态
    public int MI1
    {
        // Instance accessor to the same static value as MI.
        get { return mI; }
        set { mI = value; }
    }

    //跳跃状态
    public static int Ju
    {
        get { return ju; }
        set { ju = value; }
    }

    //站立方向
    public static int RO
    {
        get { return rO; }
        set { rO = value; }
    }

    //生命状态
    public static int Li
    {
        get { return li; }
        set
        {
            // Out-of-range life is replaced, not clamped: both 10000 and -1 become 100.
            if (value > 9999 || value < 0)
            {
                value = 100;
            }
            li = value;
        }
    }

    //聊天信号
    public int A1
    {
        // Instance accessor to the same static value as A.
        get { return A; }
        set { A = value; }
    }


    // Start is called before the first frame update
    void Start()
    {
        animator = this.GetComponent<Animator>();
        // A non-null seed keeps the first staleness check from matching a null message when no
        // dictionary entry exists yet.
        oldMessage = "X123";
        I = 0;
        MI = 0;
        Ju = 0;
        // The nickname set next is the container name's first 13 characters with spaces removed;
        // the lookup uses the same 13 characters as its key, and Substring throws if the name is
        // shorter.
        RO = 0;
        //昵称显示部分
        PName.GetComponent<TMP_Text>().text = PlayerContainer.name.Substring(0, 13).
                                                                    Replace(" ", "");
    }

    //移动
    private void Move()
    {
        if (RO == 0)
        {
            LeftMove();
        }
        else
        {
            RightMove();
        }
    }
    private bool LeftMove()
    {
        PlayerContainer.transform.Translate(Vector3.left * (MoveSpeed/50), Space.World);                  
        return true;
    }
    private bool RightMove()
    {
        PlayerContainer.transform.Translate(Vector3.right * (MoveSpeed/50), Space.World);
        return true;
    }

    //死亡判定
    void Update()
    {
        //生命判定，引发动画状态切换
        if (Li == 0)
        {
            // li starts at 0, so this message is posted every frame until a parsed life is
            // nonzero; an object named TextMessage1 must exist in the scene.
            GameObject.Find("TextMessage1").GetComponent<TextMessage>().
                MessageUpdate("玩家:" + PName.GetComponent<TMP_Text>().text +
                               "已死亡");
        }
    }

    //逻辑
    void FixedUpdate()
    {
        /************ 以下 动画状态切换规则 *************/
        if (RO == 0 && this.transform.rotation.y > 0.5)
        {
            // As in PlayerA, rotation.y is the quaternion component, not degrees.
            this.transform.Rotate(0, -180, 0);
        }
        if (RO == 1 && this.transform.rotation.y < -0.5)
        {
            this.transform.Rotate(0, 180, 0);
        }

        Vector3 rayOrigin = new Vector3(this.transform.position.x,
                                      this.transform.position.y + 0.2f,
                                      this.transform.position.z);

        // Clip choice matches PlayerA, plus case 3 for the slow run the sender reports when its
        // stamina is low.
        switch (I)
        {
            case 0:                     //站立                      
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("起跳");
                }
                else
                if (Ju == 2 && MI == 0)
                {
                    animator.Play("下落");
                }//滑行掉落
                else
                if (MI == 0)
                {
                    RaycastHit hit;//射线对象
                    if (Physics.Raycast(rayOrigin, Vector3.down,
                                        out hit, 0.5f))
                    {
                        animator.Play("站立");
                    }
                    else
                    {
                        animator.Play("下落");
                    }
                }
                break;



            case 1:                     //行走   移动状态下的动画播放                       
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("跑跳");
                }
                else
                if (Ju == 2 && MI == 0)
                {
                    //射线原点、射线方向、射线标志、射线距离
                    RaycastHit hit;     //射线对象
                    if (Physics.Raycast(rayOrigin, 
                                        Vector3.down,
                                        out hit,
                                        0.5f))
                    {
                        animator.Play("跑跳下落");
                    }
                    else
                    {
                        animator.Play("跑跳中");
                    }
                }
                else
                if (MI == 0)
                {
                    animator.Play("走路");
                }
                break;

            case 2:                     //行走   移动状态下的动画播放                       
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("跑跳");
                }
                else
                if (Ju == 2 && MI == 0)
                {
                    RaycastHit hit;
                    if (Physics.Raycast(rayOrigin,
                                        Vector3.down,
                                        out hit,
                                        0.5f))
                    {
                        animator.Play("跑跳下落");
                    }
                    else
                    {
                        animator.Play("跑跳中");
                    }
                }
                else
                if (MI == 0)
                {
                    animator.Play("跑步");
                }
                break;

            case 3:                     //行走   移动状态下的动画播放                       
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("跑跳");
                }
                else
                if (Ju == 2 && MI == 0)
                {
                    RaycastHit hit;

                    if (Physics.Raycast(rayOrigin,
                                        Vector3.down,
                                        out hit,
                                        0.5f))
                    {
                        animator.Play("跑跳下落");
                    }
                    else
                    {
                        animator.Play("跑跳中");
                    }
                }
                else
                if (MI == 0)
                {
                    animator.Play("慢跑");
                }
                break;
        }
        if (MI == 3)//攻击状态    状态补丁循环
        {
            if (I == 1 || I == 2)
            {
                animator.Play("突刺");//突刺
            }
            else
            if (I == 9)
            {
                animator.Play("攻击");//攻击
            }
            else
            if (I == 8)
            {
                animator.Play("攻击二段");//攻击二段
            }
            else
            if (I == 7)
            {
                animator.Play("攻击三段");//攻击三段
            }


        }
        if (MI == 4)//弹状态
        {
            animator.Play("普通攻击");//普通攻击
        }
        /************ 以上 动画状态切换规则 *************/


        //人物位移置
        switch (I)                      //按不同状态进行移动
        {
            // Shift per call by I: 0.02 units for 1, 0.06 for 2, 0.04 for 3, left when RO is 0.
            // When a message is found below, the container is placed at the decoded position and
            // this shift is replaced.
            case 0:
                break;
            case 1:
                Move();
                break;
            case 2:
                Move();
                Move();
                Move();
                break;
            case 3:
                Move();
                Move();
                break;
        }

        if (count == 0)                          //数值更新
        {
            count = 0;
            //玩家数据更新                           
            String received = null;//     收到的消息
            // Any exception from the lookup, including Substring on a short name, is swallowed,
            // leaving received null and Message unchanged.
            try             // 玩家消息更新 【"PlayerData.TryGetValue" 非实物化问题抛出的异常；但这种方法有效】
            {
                lock (GameNetWork.PlayerData)
                GameNetWork.PlayerData.TryGetValue(PlayerContainer.name.Substring
                                                    (0,
                                                     13), 
                                                    out received);          //从 PlayerData 中获取指定 Item 名称的值
                Message = received;//     控制对象使用时避免null错误，且赋值到本地                                                 
            }
            catch
            {
            }
            //空消息规避
            if (received != null)
            {                         
                // Each marker closes the field before it: X takes the 4 characters before it as
                // life, Y the state digits, K the x value, S y, A z and E the last value, then the
                // loop stops. The S of the leading PS also matches, but its text P does not parse
                // and only moves fieldStart. PS0150X2001Y250K50S-125A0007E yields Li 150, I 2, MI
                // 0, Ju 0, RO 1, X 2.5, Y 0.5, Z -1.25 and A 7.
                int fieldStart = 0;
                for(int pos = 0; pos< received.Length; pos++)
                {
                    if (received.Substring(pos,1) == "X")
                    {
                        int liValue;
                        // pos >= 4 keeps Substring inside the string when X appears early.
                        if (pos >= 4 &&
                            int.TryParse(received.Substring
                                         (pos - 4, 
                                          4), out liValue))
                        {
                            Li = liValue;
                        }
                        //用增加值进行移位操作
                        fieldStart = pos + 1;
                    }
                    else
                    if (received.Substring(pos, 1) == "Y")
                    {
                        string states = received.Substring(fieldStart, pos - fieldStart);
                        int iValue, mIValue, juValue, rOValue;
                        // All four digits must parse; otherwise I, MI, Ju and RO all keep their
                        // previous values.
                        if (states.Length >= 4 &&
                            Int32.TryParse(states.Substring(0, 1), out iValue) &&
                            Int32.TryParse(states.Substring(1, 1), out mIValue) &&
                            Int32.TryParse(states.Substring(2, 1), out juValue) &&
                            Int32.TryParse(states.Substring(3, 1), out rOValue))
                        {
                            I = iValue;
                            MI = mIValue;
                            Ju = juValue;
                            RO = rOValue;
                        }
                        fieldStart = pos + 1;
                    }
                    else
                    if (received.Substring(pos, 1) == "K")
                    {
                        float xValue;
                        if (float.TryParse(received.Substring(fieldStart, pos - fieldStart), out xValue))
                        {
                            // Dividing by 100 undoes the sender's scaling of the position.
                            X = xValue / 100;
                        }
                        fieldStart = pos + 1;
                    }
                    else
                    if (received.Substring(pos,1) == "S")
                    {
                        float yValue;
                        if (float.TryParse(received.Substring(fieldStart, pos - fieldStart), out yValue))
                        {
                            Y = yValue / 100;
                        }
                        fieldStart = pos + 1;
                    }
                    else
                    if (received.Substring(pos,1) == "A")
                    {
                        float zValue;
                        if (float.TryParse(received.Substring(fieldStart, 
                                                                pos - fieldStart), out zValue))
                        {
                            Z = zValue / 100;
                        }
                        fieldStart = pos + 1;
                    }
                    else
                    if (received.Substring(pos,1) == "E")
                    {
                        int aValue;
                        if (int.TryParse(received.Substring(fieldStart,
                                                              pos - fieldStart), out aValue))
                        {
                            A = aValue;
                        }
                        fieldStart = pos + 1;
                        break;
                    }
                }
                //玩家位置发送
                PlayerContainer.gameObject.transform.position = new Vector3(X, Y, Z);
            }
        }       
        else
        {
            count = 1;
            if (count > 1 || count < 0)
            {
                count = 0;
            }
        }

        //当订阅数据后一段时间若订阅没有变更，则摧毁该玩家
        if (countOld == 0)//起始检测
        {
            // The check runs on every 3001st call: at 0 it checks, from 1 to 2999 it counts up,
            // and at 3000 it resets. Null on both sides, as when there is no dictionary entry,
            // also counts as unchanged.
            countOld++;
            if (object.ReferenceEquals(oldMessage, message))//对比没有变化: 每条收到的消息都是新的字符串, 内容相同也算新消息
            {
                //如果存在数据则在数据管理中摧毁该玩家
                lock (GameNetWork.PlayerData)
                if (GameNetWork.PlayerData.ContainsKey(PlayerContainer.name.Substring
                                                      (0, 13)))
                {
                    GameNetWork.PlayerData.Remove(PlayerContainer.name.Substring
                                                 (0, 13));
                }
                // Destroy takes effect at the end of the frame, so the rest of this call still
                // runs.
                Destroy(PlayerContainer);
            }
            // Stored at every check, so the next check 3001 calls later compares against this
            // message object.
            oldMessage = message;//赋值给检测
        }
        else if (countOld == 3000 || countOld > 3000)
        {
            countOld = 0;
        }
        else
        {
            countOld++;
        }
    }//其他位置调用，所有人必须更新

}
