/*
 * Every frame, writes the bonus of the currently selected weapon into the Text on a1, prefixed
 * with a plus sign; Data.Arms picks which of the inherited values ArmsS1 to ArmsS7 is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArmsDCUpdata : Data
{
    public GameObject a1;
    public GameObject a2;
    public GameObject a3;
    public GameObject a4;
    public GameObject a5;
    // Start is called before the first frame update
    void Start()
    {

       

    }

    // Update is called once per frame
    void Update()
    {
        // Values outside 1 to 7, such as 0, match no case and leave the last text in place. For
        // example, with Data.Arms 3 and ArmsS3 at 8 the label reads "+8".
        switch (Data.Arms)
        {
            case 1:
                a1.GetComponent<Text>().text = "+"+ArmsS1.ToString();
                break;
            case 2:
                a1.GetComponent<Text>().text = "+"+ArmsS2.ToString();
                break;
            case 3:
                a1.GetComponent<Text>().text = "+"+ArmsS3.ToString();
                break;
            case 4:
                a1.GetComponent<Text>().text = "+"+ArmsS4.ToString();
                break;
            case 5:
                a1.GetComponent<Text>().text = "+"+ArmsS5.ToString();
                break;
            case 6:
                a1.GetComponent<Text>().text = "+"+ArmsS6.ToString();
                break;
            case 7:
                a1.GetComponent<Text>().text = "+"+ArmsS7.ToString();
                break;
        }




        

    }
}
