/*
 * Drives a spear goblin that walks toward a player in range, jumps at obstacles, stops to attack
 * when within 2 units, and grants rewards on death. FixedUpdate runs the AI for NetState "y", "Y"
 * and "L", targeting PlayerXandY.X and Y in single play or the nearest of four players on the
 * host. After that, "L" writes a record to GameLocalNet.MonsterLocal, and "l" reads it, sets
 * facing and plays the matching animation. The record also carries count, so contact damage in
 * OnCollisionStay follows the host's phase on both sides. Hits go through UnderAttack or the
 * UnderAttackNet methods and end in MLifeV.
 */
using System.Collections.Generic;
using UnityEngine;


public class MGoblinSpear : MonoBehaviour
{
    /// <summary>
    /// Start overwrites these values from the object's name.
    /// </summary>
    int mLife = 10;
    int MAttack = 1;
    public int MLife
    {
        get { return mLife; }
        set { mLife = value; }
    }
    /// <summary>
    /// Shared by the close-range attack cycle and the far-range rest phase, so a value left by one
    /// carries into the other.
    /// </summary>
    private int phaseTicks = 0;
    /// <summary>
    /// Counts ticks spent with a player in range. Outside 2 units its value picks the phase: 1 to
    /// 10 turn to walking, 11 to 150 walk, above 150 rest. It keeps counting inside 2 units as
    /// well.
    /// </summary>
    private int count = 0;
    public GameObject M1;
    private float PX;
    private float PY;
    private float MX;
    private float MY;
    /// <summary>
    /// Set only from the record on the "l" side.
    /// </summary>
    private float MZ;
    Animator animator = null;
    private int knockback = 0;
    /// <summary>
    /// Starts at 0, so every knockback lasts 100 ticks.
    /// </summary>
    private int knockbackTicks = 0;
    void Start()
    {
        

        animator =this.GetComponent<Animator>();

        // For example, a suffix "Gob" gives 20 life and 4 attack, and unknown suffixes give 20
        // life and 10 attack. Names shorter than three characters make Substring throw.
        switch (this.name.Substring(3))
        {
            case ("Sli"):
                MLife = 10;
                MAttack = 3;
                break;
            case ("Gob"):
                MLife = 20;
                MAttack = 4;
                break;
            case ("2"):
                MLife = 100;
                MAttack = 1;
                break;
            default:
                MAttack = 10;
                MLife = 20;
                break;

        }
    }
    void FixedUpdate()
    {
        // The host runs the same AI as single play, and only the source of the target differs.
        if (DataSet.NetState == "y" || DataSet.NetState == "Y" || DataSet.NetState=="L")
        {
            if (DataSet.NetState == "L")
            {
                // Runs before MX is refreshed below, so distances are measured from the previous
                // tick's position.
                PlayersXYZ();
            }
            else
            {
                PX = PlayerXandY.X;
                PY = PlayerXandY.Y;
            }
            MX = this.transform.position.x;
            MY = this.transform.position.y;
            // The range box reaches 8 units each way on X but only 5 on Y.
            if (PY < MY + 5 && PY > MY - 5 && PX < MX + 8 && PX > MX - 8)
            {
                count++;
                // LRL records which way the goblin faces so the client can match it.
                if(PX<MX)
                {
                    LRL = "L";
                    // rotation.y is the quaternion's y component, not an angle in degrees. It is
                    // compared with ±0.5 before each 180-degree turn about Y.
                    if (this.transform.rotation.y > 0.5)
                    {
                        this.transform.Rotate(0, -180, 0);
                    }
                }
                else if(PX>MX)
                {
                    LRL = "R";
                    if (this.transform.rotation.y < -0.5)
                    {
                        this.transform.Rotate(0, 180, 0);
                    }
                }
                // Within 2 units it creeps at 0.5 units/s and runs a cycle of phaseTicks: 0 to 79
                // attack, 80 to 99 transition, 100 to 149 stand, then phaseTicks restarts at 0.
                if ( PX<MX+2 && PX>MX-2)
                {
                    if(PX<MX)
                    {
                        // Inside 2 units the goblin keeps closing in slowly while attacking, with
                        // the step scaled by Time.deltaTime.
                        this.transform.Translate(Vector3.left * Time.deltaTime * 0.5f, Space.World);
                    }
                    if(PX>MX)
                    {
                        this.transform.Translate(Vector3.right * Time.deltaTime * 0.5f, Space.World);
                    }
                    // If count passes 60 early in the attack cycle (phaseTicks below 50), both
                    // counters restart.
                    if (count>60 && phaseTicks<50)
                    {
                        count = 0;
                        phaseTicks = 0;
                    }
                    if(phaseTicks<80)
                    {
                        phaseTicks++;
                        LAni = "G";
                        animator.Play("攻击");
                    }
                    else if(phaseTicks<100)
                    {
                        phaseTicks++;
                        LAni = "H";
                        animator.Play("站立转换");
                    }
                    else if(phaseTicks<150)
                    {
                        phaseTicks++;
                        LAni = "Z";
                        animator.Play("站立");
                    }
                    else
                    {
                        // At 150 this tick only resets phaseTicks and plays no animation.
                        phaseTicks = 0;
                    }
                    
                }
                else if (count > 150)
                {

                    // Above count 150 it rests. The >= checks let a phaseTicks value already high
                    // from the attack cycle end the rest at once: for example, 120 becomes 121 on
                    // the first grounded tick, and both counters reset.
                    if (Physics.Raycast(transform.position, Vector3.down, 0.1f))
                    {
                        phaseTicks++;
                        LAni = "H";
                        animator.Play("转换站立");
                        if (phaseTicks >= 50)
                        {
                            count = 0;
                            phaseTicks = 0;
                        }
                    }
                    else
                    {
                        LAni = "Z";
                        animator.Play("站立");
                        phaseTicks++;
                        if (phaseTicks >= 30)
                        {
                            count = 0;
                            phaseTicks = 0;
                        }
                    }
                }
                else if (count > 10)
                {
                    LAni = "C";
                    animator.Play("走路");
                    // The left ray reaches 0.1 units and the right ray 0.6. If either one hits
                    // something, the goblin jumps toward the player instead of walking, and the
                    // force is added on every tick the ray hits.
                    if (Physics.Raycast(transform.position, Vector3.left, 0.1f) || Physics.Raycast(transform.position, Vector3.right, 0.6f))
                    {
                        if (PX < MX)
                        {

                            this.GetComponent<Rigidbody>().AddForce(-60, 490, 0);
                        }
                        if (PX > MX)
                        {
                            this.GetComponent<Rigidbody>().AddForce(60, 490, 0);
                        }
                    }
                    else
                    {
                        // With no obstacle it walks toward the player at 1 unit per second. At
                        // equal X it stays put.
                        if (PX < MX)
                        {
                            this.transform.Translate(Vector3.left * Time.deltaTime * 1f, Space.World);
                        }
                        if (PX > MX)
                        {
                            this.transform.Translate(Vector3.right * Time.deltaTime * 1f, Space.World);
                        }


                    }


                }
                else if (count > 0)
                {
                    // The first 10 ticks only play the turn-to-walk animation.
                    LAni = "V";
                    animator.Play("转换走路");
                }
            }
            // Each tick of a knockback pushes away from the player by 60 on X and 30 up, whether
            // or not the player is still in range.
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
                    this.GetComponent<Rigidbody>().AddForce(-60, 30, 0);
                }
                if (PX < MX)
                {
                    this.GetComponent<Rigidbody>().AddForce(60, 30, 0);
                }
            }
        }

        if(DataSet.NetState=="L")
        {
            // Published after the AI so that the record holds this tick's values.
            LocalDataAdd();
        }
        if(DataSet.NetState=="l")
        {
            // The client runs no AI and adds no forces. Position, facing and animation all come
            // from the host's record.
            LocalDataAnalysis();
            if(LRL=="L")
            {
                if (this.transform.rotation.y > 0.5)
                {
                    this.transform.Rotate(0, -180, 0);
                }
            }
            else if(LRL=="R")
            {
                if (this.transform.rotation.y < -0.5)
                {
                    this.transform.Rotate(0, 180, 0);
                }
            }
            // Codes not listed here leave the current animation playing.
            switch (LAni)
            {
                case ("G"):
                    animator.Play("攻击");
                    break;
                case ("H"):
                    animator.Play("站立转换");
                    break;
                case ("Z"):
                    animator.Play("站立");
                    break;
                case ("C"):
                    animator.Play("走路");
                    break;
                case ("V"):
                    animator.Play("转换走路");
                    break;

            }
            // Death on the client follows the host's life value in the record.
            MLifeV();
        }
    }

    public void UnderAttack()
    {
        WhenMHit();
        // On the "l" side life is not reduced here. Only the hit display runs, and the record
        // brings the new life.
        if (DataSet.NetState != "l")
        {
            MLife -= GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().PW;
            knockback = 1;
        }
        MLifeV();
    }
    void OnCollisionStay(Collision collision)
    {
        // Damage lands only while count is 21 to 39, inside the walking phase, and on every tick
        // of contact in that window. On the client, count comes from the record.
        if (collision.collider.tag == "Player" && count>20 && count<40)
        {
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(MAttack);
        }
    }
    private void WhenMHit()
    {
        // Clones the scene object named "TextAttackValue" at the goblin's position to show PW, so
        // that object must exist.
        GameObject gAttackValue = GameObject.Find("TextAttackValue");
        Quaternion quLocation = Quaternion.identity;
        GameObject gTextAttackValue = Instantiate(gAttackValue, this.transform.position, quLocation);

        gTextAttackValue.GetComponent<AttackValue>().WhenHit(GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().PW);
        RendererColorChange(1);
    }
    /// <summary>
    /// Case 0 restores the goblin material and case 1 sets the hit material. Any nonzero value
    /// schedules RendererColorReset 0.3 s later to put the goblin material back.
    /// </summary>
    private void RendererColorChange(int i)
    {
        switch (i)
        {
            case (0):
                Material material0 = Resources.Load<Material>("Shader/Monster/Goblin");
                M1.GetComponent<Renderer>().material = material0;
                break;

            case (1):
                Debug.Log("???Color???");
                Material material1 = Resources.Load<Material>("Shader/Hit/WhenHit");
                M1.GetComponent<Renderer>().material = material1;
                break;
        }

        if (i != 0)
        {
            Invoke("RendererColorReset", 0.3f);
        }

    }
    /// <summary>
    /// Invoked by name, so the string passed to Invoke must match this method's name.
    /// </summary>
    private void RendererColorReset()
    {
        RendererColorChange(0);
    }

    /// <summary>
    /// Rewards and record removal run once life reaches zero or below. The record is removed while
    /// holding the lock, before Destroy.
    /// </summary>
    void MLifeV()
    {
        if (MLife == 0 || MLife < 0)
        {
            // Sets this goblin's life back to 10 before the object is destroyed.
            MLife = 10;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().Water += 1;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().B48 += 1;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().Experience += 1;
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().Get(5, 1);
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().Get(48, 1);
            YourEvil.EvilPoints += 2;
            if (DataSet.NetState == "l" || DataSet.NetState == "L")
            {
                lock (GameLocalNet.MonsterLocal) GameLocalNet.MonsterLocal.Remove(this.gameObject.name);
            }
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Fields are closed by letters, as LocalDataAnalysis expects. The part before Y holds count
    /// followed by two one-letter codes, so its length varies.
    /// </summary>
    private void LocalDataAdd()
    {
        // Example: life 20, count 5, codes G and L, position (1.2, 0, 0) and attack 10 give
        // "20X5GLY1.2K0S0A10E".
        string strLocal = MLife + "X" + count + LAni + LRL + "Y" + System.Math.Round(MX,2) + "K" +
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
    private void LocalDataAnalysis()
    {
        // The host must already have written a record under this name.
        string localString = GameLocalNet.MonsterLocal[this.gameObject.name];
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
                    string countAndCodes = localString.Substring(index, i - index);
                    // count has no fixed width, so the last two characters are the codes and
                    // everything before them is count. For example, "5GL" gives count 5, LAni G
                    // and LRL L.
                    count= int.Parse(countAndCodes.Substring(0, countAndCodes.Length - 2));
                    LAni = countAndCodes.Substring(countAndCodes.Length - 2, 1);
                    LRL = countAndCodes.Substring(countAndCodes.Length - 1, 1);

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
            // Places the object directly from the parsed values.
            this.gameObject.transform.position = new Vector3(MX, MY, MZ);
        }
    }






    /// <summary>
    /// Defaults before the first record: standing, facing right.
    /// </summary>
    string lAni = "Z";
    string lRL = "R";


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
   

    /// <summary>
    /// Chooses the player whose X is nearest MX, ignoring Y. Strict comparisons give ties to the
    /// later player, and slots that PlayerXandY sets to 0 compete too.
    /// </summary>
    private void PlayersXYZ()
    {
        if (System.Math.Abs(MX - PlayerXandY.XP1) < System.Math.Abs(MX - PlayerXandY.XP2))
        {
            if (System.Math.Abs(MX - PlayerXandY.XP1) < System.Math.Abs(MX - PlayerXandY.XP3))
            {
                if (System.Math.Abs(MX - PlayerXandY.XP1) < System.Math.Abs(MX - PlayerXandY.XP4))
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
    /// Handles a network hit from player 1, reading damage from P1's LocalNetPlayers.A1. Unlike
    /// UnderAttack, life drops in every mode. The next three methods differ only in which player
    /// object they read.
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
