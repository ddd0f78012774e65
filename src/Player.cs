/*
 * Turns player input into shared game state and moves the player object. Update polls the keyboard
 * when TouchMod is 1; the public button methods near the end set the same fields from on-screen
 * buttons. Update also starts sprints, casts a forward probe ray that fills CTag and CTMaxCount,
 * handles the PlayerStateI respawn cases and caps Li_Static by YourEvil.EvilPoints. FixedUpdate
 * then consumes the button fields: it moves the transform, applies jump forces, steps the attack
 * counter, regenerates stamina and writes the inherited I, MI, Ju and RO that PlayerA reads to
 * pick animation clips. Every backing field is static, so all Player instances share one set of
 * values.
 */
using UnityEngine;

public class Player : Data
{
    #region 变量
    public GameObject ButtonW;
    public GameObject ScroolBarWCount;
    public GameObject TopTextMessage;
    public GameObject ButtonSpeed;

    private static float move = 1f;

    /// <summary>
    /// Set to 1 by UpButtonDown; Update treats it like holding W when the probe ray hits something.
    /// </summary>
    private static int button0 = 0;
    /// <summary>
    /// Direction input: 0 none, 1 left, 2 right, written by the A/D keys and by the Left/Right
    /// button methods.
    /// </summary>
    private static int button1 = 0;
    /// <summary>
    /// 1 while jump is held; FixedUpdate starts a jump from it only when Ju is 0.
    /// </summary>
    private static int button2 = 0;
    /// <summary>
    /// 1 while sprint is held; Update adds the sprint bonus only when the gauge sits exactly at
    /// rCLast, and the run branches clear it each step.
    /// </summary>
    private static int button3 = 0;
    /// <summary>
    /// 1 while attack is held; FixedUpdate picks a standing or running attack depending on whether
    /// the gauge is above rCLast.
    /// </summary>
    private static int button4 = 0;
    /// <summary>
    /// 1 while the skill key is held; it starts attack code 110 only when AC is 0.
    /// </summary>
    private static int button5 = 0;

    /// <summary>
    /// Starting at 51, above the 25-step force limit, an airborne start applies no jump force; the
    /// ground ray in FixedUpdate sets it to 0.
    /// </summary>
    private static float jumpCount = 51f;

    /// <summary>
    /// Sprint gauge. DataReset puts it at rCLast (300), a sprint adds 2000, running drains it and
    /// FixedUpdate refills it below 300. Example: 300 + 2000 = 2300, minus 100 per running step,
    /// falls below 600 after 18 steps (500) and snaps to 100, then needs 200 steps to climb back to
    /// 300.
    /// </summary>
    private static float runCount = 0f;
    /// <summary>
    /// Gauge thresholds set in DataReset: rCStart is where a drained sprint restarts, rCLast the
    /// full value, rCSubtract the drain per running step.
    /// </summary>
    private static int rCStart = 0;
    private static int rCLast = 0;
    private static int rCSubtract = 0;

    private static float count = 0f;

    /// <summary>
    /// Current attack code (40, 80, 120, 70 or 110, and 0 when idle); FixedUpdate counts AC up to
    /// this value and then clears both.
    /// </summary>
    private static int Attack = 0;
    
    public static float x = 0f;       // 玩家X定位
    public static float y = 0f;       // 玩家Y定位
    public static float z = 0f;       // 玩家Z定位

    /// <summary>
    /// Target position used by the PlayerStateI == 2 case in Update.
    /// </summary>
    private static Vector3 deliveryPoint;

    /// <summary>
    /// These instance properties read and write static fields, so a value set through one Player is
    /// seen by every Player.
    /// </summary>
    public float Move { get { return move; } set { move = value; } }

    public int Button0 { get { return button0; } set { button0 = value; } }

    public int Button1 { get { return button1; } set { button1 = value; } }

    public int Button2 { get { return button2; } set { button2 = value; } }

    public int Button3 { get { return button3; } set { button3 = value; } }

    public int Button4 { get { return button4; } set { button4 = value; } }

    public int Button5 { get { return button5; } set { button5 = value; } }

    public float JumpCount { get { return jumpCount; } set { jumpCount = value; } }

    public float RunCount { get { return runCount; } set { runCount = value; } }

    public Vector3 DeliveryPoint { get { return deliveryPoint; } set { deliveryPoint = value; } }

    private static int touchMod = 0;     // 代表当前输入设备 0为未知，1为PC，2为Andrid
    /// <summary>
    /// Only the value 1 makes Update poll the keyboard; any other value skips every key read.
    /// </summary>
    public static int TouchMod
    {
        get { return touchMod; }
        set { touchMod = value; }
    }
    #endregion







    /*************  第一步--初始化数据  **************/
    void Start()
    {
        // Runs before the first Update, so rCLast is 300 and the gauge is full when Update first
        // compares them.
        DataReset();
    }
    /*************  第一步--初始化数据  **************/












    /**************  数值控制  *****************/
    //绑定标签
    void Update()
    {
        if (TouchMod != 0)
        {
            if (TouchMod == 1)
            {
                // GetKeyDown is true only on the frame Shift goes down, so each press flips Move
                // between 3 and 1 once, however long it is held.
                if (Input.GetKeyDown(KeyCode.LeftShift))//按下左shift键切换高速
                {
                    if (Move != 3f)//当前不是高速时切换为高速
                    {
                        Move = 3f;
                    }
                    else//反之恢复常速
                    {
                        Move = 1f;
                    }
                }
                // A is tested before D, so holding both counts as left.
                if (Input.GetKey(KeyCode.A))//按下向左键
                {
                    Button1 = 1;
                }
                else
                if (Input.GetKey(KeyCode.D))//按下向右键
                {
                    Button1 = 2;
                }
                else
                {
                    Button1 = 0;
                }
                // In keyboard mode each else branch writes 0 every frame, so a value set by a UI
                // button method lasts only until the next Update.
                if (Input.GetKey(KeyCode.L))//按下冲刺键
                {
                    SpeedUpButtonDown();
                }
                else
                {
                    SpeedUpButtonUp();
                }

                //y轴跳跃
                if (Input.GetKey(KeyCode.Space))
                {
                    Button2 = 1;
                }
                else
                {
                    Button2 = 0;
                }
                //攻击
                if (Input.GetKey(KeyCode.J))//按下攻击键
                {
                    Button4 = 1;
                }
                else
                {
                    Button4 = 0;
                }
                //法术
                if (Input.GetKey(KeyCode.K))//按下法术键
                {
                    Button5 = 1;
                }
                else
                {
                    Button5 = 0;
                }
            }
            else if (TouchMod == 2) { } // 以外可接入游戏机设备等
        }
        // A sprint starts only from a full gauge: at exactly 300 with Button3 held it becomes
        // 2300. The gauge only ever changes by whole numbers in this class, so the float equality
        // test is exact.
        if (RunCount == rCLast && Button3 == 1)
        {
            RunCount += 2000f;
        }
        // The sprint button is visible only while the gauge equals rCLast, so it is hidden for the
        // whole sprint and the refill after it.
        if (RunCount == rCLast)
        {
            ButtonSpeed.SetActive(true);
        }
        else
        {
            ButtonSpeed.SetActive(false);
        }

        // Static copies of the local position, refreshed once per frame for other code to read.
        x = this.transform.localPosition.x; //外部调用自身位置
        y = this.transform.localPosition.y; //外部调用自身位置
        z = this.transform.localPosition.z; //外部调用自身位置

        //射线触碰是否指向物体
        //射线长度
        float rayDistance = 2f;
        //射线
        RaycastHit hit;
        //射线方向
        Vector3 rayDirection = Vector3.forward;
        //射线Layer
        int layerMask = 1 << 8;
        // Probes 2 units along world +Z (Vector3.forward, not the model's facing) against layer 8
        // only, since 1 << 8 = 256 selects that single layer.
        if (Physics.Raycast(transform.position, rayDirection, out hit, rayDistance, layerMask))
        {
            //射线命中的物体
            CTagGameObject = hit.collider.gameObject;
            //射线命中的物体标签不为空
            if (CTagGameObject.tag != "Untagged")
            {
                // Any hit object tagged other than Untagged shows the W prompt.
                ButtonW.SetActive(true);
            }
            else
            {
                ButtonW.SetActive(false);
            }
            // Holding W or the Up button sends the hit to TagTo_CTCount every frame; releasing it,
            // or hitting nothing, sets CTag back to 0.
            if (Input.GetKey(KeyCode.W) || Button0 == 1)//有无射线标签
            {
                //射线标签引导
                TagTo_CTCount(hit);
            }
            else
            {
                //重置射线处理
                CTag = 0;
            }
        }
        else
        {
            ButtonW.SetActive(false);
            CTag = 0;
        }






        //冲撞复活
        if (I == 0 && Ju == 0 && MI == 0 && PlayerStateI == 1)
        {
            //设置按钮侦测最大帧率
            CTMaxCount = 300;
            // CTag 1 with CTMaxCount 300 is written every frame for as long as I, Ju and MI are 0
            // and PlayerStateI is 1.
            CTag = 1;
        }
        //检查玩家冲撞状态
        else if (PlayerStateI == 2)
        {
            //玩家定位目标点
            this.transform.position = DeliveryPoint;
            //玩家处于正常状态
            PlayerStateI = 0;
            // The banner is a clone of the TopTextMessage template, activated and given the
            // position WhatPosition reports for where the player reappeared; PlayerStateI was set
            // to 0 just before, so this runs once per request.
            GameObject banner = Instantiate(TopTextMessage, TopTextMessage.transform.position, TopTextMessage.transform.rotation);
            banner.transform.position = TopTextMessage.transform.position;
            banner.SetActive(true);
            banner.GetComponent<TopTextMessageDisplay>().
                              Display(banner.GetComponent<TopTextMessageDisplay>().WhatPosition(transform.position), 1);
        }
        else
        {
            // Any other state, including 1 while I, Ju or MI is not 0, is reset to 0 here, so
            // state 1 takes effect only if it is set again while all three are 0.
            PlayerStateI = 0;
        }

        //按恶意值限制玩家生命
        if (YourEvil.EvilPoints > 255)
        {
            // Above 255 evil points life is capped at 20% of LifeLimit, above 100 at 60%; e.g.
            // LifeLimit 200 with 300 points gives a cap of 40, so a life of 150 becomes 40. The
            // cap only lowers the value and is reapplied every frame.
            if (Li_Static > LifeLimit * 0.2f)
            {
                Li_Static = Mathf.RoundToInt(LifeLimit * 0.2f);
            }
        }
        else if (YourEvil.EvilPoints > 100)
        {
            if (Li_Static > LifeLimit * 0.6f)
            {
                Li_Static = Mathf.RoundToInt(LifeLimit * 0.6f);
            }
        }
    }
    /**************  数值控制  *****************/





    /***************** 以下 FixedUpdate功能性声明 ********************/












    /*****************  第二步--跑步和行走数值控制 *****************/
    void FixedUpdate()
    {
        //行走导出变量赋值     
        if (RunCount < rCLast)
        {
            // Refills by 1 per physics step while below rCLast; this refill never pushes it past
            // rCLast.
            RunCount++;
        }
        // Running needs a direction and a gauge above 300, which only a started sprint gives;
        // otherwise the walk branches below handle the input.
        if (Button1 == 1 && RunCount > rCLast)            //向左跑
        {
            // MI 4, set by the skill branch, blocks all movement here; MI 3, set by the attack
            // branches, blocks only the fast steps.
            if (MI != 4)
            {
                I = 2;
                RO = 0;
                if (MI != 3)
                {
                    //按步伐状态进行移动运算
                    //左移动计算
                    if (Data.PhysicalStrength > 10)
                    {
                        LeftMove(3f);
                        LeftMove(3f);
                        if (Data.PhysicalStrength > 5)
                        {
                            Data.PhysicalStrength -= 10;
                        }
                    }
                }
                // The extra half step is skipped while attack code 70, 40, 80 or 120 is in
                // progress.
                if (Attack != 70 && Attack != 40 &&
                    Attack != 80 && Attack != 120)
                {
                    LeftMove(0.5f);
                }
                // Drains 100 per running step; once below 600 the gauge snaps to rCStart (100),
                // which ends the sprint.
                RunCount-=rCSubtract;
                if (RunCount < rCLast + 300)
                {
                    RunCount = rCStart;
                }
                // Clears the sprint press on every running step; in keyboard mode Update sets it
                // again while L is held.
                Button3 = 0;
            }
        }
        else
        if (Button1 == 2 && RunCount > rCLast)          //向右跑
        {
            // Mirror of the left run, with RO set to 1 and rightward steps.
            if (MI != 4)
            {
                I = 2;
                RO = 1;
                if (MI != 3)
                {
                    if (Data.PhysicalStrength > 10)
                    {
                        RightMove(3f);
                        RightMove(3f);
                        if (Data.PhysicalStrength > 5)
                        {
                            Data.PhysicalStrength -= 10;
                        }
                    }
                }
                if (Attack != 70 && Attack != 40 &&
                    Attack != 80 && Attack != 120)
                {
                    RightMove(0.5f);
                }
                RunCount-=rCSubtract;
                if (RunCount < rCLast + 300)
                {
                    RunCount = rCStart;
                }
                Button3 = 0;
            }
        }
        else
        if (Button1 == 1)               //向左走
        {
            if (MI != 4)
            {
                if (Move == 1f)
                {
                    I = 1;
                }
                else
                {
                    I = 2;
                }
                RO = 0;
                // While MI is 3 normal steps stop, and only the running-attack code 70 still moves
                // the player, by half a step.
                if (MI != 3) 
                {
                    //按步伐状态进行移动运算
                    //左移动计算
                    LeftMove(1f);

                }
                else if(Attack == 70)//攻击时
                {
                    LeftMove(0.5f);
                }
            }
        }
        else
        if (Button1 == 2)              //向右走
        {
            if (MI != 4)
            {
                if (Move == 1f)
                {
                    I = 1;
                }
                else
                {
                    I = 2;
                }
                RO = 1;
                if (MI != 3) {
                    RightMove(1f);
                }
                else if (Attack == 70)//攻击时
                {
                    RightMove(0.5f);
                }
            }
        }
        else
        {
            I = 0;
        }
        /*****************  第二步--跑步和行走数值控制 *****************/




        /*****************  第三步--跳跃数值控制 *****************/
        if (Button2 == 1 && Ju == 0)
        {
            // A jump starts only from Ju 0, which the ground ray restores on landing.
            Ju = 1;//向上跳跃导出变量值
        }
        if (Ju == 1 || Ju == 2)//向上跳
        {
            // Force schedule by step count: steps 0 to 4 push up by 1000, steps 5 to 24 by 1900,
            // each with 100 sideways (negative X when RO is 0, which the leftward branches set).
            // From step 25 on Ju becomes 2 and no force is added.
            if (JumpCount < 5f)//玩家在向上跳跃中
            {
                if (RO == 0)
                {
                    this.GetComponent<Rigidbody>().AddForce(-100f, 1000f, 0.0f);
                }
                else
                {
                    this.GetComponent<Rigidbody>().AddForce(100f, 1000f, 0.0f);
                }
                JumpCount++;
            }
            else if (JumpCount < 25f)//玩家在跳跃后滑行前
            {
                if (RO == 0)
                {
                    this.GetComponent<Rigidbody>().AddForce(-100f, 1900f, 0.0f);
                }
                else
                {
                    this.GetComponent<Rigidbody>().AddForce(100f, 1900f, 0.0f);
                }
                JumpCount++;
            }
            else
            {
                Ju = 2;
            }
        }
        // This ray runs after the force, so while the body is still within 0.5 units of the ground
        // Ju and JumpCount are reset every step; the 25-step count only advances once the player
        // is higher than that.
        if (Physics.Raycast(transform.position, -Vector3.up, 0.5f))//玩家跳跃碰到地面返回值,玩家着陆
        {
            JumpCount = 0f;
            Ju = 0;
        }
        /*****************  第三步--跳跃数值控制 *****************/


        /*****************  第四步--攻击数值控制 *****************/
        if (Button4 == 1 && Button3 != 1 && RunCount <= rCLast)                                       //攻击键被按下且玩家不处于跑步中
        {
            // Standing attack: from idle it starts code 40. Pressing again while AC is 21 to 49
            // switches to 80, and while AC is 71 to 99 to 120, each switch raising the value AC
            // must reach before the reset; codes 70 and 110 are never switched.
            if (AC == 0)
            {
                Attack = 40;  //动画播放中
                if (AC < 10)
                {
                    AC++;
                }
                MI = 3;
            }
            else
            if (AC > 20 && AC < 50 && Attack != 70 && Attack != 110)
            {
                Attack = 80;            //动画播放中
                if (AC > 50 && AC < 60)
                {
                    AC++;
                }
            }
            else
            if (AC > 70 && AC < 100 && Attack != 70 && Attack != 110)
            {
                Attack = 120;            //动画播放中
                if (AC > 100 && AC < 110)
                {
                    AC++;
                }
            }

        }
        else
        if (Button4 == 1 && RunCount > rCLast)       //跑步状态的攻击
        {
            Debug.Log(11);

            // Running attack: starts code 70, and every step with attack held moves (150 - AC) *
            // 0.01, e.g. 1.49 at AC 1 and 0.81 at AC 69, so the dash slows as the count rises.
            if (AC == 0)
            {
                Attack = 70;            //动画播放中
                AC++;
                MI = 3;
            }
            if (RO == 0)
            {
                LeftMove((150 - AC) * 0.01f);
            }
            else
            {
                RightMove((150 - AC) * 0.01f);
            }
        }
        else

        if (Button5 == 1 && AC == 0)                 //法术键按下且攻击计数为0时
        {
            // The skill uses code 110 and MI 4, which blocks every movement branch until AC
            // reaches 110.
            Attack = 110;           //动画播放中
            AC++;
            MI = 4;
        }
        //在AC被赋值后，所涉及到的攻击计算数值控制
        if (AC >= 1)
        {
            // AC climbs by 1 per step, and on the step where it already equals Attack, AC, MI and
            // Attack all return to 0. Example: code 40 leaves AC at 2 on its first step and clears
            // on its 40th step.
            if (AC != Attack)
            {
                AC++;
            }
            else
            {
                AC = 0;
                MI = 0;
                Attack = 0;
            }
            //攻击移动计算
            if (Attack == 70)
            {
                if (AC < 20){
                    if (RO == 0)
                    {
                        LeftMove(1f);
                    }
                    else
                    {
                        RightMove(1f);
                    }
                }
            }
            else
            if (Attack == 40)            //玩家的拳头状态
            {
                if (AC < 5)
                {
                    if (RO == 0)
                    {
                        LeftMove(1f);
                    }
                    else
                    {
                        RightMove(1f);
                    }
                }
                I = 9;
            }
            else
            if (Attack == 80)
            {
                if (AC > 55 && AC < 60)
                {
                    if (RO == 0)
                    {
                        LeftMove(1f);
                    }
                    else
                    {
                        RightMove(1f);
                    }
                }
                I = 8;
            }
            else
            if (Attack == 120)
            {
                if (AC > 100 && AC < 105)
                {
                    if (RO == 0)
                    {
                        LeftMove(1f);
                    }
                    else
                    {
                        RightMove(1f);
                    }
                }
                I = 7;
            }

        }
        //攻击数值控制时播放音效
        if (Attack == 110)//当导出变量为110的时候
        {
            // Sounds play at fixed AC values: 5, 45 and 90 for the skill, 5 for the running
            // attack, and 5, 49 and 97 for any other code.
            if (AC == 5 || AC == 45 || AC == 90)
            {
                this.gameObject.GetComponent<PlayerAudio>().AttackAudio(RO);
            }
        }
        else if (Attack == 70)
        {
            if (AC == 5)
            {
                this.gameObject.GetComponent<PlayerAudio>().AttackAudio(RO);
            }
        }
        else if (AC == 5 || AC == 49 || AC == 97)
        {
            this.gameObject.GetComponent<PlayerAudio>().AttackAudio(RO);
        }
        /*****************  第四步--攻击数值控制 *****************/

        /*****************  第五步--恢复数值控制 *****************/
        //生命恢复
        if (Li_Static > LifeLimit)
        {
            // Life above LifeLimit drains by 1 per step, and stamina regenerates by 1 per step up
            // to MaximumPhysicalStrength.
            Li_Static--;
        }
        if (PhysicalStrength < MaximumPhysicalStrength)
        {
            PhysicalStrength++;
        }
        /*****************  第五步--恢复数值控制 *****************/
    }





    /*****************  第六步--碰撞效果 *****************/
    //射线被标记后分类型，行迹路由
    void TagTo_CTCount(RaycastHit hit)
    {
        //按射线侦测标签设置回调帧率、识别标记
        if (hit.collider.tag == "Hospital")
        {
            // Maps the hit tag to a CTag code and a CTMaxCount value. The first matching tag wins,
            // and an unlisted tag leaves both values as Update last set them.
            CTMaxCount = 100;
            CTag = 2;
        }
        else if (hit.collider.tag == "BLShop")
        {
            CTMaxCount = 50;
            CTag = 3;
        }
        else if (hit.collider.tag == "Tree")
        {
            CTMaxCount = 100;
            CTag = 4;
        }
        else if (hit.collider.tag == "CoconutTree")
        {
            CTMaxCount = 200;
            CTag = 5;
        }
        else if (hit.collider.tag == "Cactus")
        {
            CTMaxCount = 200;
            CTag = 6;
        }
        else if(hit.collider.tag == "Studio")
        {
            CTMaxCount = 50;
            CTag = 7;
        }
        else if (hit.collider.tag == "Grass")
        {
            CTMaxCount = 100;
            CTag = 8;
        }
        else if(hit.collider.tag == "Final")
        {
            CTMaxCount = 1200;
            CTag = 9;
        }
        else if (hit.collider.tag == "MineralS1")
        {
            CTMaxCount = 500;
            CTag = 10;
        }
        else
        if (hit.collider.tag == "Asparagus")
        {
            CTMaxCount = 120;
            CTag = 11;
        }
        else
        if (hit.collider.tag == "BambooShoots")
        {
            CTMaxCount = 100;
            CTag = 12;
        }
        else
        if (hit.collider.tag == "Bamboo")
        {
            CTMaxCount = 200;
            CTag = 13;
        }
        else
        if(hit.collider.tag == "Asparagus")
        {
            CTMaxCount = 500;
            CTag = 14;
        }
        else
        if (hit.collider.tag == "GrassSea")
        {
            CTMaxCount = 150;
            CTag = 15;
        }
        else
        if (hit.collider.tag == "Coral")
        {
            CTMaxCount = 150;
            // Coral takes its code, 16 to 20, from the first three letters of the collider's
            // object name; Substring(0, 3) throws for names shorter than three characters, and any
            // other prefix keeps 16.
            CTag = 16;
            //检查变相元素名称并设置最大回调帧率、识别标记
            if (hit.collider.name.Substring(0, 3) == "Red")
            {
                CTag = 16;
            }
            else
            if (hit.collider.name.Substring(0,3) == "Pin")
            {
                CTag = 17;
            }
            else
            if (hit.collider.name.Substring(0,3) == "Blu")
            {
                CTag = 18;
            }
            else
            if (hit.collider.name.Substring(0,3) == "Yel")
            {
                CTag = 19;
            }
            else
            if (hit.collider.name.Substring(0,3) == "Gra")
            {
                CTag = 20;
            }
        }
        else
        if (hit.collider.tag == "Kelp")
        {
            CTMaxCount = 130;
            CTag = 21;
        }
        else
        if (hit.collider.tag == "Chest")
        {
            CTMaxCount = 200;
            CTag = 22;
        }
    }
    /*****************  第六步--碰撞效果  *****************/













    /************** 以下 初始化数据 ************/
    //数据重置
    private void DataReset()
    {
        I = 0;
        MI = 0;
        count = 0f;
        JumpCount = 51f;
        RunCount = 0f;
        PlayerStateI = 0;
        //冲刺数据重置
        rCStart = 100;
        rCLast = 300;
        rCSubtract = 100;
        // Writes the same field as the RunCount = 0 above and replaces it, so the gauge starts
        // full and the sprint button shows from the first frame.
        runCount = rCLast;    
    }
    /************** 以上 初始化数据  **************/










    /************** 以下 UI控制 **************/
    //向上
    public void UpButtonDown() { Button0 = 1; }
    public void UpButtonUp() { Button0 = 0; }
    //向左
    public void LeftButtonDown() { Button1 = 1; }
    /// <summary>
    /// Left and right share Button1, so releasing either button clears the direction even while the
    /// other is still pressed.
    /// </summary>
    public void LeftButtonUp() { Button1 = 0; }
    //向右
    public void RightButtonDown() { Button1 = 2; }
    public void RightButtonUp() { Button1 = 0; }
    //跳
    public void JumpButtonDown() { Button2 = 1; }
    public void JumpButtonUp() { Button2 = 0; }
    //冲刺
    public void SpeedUpButtonDown() { Button3 = 1; }
    public void SpeedUpButtonUp() { Button3 = 0; }
    //加速
    public void SpeedUpUpButtonDown() { Move = 3f; }
    /// <summary>
    /// Unlike the sprint pair above, this pair switches the speed multiplier directly: 3 while held
    /// and 1 on release.
    /// </summary>
    public void SpeedUpUpButtonUp() { Move = 1f; }
    //攻击
    public void AttackButtonDown() { Button4 = 1; }
    public void AttackButtonUp() { Button4 = 0; }
    //法术
    public void AttackSkillButtonDown() { Button5 = 1; }
    public void AttackSkillButtonUp() { Button5 = 0; }
    /************** 以上 UI控制 **************/

    /************** 以下 行走数值控制 **************/
    private bool LeftMove(float pace)
    {
        // Step = deltaTime × Move × pace / SP in world space. The same pace moves faster in sprint mode
        // and slower as SP grows.
        transform.Translate(Vector3.left * Time.deltaTime * Move * (pace / SP), Space.World);        //镜头左移动 
        return true;
    }
    private bool RightMove(float pace)
    {
        transform.Translate(Vector3.right * Time.deltaTime * Move * (pace / SP), Space.World);       //镜头右移动
        return true;
    }
    /************** 以上 行走数值控制 **************/
}
