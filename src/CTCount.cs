/*
 * Runs a timed action bar. While the inherited CTag is nonzero, each physics step advances CTCount
 * and fills a scrollbar, and once the count passes Data.CTMaxCount the action chosen by CTag is
 * applied once. Depending on the tag, the action adds to an item counter and calls Get, raises
 * Data.Li_Static, opens the process panels, saves map blocks and ends the game, or advances the
 * codes in Data.E1–E4. When the action is done the tagged object is untagged and CTag goes back to
 * zero, which hides the bar on the next step.
 */
using UnityEngine;
using UnityEngine.UI;

public class CTCount : TextMessage
{
    /// <summary>
    /// Panels switched by ProcessSystemOpen: the main one is hidden, while the bag and process ones
    /// are shown.
    /// </summary>
    public GameObject PMain, PBag, PProcess;
    /// <summary>
    /// The progress bar object. It is shown only while CTag is nonzero, and its Scrollbar size
    /// shows how far the count has got.
    /// </summary>
    public GameObject gameObject1;
    // Start is called before the first frame update
    void Start()
    {
        // At Unity's default fixed timestep of 0.02 s, a threshold of 100 makes an action take
        // about two seconds.
        Data.CTMaxCount = 100;
        // Case 9 below saves block "A" as "T" before GameOver, so a later start that reads it back
        // shows the cube again.
        if (Data.MapBlock_Read("A"))
        {
            GameObject.Find("EmptyCubeCubeCube").GetComponent<CubeCubeCube>().ShowCube();
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (CTag != 0)
        {
            gameObject1.SetActive(true);
            // The test is strictly greater, so the action fires on the 101st step when the maximum
            // is 100.
            CTCount++;
            if (CTCount > Data.CTMaxCount)
            {
                // The count is reset before the switch, so the next tagged action starts from an
                // empty bar.
                CTCount = 0;
                switch (CTag)
                {
                    case 1:
                        // Tag 1 changes the player state instead of granting anything, and it is
                        // the only tag that skips the untagging below.
                        PlayerStateI = 2;
                        break;
                    case 2:
                        Data.Li_Static += 10;
                        break;
                    case 3:
                        Data.Li_Static += 5;
                        break;
                    case 4:
                        // Each pickup case raises the named counter and calls Get with the same
                        // amount, so both must be changed together.
                        Wood += 1;
                        Get(2, 1);
                        break;
                    case 5:
                        Coconut += 1;
                        Get(1, 1);
                        break;
                    case 6:
                        Cactus += 1;
                        Get(4, 1);
                        break;
                    case 7:
                        ProcessSystemOpen();
                        break;
                    case 8:
                        B28 += 1;
                        Get(28, 1);
                        break;
                    case 9:

                        // Shows the cube, marks blocks A to D as "T", and then calls GameOver(0).
                        GameObject.Find("EmptyCubeCubeCube").GetComponent<CubeCubeCube>().ShowCube();
                        Data.MapBlock_Save("A", "T");
                        Data.MapBlock_Save("B", "T");
                        Data.MapBlock_Save("C", "T");
                        Data.MapBlock_Save("D", "T");
                        GameOver(0);
                        break;
                    case 10:
                        B47 += 1;
                        Get(47, 1);
                        break;
                    case 11:
                        B104 += 2;
                        Get(104, 2);
                        break;
                    case 12:
                        B63++;
                        Get(63, 1);
                        break;
                    case 13:
                        B61 += 4;
                        B62 += 3;
                        Get(61, 4);
                        Get(62, 3);
                        break;
                    case 14:
                        B47 += 1;
                        Get(47, 1);
                        break;
                    case 15:
                        B36 += 1;
                        Get(36, 1);
                        break;
                    case 16:
                        B30 += 1;
                        Get(30, 1);
                        break;
                    case 17:
                        B31 += 1;
                        Get(31, 1);
                        break;
                    case 18:
                        B32 += 1;
                        Get(32, 1);
                        break;
                    case 19:
                        B33 += 1;
                        Get(33, 1);
                        break;
                    case 20:
                        B34 += 1;
                        Get(34, 1);
                        break;
                    case 21:
                        B35 += 1;
                        Get(35, 1);
                        break;
                    case 22:
                        // Each code is a four-character slot prefix, then "ZY", then a four-digit
                        // counter. If the prefix matches, the counter goes up by one; for example,
                        // "0001ZY0009" becomes "0001ZY0010". Any other value restarts the code at
                        // 0001.
                        if (Data.E1.Substring(0, 4) == "0001")
                        {
                            Data.E1 = "0001ZY" + (int.Parse(Data.E1.Substring(6, 4)) + 1).ToString("D4");
                        }
                        else
                        {
                            Data.E1 = "0001ZY0001";
                        }
                        if (Data.E2 != null && Data.E2.Substring(0, 4) == "0002")
                        {
                            Data.E2 = "0002ZY" + (int.Parse(Data.E2.Substring(6, 4)) + 1).ToString("D4");
                        }
                        else
                        {
                            Data.E2 = "0002ZY0001";
                        }
                        if (Data.E3 != null && Data.E3.Substring(0, 4) == "0003")
                        {
                            Data.E3 = "0003ZY" + (int.Parse(Data.E3.Substring(6, 4)) + 1).ToString("D4");
                        }
                        else
                        {
                            Data.E3 = "0003ZY0001";
                        }
                        if (Data.E4 != null && Data.E4.Substring(0, 4) == "0004")
                        {
                            Data.E4 = "0004ZY" + (int.Parse(Data.E4.Substring(6, 4)) + 1).ToString("D4");
                        }
                        else
                        {
                            Data.E4 = "0004ZY0001";
                        }
                        break;
                }
                // Every tag except 1 clears the tag of Data.CTagGameObject once its action has
                // run.
                if (CTag != 1 && Data.CTagGameObject.tag != "Untagged")
                {
                    Data.CTagGameObject.tag = "Untagged";
                }
                // With CTag at zero, the next step takes the else branch, which resets the count
                // and hides the bar.
                CTag = 0;
            }
        }
        else
        {
            CTCount = 0;
            gameObject1.SetActive(false);
        }
        // Runs every step. For example, 50 of 100 gives a size of 0.5; the 1f factors force float
        // division, where integer division would give 0.
        gameObject1.GetComponent<Scrollbar>().size = CTCount * 1f / (Data.CTMaxCount * 1f);
    }

    /// <summary>
    /// 打开工艺系统
    /// </summary>
    public void ProcessSystemOpen()
    {
        PMain.SetActive(false);
        PBag.SetActive(true);
        PProcess.SetActive(true);
        // Called after the process panel has been activated.
        PProcess.GetComponent<BagProcess>().AwakeThisUp();
    }
}
