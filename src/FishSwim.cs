/*
 * Drives one fish monster through a repeating physics cycle of a swim phase followed by a short
 * rest phase. In the swim phase, forces push the fish sideways and vertically whenever a one-unit
 * ray along world +z hits layer 4. DataSet.NetState sets its role: states y, Y and L simulate, and
 * L also follows the nearest of four players and writes the fish's state string into
 * GameLocalNet.MonsterLocal. State l only reads that string back and applies position, animation
 * and life. Hits lower FLife, start knockback and flash a hit material, and FLifeV handles death.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class FishSwim : MonoBehaviour
{
    // Use this for initialization
    private int swimCycleTick;
    /// <summary>
    /// Each FishSwim keeps its own copy of these fields.
    /// </summary>
    private int FLife;
    /// <summary>
    /// Contact damage taken off the player on every physics step it stays touching.
    /// </summary>
    private int FAttack;
    /// <summary>
    /// Values 0 and 1 push left, 2 and 3 push right. It is redrawn at tick 1 of each cycle and sent
    /// as one digit.
    /// </summary>
    private int swimDirection;
    /// <summary>
    /// Selects the vertical swim force: 0 gives +30, 1 gives -30 and 2 gives +10 on y.
    /// </summary>
    private int verticalPush;
    /// <summary>
    /// Becomes 1 after a swim tick whose ray hits and 0 in the rest phase. It picks which of the
    /// two Animator states plays.
    /// </summary>
    private int Ani;
    /// <summary>
    /// With 0, a small upward force is added with drag 50 (40 while swimming). With 1, a small
    /// downward force is added with drag 10.
    /// </summary>
    private int Rig;
    /// <summary>
    /// Tracked player: PlayerXandY.X and Y, or in state L the one of four players nearest in x.
    /// </summary>
    private float PX;
    private float PY;
    /// <summary>
    /// Taken from the transform while simulating. In state l, FX, FY and FZ are parsed from the
    /// shared string instead.
    /// </summary>
    private float FX;
    private float FY;
    private float FZ;
    public GameObject ThisFish;
    /// <summary>
    /// Starting knockbackTicks at 1 makes the first pushback last 99 ticks. It then resets to 0, so
    /// later pushbacks last 100.
    /// </summary>
    private int knockbackTicks = 1, knockback = 0;
    private GameObject hitWater;
    /// <summary>
    /// Starts with 100 life and 1 contact damage. The -90 degree turn about y sets the initial
    /// facing.
    /// </summary>
    void Start()
    {
        swimCycleTick = 0;
        FLife = 100;
        FAttack = 1;
        swimDirection = 0;
        this.transform.Rotate(0, -90, 0);

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // States y, Y and L run the simulation. State l skips it and applies the shared string
        // further down.
        if (DataSet.NetState == "y" || DataSet.NetState == "Y" || DataSet.NetState == "L")
        {
            if (DataSet.NetState == "L")
            {
                PlayersXYZ();
            }
            else
            {
                PX = PlayerXandY.X;
                PY = PlayerXandY.Y;
            }
            FX = this.transform.position.x;
            FY = this.transform.position.y;
            // Ticks 1 to 199 are the swim phase and 200 to 209 the rest phase. At 210 the counter
            // returns to 0, so each cycle lasts 210 steps and a new direction is drawn at the next
            // tick 1.
            swimCycleTick++;
            if (swimCycleTick < 200)
            {
                if (swimCycleTick == 1)
                {
                    // v runs from 0 to 100. swimDirection = v % 4 picks left or right, and
                    // verticalPush = v % 3 picks the vertical push. For example, v = 47 gives
                    // swimDirection 3 (right) and verticalPush 2 (push of 10 up).
                    int v = Mathf.RoundToInt(UnityEngine.Random.value * 100);
                    swimDirection = v % 4;
                    verticalPush = v % 3;
                }
                // Each swim tick starts out sinking, and only a ray hit switches it to floating.
                Rig = 1;
                RaycastHit hit;
                // Mask 0b0010000 (16) limits the ray to layer 4.
                if (Physics.Raycast(transform.position, Vector3.forward, out hit, 1, 0b0010000))
                {
                    if (swimDirection == 0)
                    {
                        GetComponent<Rigidbody>().AddForce(-60, 0, 0);
                        // rotation.y is the quaternion's y component, not an angle: 0 means no
                        // turn about y and 1 means a 180 degree turn.
                        if (transform.rotation.y == 0) { transform.Rotate(0, 180, 0); }
                    }
                    else if (swimDirection == 1)
                    {
                        GetComponent<Rigidbody>().AddForce(-60, 0, 0);
                        if (transform.rotation.y == 0) { transform.Rotate(0, 180, 0); }
                    }
                    else if (swimDirection == 2)
                    {
                        GetComponent<Rigidbody>().AddForce(60, 0, 0);
                        if (transform.rotation.y == 1) { transform.Rotate(0, -180, 0); }
                    }
                    else
                    {
                        GetComponent<Rigidbody>().AddForce(60, 0, 0);
                        if (transform.rotation.y == 1) { transform.Rotate(0, -180, 0); }
                    }
                    if (verticalPush == 0)
                    {
                        GetComponent<Rigidbody>().AddForce(0, 30, 0);
                    }
                    else if (verticalPush == 1)
                    {
                        GetComponent<Rigidbody>().AddForce(0, -30, 0);
                    }
                    else
                    {
                        GetComponent<Rigidbody>().AddForce(0, 10, 0);
                    }
                    Ani = 1;
                    Rig = 0;
                }
                // When the player is within 3 on y and 5 on x and the ray hits, the swim forces
                // are applied again, doubling the push. For example, a player at (4, 1) with the
                // fish at (0, 0) qualifies.
                if ((PY < FY + 3 && PY > FY - 3) && (PX < FX + 5 && PX > FX - 5) && (Physics.Raycast(transform.position, Vector3.forward, out hit, 1, 0b0010000)))
                {
                    if (swimDirection == 0)
                    {
                        GetComponent<Rigidbody>().AddForce(-60, 0, 0);
                        if (transform.rotation.y == 0) { transform.Rotate(0, 180, 0); }
                    }
                    else if (swimDirection == 1)
                    {
                        GetComponent<Rigidbody>().AddForce(-60, 0, 0);
                        if (transform.rotation.y == 0) { transform.Rotate(0, 180, 0); }
                    }
                    else if (swimDirection == 2)
                    {
                        GetComponent<Rigidbody>().AddForce(60, 0, 0);
                        if (transform.rotation.y == 1) { transform.Rotate(0, -180, 0); }
                    }
                    else
                    {
                        GetComponent<Rigidbody>().AddForce(60, 0, 0);
                        if (transform.rotation.y == 1) { transform.Rotate(0, -180, 0); }
                    }
                    if (verticalPush == 0)
                    {
                        GetComponent<Rigidbody>().AddForce(0, 30, 0);
                    }
                    else if (verticalPush == 1)
                    {
                        GetComponent<Rigidbody>().AddForce(0, -30, 0);
                    }
                    else
                    {
                        GetComponent<Rigidbody>().AddForce(0, 10, 0);
                    }
                }
            }
            else if (swimCycleTick < 210)
            {
                // Rig changes here only if a half-unit ray to the left hits layer 4; otherwise it
                // keeps its last value.
                Ani = 0;
                RaycastHit hit1;
                if (Physics.Raycast(transform.position, Vector3.left, out hit1, 0.5f, 0b0010000))
                {
                    Rig = 0;
                }
            }
            else
            {
                swimCycleTick = 0;
            }
            if (Ani == 0)
                ThisFish.GetComponent<Animator>().Play("静止");
            else if (Ani == 1)
                ThisFish.GetComponent<Animator>().Play("游");
            if (Rig == 0)//上浮
            {
                GetComponent<Rigidbody>().AddForce(0, 1, 0);//上浮力
                GetComponent<Rigidbody>().drag = 50;
                if (Ani == 1)
                {
                    GetComponent<Rigidbody>().drag = 40;
                }
            }
            else if (Rig == 1)//下坠
            {
                GetComponent<Rigidbody>().AddForce(0, -1, 0);
                GetComponent<Rigidbody>().drag = 10;
            }
            // knockback is set by a hit. For the next ticks, until knockbackTicks reaches 100, the
            // fish is pushed away from the player on x and upward by 30.
            if (knockback == 1)
            {
                knockbackTicks++;
                if (knockbackTicks == 100)//攻击间隔
                { knockbackTicks = 0; knockback = 0; }
                // When PX equals FX, neither branch runs, so that tick adds no knockback force.
                if (PX > FX)
                {
                    GetComponent<Rigidbody>().AddForce(-60, 30, 0);
                }
                if (PX < FX)
                {
                    GetComponent<Rigidbody>().AddForce(60, 30, 0);
                }
            }
        }
        // Runs after the simulation so the string carries this tick's values.
        if (DataSet.NetState == "L")
        {
            LocalDataAdd();
        }
        if (DataSet.NetState == "l")
        {
            // Only parsed values are applied here: facing from swimDirection, the animation, drag
            // 50, then the death check against the received life.
            LocalDataAnalysis();
            if (swimDirection == 0)
            {
                if (transform.rotation.y == 0) { transform.Rotate(0, 180, 0); }
            }
            else if (swimDirection == 1)
            {
                if (transform.rotation.y == 0) { transform.Rotate(0, 180, 0); }
            }
            else if (swimDirection == 2)
            {
                if (transform.rotation.y == 1) { transform.Rotate(0, -180, 0); }
            }
            else
            {
                if (transform.rotation.y == 1) { transform.Rotate(0, -180, 0); }
            }
            if (Ani == 0)
                ThisFish.GetComponent<Animator>().Play("静止");
            else if (Ani == 1)
                ThisFish.GetComponent<Animator>().Play("游");
            GetComponent<Rigidbody>().drag = 50;
            FLifeV();
        }
    }

    /// <summary>
    /// Unity calls this every physics step while contact lasts, so damage repeats per step, not
    /// once per touch.
    /// </summary>
    private void OnCollisionStay(Collision collision)
    {
        if (collision.collider.tag == "Player") {
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(FAttack);
        } 
    }

    /// <summary>
    /// Every state shows the number and flash. Only states other than l subtract PW and start
    /// knockback, and FLifeV still runs for a received life of zero.
    /// </summary>
    public void UnderAttack()
    {
        WhenMHit();
        if (DataSet.NetState != "l")
        { FLife -= GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().PW;
            knockback = 1;
        }
        FLifeV();
    }

    private void WhenMHit()
    {
        Quaternion rotation = Quaternion.identity;
        // Copies the scene object named TextAttackValue at the fish's position. AttackValue makes
        // the copy show -PW and vanish after 0.5 s.
        GameObject myText = Instantiate(GameObject.Find("TextAttackValue"), this.transform.position, rotation);
        myText.GetComponent<AttackValue>().WhenHit(GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().PW);
        RendererColorChange(1);
    }

    /// <summary>
    /// 0 loads the base material and 1 the hit material. Any non-zero value schedules
    /// RendererColorReset 0.3 s later, which calls back with 0, and each hit schedules its own
    /// reset.
    /// </summary>
    private void RendererColorChange(int i)
    {
        switch (i)
        {
            case 0:
                ThisFish.GetComponent<Renderer>().material = Resources.Load("Shader/Monster/GrassCarp", typeof(Material)) as Material;
                break;
            case 1:
                UnityEngine.Debug.Log("???Color???");
                ThisFish.GetComponent<Renderer>().material = Resources.Load("Shader/Hit/WhenHit", typeof(Material)) as Material;
                break;
        }
        if (i != 0)
        {
            Invoke("RendererColorReset", 0.3f);
        }
    }

    private void RendererColorReset()
    {
        RendererColorChange(0);
    }
    private void LocalDataAdd()
    {
        // Format is life X ani rig dir Y x K y S z A attack E. Ani, Rig and swimDirection must
        // each be one digit. For example, 100, 1, 0, 2, (3.456, -1.2, 0), 1 gives
        // "100X102Y3.46K-1.2S0A1E".
        string strLocal = FLife + "X" + Ani + Rig + swimDirection + "Y" + Math.Round(FX, 2) + "K" + Math.Round(FY, 2) + "S" + Math.Round(this.gameObject.transform.position.z,2)+ "A" + FAttack + "E";
        // Entries are keyed by GameObject name, so fish names must be unique, and a later write
        // replaces the earlier string.
        if (!GameLocalNet.MonsterLocal.ContainsKey(this.gameObject.name))
        {
            GameLocalNet.MonsterLocal.Add(this.gameObject.name, strLocal);
        }
        else
            GameLocalNet.MonsterLocal[this.gameObject.name] = strLocal;
    }
    private void LocalDataAnalysis()
    {
        // An empty string leaves every field and the position unchanged.
        string localString = GameLocalNet.MonsterLocal[this.gameObject.name];
        if (localString != "")
        {
            int start = 0;
            // Each marker closes the field begun after the previous one. For
            // "100X102Y3.46K-1.2S0A1E": X at index 3 gives FLife 100, Y at 7 gives Ani 1, Rig 0
            // and swimDirection 2, then FX 3.46, FY -1.2, FZ 0, and E gives FAttack 1 and stops
            // the scan.
            for (int i = 0; i < localString.Length; i++)
            {
                if (localString.Substring(i, 1) == "X")
                {
                    FLife = int.Parse(localString.Substring(start, i-start));
                    start = i + 1;
                }
                else if (localString.Substring(i, 1) == "Y")
                {
                    string codes = localString.Substring(start, i - start);
                    Ani = int.Parse(codes.Substring(0, 1));
                    Rig = int.Parse(codes.Substring(1, 1));
                    swimDirection = int.Parse(codes.Substring(2, 1));
                    start = i + 1;
                }
                else if (localString.Substring(i, 1) == "K")
                {
                    FX = float.Parse(localString.Substring(start,i-start));
                    start = i + 1;
                }
                else if (localString.Substring(i, 1) == "S")
                {
                    FY = float.Parse(localString.Substring(start, i - start));
                    start = i + 1;
                }
                else if (localString.Substring(i, 1) == "A")
                {
                    FZ = float.Parse(localString.Substring(start, i - start));
                    start = i + 1;
                }
                else if (localString.Substring(i, 1) == "E")
                {
                    FAttack = int.Parse(localString.Substring(start, i - start));
                    start = i + 1;
                    break;
                }
            }
            // The received position is written straight into the transform on each tick.
            this.gameObject.transform.position = new Vector3(FX, FY, FZ);
        }
    }

    private void FLifeV() {
        // Grants one B83, one experience, Get(83, 1) and one EvilPoints, removes the shared entry
        // under the lock MonsterTest also takes, then destroys the fish. Destroy takes effect
        // after the current update, and life 10 keeps a smaller hit this frame from passing the
        // check again.
        if (FLife == 0 || FLife < 0)
        {
            FLife = 10;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().B83 += 1;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().ExperienceAdd(1);
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().Get(83, 1);
            YourEvil.EvilPoints++;
            if (DataSet.NetState == "l" || DataSet.NetState == "L")
            {
                lock (GameLocalNet.MonsterLocal) GameLocalNet.MonsterLocal.Remove(this.gameObject.name);
            }
            Destroy(gameObject);
        }
    }

    private void PlayersXYZ()
    {
        // Compares only x distances, with strict comparisons, so ties go to the later player. For
        // FX 0, XP1 3, XP2 -3, XP3 10 and XP4 8: 3 < 3 fails, then 3 < 10 and 3 < 8, so P2 is
        // chosen.
        if (Math.Abs(FX - PlayerXandY.XP1) < Math.Abs(FX - PlayerXandY.XP2))
        {
            if (Math.Abs(FX - PlayerXandY.XP1) < Math.Abs(FX - PlayerXandY.XP3))
            {
                if (Math.Abs(FX - PlayerXandY.XP1) < Math.Abs(FX - PlayerXandY.XP4))
                {
                    PX = PlayerXandY.XP1;
                    PY = PlayerXandY.YP1;
                }
                else
                {
                    PX = PlayerXandY.XP4;
                    PY = PlayerXandY.YP4;
                }
            }
            else if (Math.Abs(FX - PlayerXandY.XP3) < Math.Abs(FX - PlayerXandY.XP4))
            {
                PX = PlayerXandY.XP3;
                PY = PlayerXandY.YP3;
            }
            else
            {
                PX = PlayerXandY.XP4;
                PY = PlayerXandY.YP4;
            }
        }
        else if (Math.Abs(FX - PlayerXandY.XP2) < Math.Abs(FX - PlayerXandY.XP3))
        {
            if (Math.Abs(FX - PlayerXandY.XP2) < Math.Abs(FX - PlayerXandY.XP4))
            {
                PX = PlayerXandY.XP2;
                PY = PlayerXandY.YP2;
            }
            else
            {
                PX = PlayerXandY.XP4;
                PY = PlayerXandY.YP4;
            }
        }
        else if (Math.Abs(FX - PlayerXandY.XP3) < Math.Abs(FX - PlayerXandY.XP4))
        {
            PX = PlayerXandY.XP3;
            PY = PlayerXandY.YP3;
        }
        else
        {
            PX = PlayerXandY.XP4;
            PY = PlayerXandY.YP4;
        }
    }

    /// <summary>
    /// Damage comes from the named player's A1, followed by the death check as in UnderAttack.
    /// </summary>
    public void UnderAttackNet1()
    {
        WhenMHit();
        FLife -= GameObject.Find("P1").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        FLifeV();
    }
    public void UnderAttackNet2()
    {
        WhenMHit();
        FLife -= GameObject.Find("P2").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        FLifeV();
    }
    public void UnderAttackNet3()
    {
        WhenMHit();
        FLife -= GameObject.Find("P3").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        FLifeV();
    }
    public void UnderAttackNet4()
    {
        WhenMHit();
        FLife -= GameObject.Find("P4").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        FLifeV();
    }
}
