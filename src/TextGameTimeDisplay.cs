/*
 * Once per second, while an object named TextGameMonth exists, writes a two-field clock from
 * GameTime into this object's Text and a day label into TextGameMonth.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextGameTimeDisplay : GameTime
{
    // Start is called before the first frame update
    void Start()
    {   
        InvokeRepeating("GameTimeDisplay"//调用的函数（将值更新于游戏世界的时间上）
                       ,0//延迟
                       ,1f//每1秒
                       );
    }

    void GameTimeDisplay()   //时间更新
    {
        if(GameObject.Find("TextGameMonth"))   //如果存在TextGameMonth
        {   
            if (GameTime.TimeH % 2 == 0)  //早晚显示，早是真时间，晚后倒12H
            {
                // Adding 100 and taking characters 1–2 pads with a zero, so 5 becomes "105" and
                // then "05". On an even TimeH the first field shifts by 12 mod 24: TimeM 3 shows
                // "15".
                gameObject.GetComponent<Text>().text = ((100 + ((GameTime.TimeM + 12)%24)).ToString()).Substring(1,2) + ":" + ((100 + GameTime.TimeS).ToString()).Substring(1,2);                
            }
            else
            {
                gameObject.GetComponent<Text>().text = ((100 + (GameTime.TimeM)%24).ToString()).Substring(1,2) + ":" + ((100 + GameTime.TimeS).ToString()).Substring(1,2);               
            }
            
            // Only the last digit of TimeD is shown, so day 23 appears as "3th".
            GameObject.Find("TextGameMonth").GetComponent<Text>().text  =  ((GameTime.TimeD % 10).ToString()) + "th";
        }
    }
}
