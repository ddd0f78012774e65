using UnityEngine;
using UnityEngine.UI;

public class TextPlayer : Data
{
	public GameObject TextPlayer1;

    // Start is called before the first frame update
    void Start()
    {
        return;
    }

    // Update is called once per frame
    void Update()
    {
        // The first panel lists level, PW, speed, Li_Static and life limit, one per line, rebuilt
        // every frame.
        GetComponent<Text>().text = (LV).ToString() + "\n" + (PW).ToString() + "\n" + (Data.MovingSpeed).ToString() + "\n" + (Data.Li_Static).ToString();
        GetComponent<Text>().text += "\n" + (Data.LifeLimit).ToString();

        TextPlayer1.GetComponent<Text>().text =  Data.Armor.ToString() +"\n"+ Data.CriticalHitRate.ToString()+
        "\n" + Data.CriticalDamage.ToString() + "\n" +(EN).ToString() + "\n"+ (Experience).ToString();
    }
}
