/*
 * Forwards forge buttons to the BagProcess component on ImageProcess. Closing hides that object,
 * and the generate button passes straight through to ProcessGenerateUp. ProcessUp1 to ProcessUp10
 * each return one slot's item. The component is fetched on every call, so ImageProcess must carry
 * a BagProcess.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageProcessUp : MonoBehaviour
{
    public GameObject ImageProcess;
    // Start is called before the first frame update
    void Start()
    {
    }
    public void ProcessCloseUp()
    {
        ImageProcess.SetActive(false);
    }
    public void ProcessGenerateUp()
    {
        ImageProcess.GetComponent<BagProcess>().ProcessGenerateUp();
    }
    /// <summary>
    /// Maps a slot number to its return method; numbers outside 1 to 10 do nothing. Because
    /// BagProcess keeps its slots in static fields, the result is the same whichever BagProcess
    /// instance is reached.
    /// </summary>
    void ProcessUp(int slot)
    {
        switch (slot)
        {
            case 1:
                ImageProcess.GetComponent<BagProcess>().ImageProcess1Up();
                break;
            case 2:
                ImageProcess.GetComponent<BagProcess>().ImageProcess2Up();
                break;
            case 3:
                ImageProcess.GetComponent<BagProcess>().ImageProcess3Up();
                break;
            case 4:
                ImageProcess.GetComponent<BagProcess>().ImageProcess4Up();
                break;
            case 5:
                ImageProcess.GetComponent<BagProcess>().ImageProcess5Up();
                break;
            case 6:
                ImageProcess.GetComponent<BagProcess>().ImageProcess6Up();
                break;
            case 7:
                ImageProcess.GetComponent<BagProcess>().ImageProcess7Up();
                break;
            case 8:
                ImageProcess.GetComponent<BagProcess>().ImageProcess8Up();
                break;
            case 9:
                ImageProcess.GetComponent<BagProcess>().ImageProcess9Up();
                break;
            case 10:
                ImageProcess.GetComponent<BagProcess>().ImageProcess10Up();
                break;
        }
    }
    public void ProcessUp1()
    {
        ProcessUp(1);
    }
    public void ProcessUp2()
    {
        ProcessUp(2);
    }
    public void ProcessUp3()
    {
        ProcessUp(3);
    }
    public void ProcessUp4()
    {
        ProcessUp(4);
    }
    public void ProcessUp5()
    {
        ProcessUp(5);
    }
    public void ProcessUp6()
    {
        ProcessUp(6);
    }
    public void ProcessUp7()
    {
        ProcessUp(7);
    }
    public void ProcessUp8()
    {
        ProcessUp(8);
    }
    public void ProcessUp9()
    {
        ProcessUp(9);
    }
    public void ProcessUp10()
    {
        ProcessUp(10);
    }
}
