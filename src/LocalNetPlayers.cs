/*
 * Mirrors one LAN player on this machine, picking the slot P1–P4 from the container's name. Start
 * removes the mirror when the slot holds this machine's own IP, when the slot is empty, or when
 * the net state is "Y". Each physics step it reads the slot's latest string from
 * GameLocalNet.PlayerLocal and parses life, four state digits and a position from it. It then
 * places the container at that position and chooses an animation from I (body), MI (extra), Ju
 * (jump) and RO (facing). Walking and running states also translate the container sideways earlier
 * in the same step.
 */
using UnityEngine;
using System.Runtime;
using System.Net.Sockets;

public class LocalNetPlayers : MonoBehaviour
{
    /// <summary>
    /// 玩家位置信息X
    /// </summary>
    public float X = 0f;
    /// <summary>
    /// 玩家位置信息Y
    /// </summary>
    public float Y = 0f;
    /// <summary>
    /// 玩家位置信息Z
    /// </summary>
    public float Z = 0f;
    /// <summary>
    /// 玩家状态信息，1/2/3状态，正常
    /// </summary>
    public int A = 0;
    private int Count = 0;
    /// <summary>
    /// An instance field that is never cleared, so if the lookup throws, the previous string is
    /// parsed again.
    /// </summary>
    private string message = null;
    /// <summary>
    /// Static, so one value is shared by every player instance.
    /// </summary>
    private static string receivedMessage;
    /// <summary>
    /// 接收网络信息
    /// </summary>
    public static string Message 
    {
        get { return receivedMessage; }
        set { receivedMessage = value; }
    }
    /// <summary>
    /// 状态记录器，记录玩家身体状态
    /// </summary>
    private int i = 0;
    public int I { get => i; set => i = value; }
    /// <summary>
    /// 状态记录器，记录玩家附加状态
    /// </summary>
    private int mI = 0;
    public int MI { get => mI; set => mI = value; }

    /// <summary>
    /// Reads and writes the same field as MI.
    /// </summary>
    public int MI1 { get => mI; set => mI = value; }

    /// <summary>
    /// 状态记录器，记录玩家行动状态
    /// </summary>
    private int ju = 0;
    public int Ju { get => ju; set => ju = value; }

    /// <summary>
    /// 增加定向
    /// </summary>
    private int rO = 0;
    public int RO { get => rO; set => rO = value; }
    /// <summary>
    /// 生命
    /// </summary>
    private int li;
    /// <summary>
    /// Out-of-range values are stored as 100. For example, -5 or 10000 become 100, while 0 and 9999
    /// are kept as given.
    /// </summary>
    public int Li { get => li; set { if (value > 9999 || value < 0) { value = 100; }; li = value; } }

    /// <summary>
    /// Reads and writes the public field A.
    /// </summary>
    public int A1 { get => A; set => A = value; }

    public GameObject PlayerContainer;//本体
    public GameObject PName;
    public GameObject PLife;
    private Animator animator;
    /// <summary>
    /// Static and shared by all players. Each Move call shifts the container by 1 × 1/50 = 0.02
    /// units.
    /// </summary>
    private static float MoveSpeed = 1f;


    void Start()
    {
        animator = GetComponent<Animator>();
        I = 0;
        MI = 0;
        Ju = 0;
        RO = 0;
        // Unity's Destroy takes effect at the end of the frame, so PlayerContainer.name can still
        // be read after this call.
        CheckPlayerSlot();
        Debug.Log(PlayerContainer.name);
        // A net state of "Y" or "y" removes every mirrored player, whatever its slot.
        if (DataSet.NetState == "Y" || DataSet.NetState == "y")
        {
            DestroyThisP();
            Debug.Log("销毁对象" + DataSet.NetState);
        }
    }
    void CheckPlayerSlot()
    {
        // A slot whose IP equals LocalData.IIP is this machine's own player, and an empty slot has
        // nobody in it; both cases remove the mirror.
        if (PlayerContainer.name == "P1")
        {
            if (LocalData.IIP == LocalData.IPP1 || LocalData.IPP1=="")
            {
                DestroyThisP();
                Debug.Log("销毁对象P1");
            }
        }
        else if (PlayerContainer.name == "P2")
        {
            if (LocalData.IIP == LocalData.IPP2 || LocalData.IPP2 == "")
            {
                DestroyThisP();
                Debug.Log("销毁对象P2");
            }
        }
        else if (PlayerContainer.name == "P3")
        {
            if (LocalData.IIP == LocalData.IPP3 || LocalData.IPP3 == "")
            {
                DestroyThisP();
                Debug.Log("销毁对象P3");
            }
        }
        else if (PlayerContainer.name == "P4")
        {
            if (LocalData.IIP == LocalData.IPP4 || LocalData.IPP4 == "")
            {
                DestroyThisP();
                Debug.Log("销毁对象P4");
            }
        }
    }
    void DestroyThisP()
    {
        // Removes both the container and the object carrying this component.
        Destroy(PlayerContainer);
        Destroy(gameObject);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // transform.rotation.y is a quaternion component, not an angle. It is about 0 when facing
        // forward and about ±1 after a 180° turn about Y, so the ±0.5 tests tell the two facings
        // apart.
        if (RO == 0 && transform.rotation.y > 0.5f) // 右向0 判断 左向180
        {
            transform.Rotate(0, -180, 0);
        }
        if (RO == 1 && transform.rotation.y < -0.5f)
        {
            transform.Rotate(0, 180, 0);
        }
        // Starting the ray 0.2 above the pivot and casting 0.5 down counts ground up to 0.3 below
        // the feet.
        Vector3 rayStart = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

        // These body animations play only when MI is 0; Ju 1 means take-off and Ju 2 means
        // falling.
        switch (I)
        {
            case 0:
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("起跳");
                }
                else if (Ju == 2 && MI == 0)
                {
                    animator.Play("下落");
                }
                else if (MI == 0)
                {
                    // If the player is idle with no ground in reach, the falling clip plays
                    // instead of standing.
                    if (Physics.Raycast(rayStart, Vector3.down, out RaycastHit hit, 0.5f))
                    {
                        animator.Play("站立");
                    }
                    else
                    {
                        animator.Play("下落");
                    }
                }
                break;
            case 1:
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("跑跳");
                }
                else if (Ju == 2 && MI == 0)
                {
                    // While falling, a ground hit plays the landing clip; otherwise the mid-air
                    // clip plays.
                    if (Physics.Raycast(rayStart, Vector3.down, out RaycastHit hit, 0.5f))
                    {
                        animator.Play("跑跳下落");
                    }
                    else
                    {
                        animator.Play("跑跳中");
                    }
                }
                else if (MI == 0)
                {
                    animator.Play("走路");
                }
                break;
            case 2:
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("跑跳");
                }
                else if (Ju == 2 && MI == 0)
                {
                    if (Physics.Raycast(rayStart, Vector3.down, out RaycastHit hit, 0.5f))
                    {
                        animator.Play("跑跳下落");
                    }
                    else
                    {
                        animator.Play("跑跳中");
                    }
                }
                else if (MI == 0)
                {
                    animator.Play("跑步");
                }
                break;
            case 3:
                if (Ju == 1 && MI == 0)
                {
                    animator.Play("跑跳");
                }
                else if (Ju == 2 && MI == 0)
                {
                    if (Physics.Raycast(rayStart, Vector3.down, out RaycastHit hit, 0.5f))
                    {
                        animator.Play("跑跳下落");
                    }
                    else
                    {
                        animator.Play("跑跳中");
                    }
                }
                else if (MI == 0)
                {
                    animator.Play("慢跑");
                }
                break;
            default:
                break;
        }

        // Runs after the first switch, so within the same step these clips replace whatever it
        // played. I 1 or 2 gives the thrust, and I 9, 8 and 7 give the three attack stages.
        if (MI == 3)//冲刺
        {
            if (I == 1 || I == 2)
            {
                animator.Play("突刺");
            }
            else if (I == 9)
            {
                animator.Play("攻击");
            }
            else if (I == 8)
            {
                animator.Play("攻击二段");
            }
            else if (I == 7)
            {
                animator.Play("攻击三段");
            }
        }

        if (MI == 4)//普通攻击
        {
            animator.Play("普通攻击");
        }

        switch (I)
        {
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
            default:
                break;
        }
        try
        {
            // Indexing a key that is not yet present throws KeyNotFoundException. The catch logs
            // it, and the old message stays in use.
            if (PlayerContainer.name == "P1")
            {
                message = GameLocalNet.PlayerLocal["P1"];
            }
            else if (PlayerContainer.name == "P2")
            {
                message = GameLocalNet.PlayerLocal["P2"];
            }
            else if (PlayerContainer.name == "P3")
            {
                message = GameLocalNet.PlayerLocal["P3"];
            }
            else if (PlayerContainer.name == "P4")
            {
                message = GameLocalNet.PlayerLocal["P4"];
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            Debug.Log("当前玩家人数:" + GameLocalNet.PlayerLocal.Count + "如果找不到相应数据则内存被释放");
        }


        // Each field ends at its marker letter: life then X, four state digits then Y, x×100 then
        // K, y×100 then S, z×100 then A, and A then E. For example, "100X1001Y250K-30S0A1E" gives
        // Li 100, I 1, MI 0, Ju 0, RO 1, position (2.5, -0.3, 0) and A 1. Text after E is ignored.
        if (message != null)
        {
            int index = 0;
            for (int i = 0; i < message.Length; i++)
            {
                if (message.Substring(i, 1) == "X")
                {
                    // index marks the start of the current field and moves just past each marker.
                    Li = int.Parse(message.Substring(index, i - index));
                    index = i + 1;
                }
                else if (message.Substring(i, 1) == "Y")
                {
                    string states = message.Substring(index, i - index);
                    I = int.Parse(states.Substring(0, 1));
                    MI = int.Parse(states.Substring(1, 1));
                    Ju = int.Parse(states.Substring(2, 1));
                    RO = int.Parse(states.Substring(3, 1));
                    index = i + 1;
                }
                else if (message.Substring(i, 1) == "K")
                {
                    // Positions arrive in hundredths, so 250 becomes 2.5.
                    X = float.Parse(message.Substring(index, i - index)) / 100f;
                    index = i + 1;

                }
                else if (message.Substring(i, 1) == "S")
                {
                    Y = float.Parse(message.Substring(index, i - index)) / 100;
                    index = i + 1;

                }
                else if (message.Substring(i, 1) == "A")
                {
                    Z = float.Parse(message.Substring(index, i - index)) / 100;
                    index = i + 1;

                }
                else if (message.Substring(i, 1) == "E")
                {
                    A = int.Parse(message.Substring(index, i - index));
                    index = i + 1;
                    break;
                }
            }
            // Whenever a message exists, this overrides the sideways Move made earlier in the same
            // step.
            PlayerContainer.gameObject.transform.position = new Vector3(X, Y, Z);
        }

        Count++;
        // Count wraps back to 0 once it passes 50.
        if (Count > 50)
        {
            Count = 0;
        }
    }

    /// <summary>
    /// 地点判断，向左向右移动
    /// </summary>
    private void Move()
    {
        // RO 0 moves left; any other value moves right.
        if (RO == 0)
        {
            LeftMove();
        }
        else
        {
            RightMove();
        }
    }

    private bool LeftMove()//左移动
    {
        // The second argument, 0, is Space.World. The 1/50 factor matches 50 fixed steps per
        // second.
        PlayerContainer.transform.Translate(Vector3.left * MoveSpeed * (1f / 50f), 0);
        return true;
    }
    private bool RightMove()//右移动
    {
        PlayerContainer.transform.Translate(Vector3.right * MoveSpeed * (1f / 50f), 0);
        return true;
    }
}
