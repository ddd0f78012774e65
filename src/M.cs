/*
 * Drives a jumping monster that hops toward a player in range, takes damage with a brief hit flash
 * and knockback, and grants rewards when its life runs out. FixedUpdate branches on
 * DataSet.NetState: "y" and "Y" play alone against PlayerXandY.X and Y, "L" runs the same logic
 * against the nearest of four players and then publishes the result, and "l" only reads that
 * published state and replays it. LocalDataAdd and LocalDataAnalysis share one text record per
 * object name in GameLocalNet.MonsterLocal, so both sides must give the monster the same name.
 * Hits arrive through UnderAttack or the UnderAttackNet methods, and each of them ends in MLifeV.
 */
using System.Collections.Generic;
using UnityEngine;


public class M : MonoBehaviour
{
    /// <summary>
    /// Life and contact damage start at these values, and Start overwrites them from the object's
    /// name.
    /// </summary>
    int mLife = 10;
    int MAttack = 1;
    private int knockbackTicks = 1;
    public int MLife
    {
        get { return mLife; }
        set { mLife = value; }
    }
    /// <summary>
    /// Counts grounded ticks during the rest phase after a jump.
    /// </summary>
    private int groundedTicks = 0;
    /// <summary>
    /// Counts ticks spent with a player in range, and its value picks the phase: 1 to 10 crouch, 11
    /// to 60 jump, above 60 rest. It does not reset when the player leaves range, so the phase
    /// resumes where it stopped when the player returns.
    /// </summary>
    private int count = 0;
    /// <summary>
    /// Object whose renderer receives the hit material and the base material.
    /// </summary>
    public GameObject M1;
    /// <summary>
    /// Position of the targeted player, refreshed each tick before it is compared with MX and MY.
    /// </summary>
    private float PX;
    private float PY;
    private float MX;
    private float MY;
    /// <summary>
    /// Set only from the record on the "l" side, then used to place the object.
    /// </summary>
    private float MZ;
    Animator animator = null;
    /// <summary>
    /// Holds 1 while a knockback is running and 0 otherwise, so it acts as a flag, not a strength.
    /// </summary>
    private int knockback = 0;
 
    void Start()
    {
        animator = this.GetComponent<Animator>();

        // Stats are chosen by the name from its fourth character on. For example, a suffix "1"
        // gives 100 life and 5 attack, and any unknown suffix gives 10 life and 2 attack. The name
        // must have at least three characters, or Substring throws.
        switch (this.name.Substring(3))
        {
            case ("Sli"):
                MLife = 10;
                MAttack = 10;
                break;
            case ("1"):
                MLife = 100;
                MAttack = 5;
                break;
            case ("2"):
                MLife = 100;
                MAttack = 1;
                break;
            default:
                MAttack = 2;
                MLife = 10;
                break;

        }
    }
    void FixedUpdate()
    {

        // Lowercase and uppercase "y" both take the single-player path.
        if(DataSet.NetState=="y" || DataSet.NetState == "Y")
        {
            PX = PlayerXandY.X;
            PY = PlayerXandY.Y;
            MX = this.transform.position.x;
            MY = this.transform.position.y;
            // The player counts as in range only when strictly less than 6 units away on both X
            // and Y, which makes a square box rather than a circle.
            if (PY < MY + 6 && PY > MY - 6 && PX < MX + 6 && PX > MX - 6)
            {
                count++;
                if (count > 60)
                {
                    // A 0.1-unit downward ray counts as grounded. Only grounded ticks advance
                    // groundedTicks, and 50 of them restart the cycle at count 0.
                    if (Physics.Raycast(transform.position, Vector3.down, 0.1f))
                    {
                        groundedTicks++;
                        animator.Play("停滞");
                        if (groundedTicks == 50)
                        {
                            count = 0;
                            groundedTicks = 0;
                        }
                    }
                    else
                    {
                        animator.Play("下落");
                    }

                }
                else if (count > 10)
                {
                    // From tick 11 through 60 the jump force is added every tick, not once, so the
                    // push builds up over 50 ticks. When PX equals MX neither force is added.
                    animator.Play("跳起");
                    if (PX > MX)
                    {
                        this.GetComponent<Rigidbody>().AddForce(50, 490, 0);
                    }
                    if (PX < MX)
                    {
                        this.GetComponent<Rigidbody>().AddForce(-50, 490, 0);
                    }
                }
                else if (count > 0)
                {
                    // The first 10 ticks only play the crouch animation and add no force.
                    animator.Play("跳起准备");

                }
            }
           

            // knockback is set to 1 by a hit and pushes the monster away from the target each
            // tick until knockbackTicks reaches 100. knockbackTicks starts at 1, so the first
            // knockback lasts 99 ticks and later ones last 100.
            if(knockback==1)
            {
                knockbackTicks++;
                if(knockbackTicks==100)
                {
                    knockbackTicks = 0;
                    knockback = 0;

                }
                // Pushes against the player's side, away from them, by 60 on X and 30 up. At equal
                // X no push is applied.
                if(PX>MX)
                {
                    this.GetComponent<Rigidbody>().AddForce(-60, 30, 0);
                }
                if (PX < MX)
                {
                    this.GetComponent<Rigidbody>().AddForce(60, 30, 0);
                }
            }
        }

        else
        {
            if (DataSet.NetState == "L")
            {
                // MX must be set before PlayersXYZ runs, because it measures each player's
                // distance from MX.
                MX = this.transform.position.x;
                MY = this.transform.position.y;
                PlayersXYZ();              
                if (PY < MY + 6 && PY > MY - 6 && PX < MX + 6 && PX > MX - 6)
                {
                    count++;
                    if (count > 60)
                    {
                        if (Physics.Raycast(transform.position, Vector3.down, 0.1f))
                        {
                            groundedTicks++;
                            animator.Play("停滞");
                            // The one-letter LAni codes T, F, J and Z stand for the animation
                            // states, so the "l" side can replay them.
                            LAni = "T";
                            if (groundedTicks == 50)
                            {
                                count = 0;
                                groundedTicks = 0;
                            }
                        }
                        else
                        {
                            animator.Play("下落");
                            LAni = "F";
                        }

                    }
                    else if (count > 10)
                    {
                        animator.Play("跳起");
                        LAni = "J";
                        if (PX > MX)
                        {
                            // LRL holds the jump direction the "l" side replays.
                            LRL = "R";
                            this.GetComponent<Rigidbody>().AddForce(50, 490, 0);
                        }
                        if (PX < MX)
                        {
                            LRL = "L";
                            this.GetComponent<Rigidbody>().AddForce(-50, 490, 0);
                        }
                    }
                    else if (count > 0)
                    {
                        LAni = "Z";
                        animator.Play("跳起准备");

                    }
                }


                if (knockback == 1)
                {
                    knockbackTicks++;
                    if (knockbackTicks == 100)
                    {
                        knockbackTicks = 0;
                        knockback = 0;

                    }
                    if (PX > MX)
                    {
                        // LBBC records the direction of the push itself, so "L" means a leftward
                        // push.
                        LBBC = "L";
                        this.GetComponent<Rigidbody>().AddForce(-60, 30, 0);
                    }
                    if (PX < MX)
                    {
                        LBBC = "R";
                        this.GetComponent<Rigidbody>().AddForce(60, 30, 0);
                    }

                }     
                // Publishes the record only after the AI and the knockback have set this tick's
                // life, codes and position.
                LocalDataAdd();
            }
            else if (DataSet.NetState == "l")
            {
                // On this side everything shown comes from the host's record, and no range check
                // or counters run.
                LocalDataAnalysis();
                switch (LAni)
                {
                    case ("T"):
                        animator.Play("停滞");
                        break;
                    case ("F"):
                        animator.Play("下落");
                        break;
                    case ("J"):
                        // While the host keeps sending "J", the jump force is replayed every tick,
                        // matching the host's per-tick push.
                        animator.Play("跳起");
                        if (LRL == "R")
                        {
                            this.GetComponent<Rigidbody>().AddForce(50, 490, 0);
                        }
                        if (LRL == "L")
                        {
                            this.GetComponent<Rigidbody>().AddForce(-50, 490, 0);
                        }
                        break;
                    case ("Z"):
                        animator.Play("跳起准备");
                        break;
                    default:break;
                }
                // LBB carries knockback from the host; "1" replays the knockback in the LBBC direction.
                switch (LBB)
                {
                    // Any other value, including "0" and the initial null, matches no case and
                    // applies no push.
                    case ("1"):
                        
                        if (LBBC == "L")
                        {
                            this.GetComponent<Rigidbody>().AddForce(-60, 30, 0);
                        }
                        if (LBBC == "R")
                        {
                            this.GetComponent<Rigidbody>().AddForce(60, 30, 0);
                        }
                        break;
                }
                // The life parsed from the record decides death here, so a monster on this side
                // dies when the host's value reaches zero.
                MLifeV();
            }
        }


    }
    /// <summary>
    /// Deals MAttack to the player on every physics tick that the contact lasts, not once per
    /// touch.
    /// </summary>
    void OnCollisionStay(Collision collision)
    {
        if(collision.collider.tag=="Player")
        {
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(MAttack);
        }
    }
    /// <summary>
    /// The hit display always runs. On the "l" side life is not reduced here, and the new life
    /// arrives with the host's record.
    /// </summary>
    public void UnderAttack()
    {
        WhenMHit();
        if (DataSet.NetState != "l")
        {
            // PW is read from AttributeReductionOrAdd on the object named "GameObject". For
            // example, 10 life minus PW 10 leaves 0, which MLifeV treats as death.
            MLife -= GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().PW;
            knockback = 1;
        }
        MLifeV();
    }
    void MLifeV()
    {
        // Zero counts as dead as well as any negative life.
        if (MLife == 0 || MLife < 0)
        {
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().B98 += 1;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().ExperienceAdd(1);
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().Get(98, 1);
            YourEvil.EvilPoints += 1;
            if (DataSet.NetState == "l" || DataSet.NetState == "L")
            {
                // Removes this name's record while holding a lock on the shared dictionary, before
                // the object is destroyed.
                lock (GameLocalNet.MonsterLocal) GameLocalNet.MonsterLocal.Remove(this.gameObject.name);
            }
            Destroy(this.gameObject);
        }
    }
    private void WhenMHit()
    {
        // The damage number is made by cloning a scene object named "TextAttackValue" at the
        // monster's position, so that object must exist in the scene.
        GameObject gAttackValue = GameObject.Find("TextAttackValue");
        Quaternion quLocation = Quaternion.identity;
        GameObject gTextAttackValue = Instantiate(gAttackValue,this.transform.position,quLocation);

        // Passes the local PW to AttackValue.WhenHit for display, then starts the hit flash.
        gTextAttackValue.GetComponent<AttackValue>().WhenHit(GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().PW);
        RendererColorChange(1);
    }
    /// <summary>
    /// Case 0 restores the base material and case 1 sets the hit material, both loaded by Resources
    /// path. Any nonzero value schedules RendererColorReset 0.3 s later, which calls back with 0,
    /// so each flash ends on its own.
    /// </summary>
    private void RendererColorChange(int i)
    {
        switch (i)
        {
            case (0):
                Material material0 = Resources.Load<Material>("Shader/Monster/Slime");
                M1.GetComponent<Renderer>().material = material0;
                break;

            case (1):
                Debug.Log("???Color???");
                Material material1 = Resources.Load<Material>("Shader/Hit/WhenHitAlpha");
                M1.GetComponent<Renderer>().material = material1;
                break;
        }

        if (i != 0)
        {
            Invoke("RendererColorReset", 0.3f);
        }

    }
    /// <summary>
    /// Called by name through Invoke, so renaming it means the flash never ends.
    /// </summary>
    private void RendererColorReset()
    {
        RendererColorChange(0);
    }


    /// <summary>
    /// Each M instance keeps its own four codes.
    /// </summary>
    string lAni = "T";
    /// <summary>
    /// Defaults used until the first tick writes or reads a record.
    /// </summary>
    string lRL = "R";
    /// <summary>
    /// Stays null until LocalDataAdd or LocalDataAnalysis sets it.
    /// </summary>
    string lBB = null;
    string lBBC = "R";

    /// <summary>
    /// Builds a record of life, the four one-letter codes, the position rounded to two places and
    /// the attack, with each field closed by a letter. For example, life 10, codes T R 0 R,
    /// position (1.5, -2, 0) and attack 10 give "10XTR0RY1.5K-2S0A10E". The record is added, or
    /// replaced, under this object's name.
    /// </summary>
    private void LocalDataAdd()
    {
        // Copies the knockback flag into LBB so the record carries it.
        LBB = knockback.ToString();
        string strLocal = MLife + "X" + LAni + LRL + LBB + LBBC + "Y" + System.Math.Round(MX, 2) + "K" +
                            System.Math.Round(MY, 2) + "S" + System.Math.Round(this.gameObject.transform.position.z, 2) + "A" + MAttack + "E";
        if (GameLocalNet.MonsterLocal.ContainsKey(this.gameObject.name) == false)
        {
            GameLocalNet.MonsterLocal.Add(this.gameObject.name, strLocal);
        }
        else
        {
            GameLocalNet.MonsterLocal[this.gameObject.name] = strLocal;
        }

    }
    /// <summary>
    /// Reads the record back by scanning for the closing letters, where each letter ends the field
    /// that began after the previous one. The text before X is life, X to Y holds the four codes, Y
    /// to K is the X position, K to S is Y, S to A is Z, and A to E is attack. An empty record
    /// leaves everything unchanged.
    /// </summary>
    private void LocalDataAnalysis()
    {
        string localString=GameLocalNet.MonsterLocal[this.gameObject.name];
        if (localString != "")
            {
            int index = 0;
            for (int i = 0; i < localString.Length; i++)
            {
                if (localString.Substring(i, 1) == "X")
                {
                    MLife = int.Parse(localString.Substring(index, (i - index)));
                    index = i + 1;
                }
                else if (localString.Substring(i, 1) == "Y")
                {
                    // The codes field must hold exactly four single characters, in the order
                    // LocalDataAdd writes them.
                    string codes = localString.Substring(index, i - index);
                    LAni = codes.Substring(0, 1);
                    LRL = codes.Substring(1, 1);
                    LBB = codes.Substring(2, 1);
                    LBBC = codes.Substring(3, 1);

                    index = i + 1;
                }
                else if (localString.Substring(i, 1) == "K")
                {
                    MX = float.Parse(localString.Substring(index, i - index));
                    index = i + 1;
                }
                else if (localString.Substring(i, 1) == "S")
                {
                    MY = float.Parse(localString.Substring(index, i - index));
                    index = i + 1;

                }
                else if (localString.Substring(i, 1) == "A")
                {
                    MZ = float.Parse(localString.Substring(index, i - index));
                    index = i + 1;
                }
                else if (localString.Substring(i, 1) == "E")
                {
                    MAttack = int.Parse(localString.Substring(index, i - index));
                    index = i + 1;
                    // Scanning stops at E, so anything after it is ignored.
                    break;
                }
            }
            // Places the object directly from the parsed values each tick. Any force from a
            // replayed jump or knockback acts on top of this position until the next record
            // arrives.
            this.gameObject.transform.position = new Vector3(MX, MY, MZ);
        }
    }
    public string LAni
    {
        get { return lAni; }
        set { lAni = value; }
    }
    public string LRL
    {
        get { return lRL; }
        set { lRL = value; }
    }
    public string LBB
    {
        get { return lBB; }
        set { lBB = value; }
    }
    public string LBBC
    {
        get { return lBBC; }
        set { lBBC = value; }
    }

    /// <summary>
    /// Picks the player whose X is closest to MX and copies that player's X and Y into PX and PY,
    /// ignoring Y distance. The comparisons are strict, so ties go to the later player: with MX 0,
    /// XP1 2 and XP2 -2, player 2 wins if it also beats players 3 and 4. Slots that PlayerXandY
    /// sets to 0 compete like any other player.
    /// </summary>
    private void PlayersXYZ()
    {
        if (System.Math.Abs(MX - PlayerXandY.XP1) < System.Math.Abs(MX - PlayerXandY.XP2))
        {
            if (System.Math.Abs(MX - PlayerXandY.XP1) < System.Math.Abs(MX - PlayerXandY.XP3))
            {
                if(System.Math.Abs(MX - PlayerXandY.XP1) < System.Math.Abs(MX - PlayerXandY.XP4))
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
            else
            {
                if (System.Math.Abs(MX - PlayerXandY.XP3) < System.Math.Abs(MX - PlayerXandY.XP4))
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
        }
        else
        {
            if (System.Math.Abs(MX - PlayerXandY.XP2) < System.Math.Abs(MX - PlayerXandY.XP3))
            {
                if (System.Math.Abs(MX - PlayerXandY.XP2) < System.Math.Abs(MX - PlayerXandY.XP4))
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
            else
            {
                if (System.Math.Abs(MX - PlayerXandY.XP3) < System.Math.Abs(MX - PlayerXandY.XP4))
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
        }
    }



    /// <summary>
    /// Handles a network hit from player 1, taking damage from P1's LocalNetPlayers.A1. Unlike
    /// UnderAttack, it reduces life in every mode. The other three methods differ only in which
    /// player object they read.
    /// </summary>
    public void UnderAttackNet1()
    {
        WhenMHit();
        MLife -= GameObject.Find("P1").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        MLifeV();
    }
    public void UnderAttackNet2()
    {
        WhenMHit();
        MLife -= GameObject.Find("P2").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        MLifeV();
    }
    public void UnderAttackNet3()
    {
        WhenMHit();
        MLife -= GameObject.Find("P3").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        MLifeV();
    }
    public void UnderAttackNet4()
    {
        WhenMHit();
        MLife -= GameObject.Find("P4").GetComponent<LocalNetPlayers>().A1;
        knockback = 1;
        MLifeV();
    }





}
