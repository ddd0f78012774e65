/*
 * Spawns monsters from a template at this point. Outside state l, it waits while its last copy is
 * alive. It then checks every 1000 physics ticks whether the nearest player is within 8 on x and 5
 * on y, and if so clones the template under the first free indexed name. In state l, it checks
 * every 100 ticks for GameLocalNet.MonsterLocal keys that start with the template's name but have
 * no scene object, and creates them under those names.
 */
using UnityEngine;
using System;
public class GenerateMonsterPoints : MonoBehaviour
{
    /// <summary>
    /// Its name (Slime, GoblinSpear or GrassCarp) selects the naming and matching rules.
    /// </summary>
    public GameObject monster;
    /// <summary>
    /// A destroyed copy compares equal to null in Unity, which lets the countdown resume.
    /// </summary>
    public GameObject monsterClone;
    private int monCount;
    private float PX;
    private float PY;
    private float MX;
    private float MY;
    void Start() {
        monsterClone = null;
        // Starting at 800, the first check outside state l comes 200 ticks after start. In state
        // l, the first tick already exceeds 200 and triggers a check.
        monCount = 800;
        MX = this.transform.position.x;
        MY = this.transform.position.y;
    }


    void FixedUpdate()
    {
        if (DataSet.NetState != "l")
        {
            if (monsterClone == null)
            {
                monCount++;
                // monCount returns to 0 after each check, so later checks are 1000 ticks apart,
                // counted only while no copy is alive.
                if (monCount == 1000 || monCount > 2000)
                {
                    MX = this.transform.position.x;
                    MY = this.transform.position.y;
                    if (DataSet.NetState == "L")
                    {
                        PlayersXYZ();
                    }
                    else
                    {
                        PX = PlayerXandY.X;
                        PY = PlayerXandY.Y;
                    }
                    if ((PY < MY + 5 && PY > MY - 5) && (PX < MX + 8 && PX > MX - 8))
                    {
                        UnityEngine.Debug.Log("怪物生成点归零" + PX + "and" + PY);
                        monsterClone = Instantiate(monster, transform.position, transform.rotation);
                        // Instantiate copies the template's active state, so the copy is activated
                        // explicitly.
                        monsterClone.SetActive(true);
                        monsterClone.name = GetMonsterName();
                        monsterClone.transform.Rotate(0, 90, 0);//怪物生成；名字。
                    }
                    monCount = 0;
                }
            }
        }
        else if (DataSet.NetState == "l")
        {
            monCount++;
            if (monCount == 100 || monCount > 200)
            {
                if (DataSet.NetState == "l")
                {
                    PlayersXYZ();
                }
                else
                {
                    PX = PlayerXandY.X;
                    PY = PlayerXandY.Y;
                }
                    MX = this.transform.position.x;
                MY = this.transform.position.y;
                // Looks for missing shared monsters only while this point has no live copy.
                if (monsterClone == null)
                {
                    MonsterTest();
                }
                monCount = 0;
            }
        }
    }

    /// <summary>
    /// Holds the map's lock while scanning. Every matching key without an active object of that
    /// name spawns a copy in the same pass, and monsterClone keeps only the last one.
    /// </summary>
    private void MonsterTest() {
        lock (GameLocalNet.MonsterLocal)//接收线程也在加入
        foreach (string key in GameLocalNet.MonsterLocal.Keys)
        {
            switch (monster.name) {
                case "Slime":
                    if (key.StartsWith("Slime", StringComparison.Ordinal) && !GameObject.Find(key))
                        MonsterAdd(key);
                    break;
                case "GoblinSpear":
                    if (key.StartsWith("GoblinSpear", StringComparison.Ordinal) && !GameObject.Find(key))
                        MonsterAdd(key);
                    break;
                case "GrassCarp":
                    if (key.StartsWith("GrassCarp", StringComparison.Ordinal) && !GameObject.Find(key))
                        MonsterAdd(key);
                    break;
            }
        }
    }
    private void MonsterAdd(string name) {
        monsterClone = Instantiate(monster, transform.position, transform.rotation);
        monsterClone.SetActive(true);
        monsterClone.name = name;
        monsterClone.transform.Rotate(0, 90, 0);//怪物生成；名字。
    }

    /// <summary>
    /// Returns the first free name from index 0 to 99; with Slime0 and Slime1 present, it gives
    /// Slime2. An unknown template, or all 100 names taken, gives an empty string.
    /// </summary>
    private string GetMonsterName() {
        switch (monster.name) {
            case "Slime":
                for (int i = 0; i < 100; i++)
                {
                    if (!GameObject.Find("Slime"+i))
                    { return "Slime" + i; }
                }
                break;
            case "GoblinSpear":
                for (int i = 0; i < 100; i++)
                {
                    if (!GameObject.Find("GoblinSpear" + i))
                    { return "GoblinSpear" + i;}
                }
                break;
            case "GrassCarp":
                for (int i = 0; i < 100; i++)
                {
                    if (!GameObject.Find("GrassCarp" + i))
                    { return "GrassCarp" + i;}
                }
                break;
        }
        return "";
    }

    /// <summary>
    /// Makes the same nearest-by-x choice as FishSwim, measured from this point's MX.
    /// </summary>
    private void PlayersXYZ()
    {
        if (Math.Abs(MX - PlayerXandY.XP1) < Math.Abs(MX - PlayerXandY.XP2))
        {
            if (Math.Abs(MX - PlayerXandY.XP1) < Math.Abs(MX - PlayerXandY.XP3))
            {
                if (Math.Abs(MX - PlayerXandY.XP1) < Math.Abs(MX - PlayerXandY.XP4))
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
            else if (Math.Abs(MX - PlayerXandY.XP3) < Math.Abs(MX - PlayerXandY.XP4))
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
        else if (Math.Abs(MX - PlayerXandY.XP2) < Math.Abs(MX - PlayerXandY.XP3))
        {
            if (Math.Abs(MX - PlayerXandY.XP2) < Math.Abs(MX - PlayerXandY.XP4))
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
        else if (Math.Abs(MX - PlayerXandY.XP3) < Math.Abs(MX - PlayerXandY.XP4))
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
