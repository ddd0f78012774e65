/*
 * Copies the local clock's second, minute, hour and day of month into static fields once a second,
 * so other code can read them directly.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
//游戏时间
public class GameTime:MonoBehaviour
{
    static public int TimeS;
    static public int TimeM;
    static public int TimeH;
    static public int TimeD;
    void Start()
    {
        InvokeRepeating("GetTime", 0, 1);//延迟0秒每秒获取时间
    }
    void FixedUpdate()
    {
        
    }
    void GetTime()
    {
        DateTime date = System.DateTime.Now;
        GameTime.TimeS = date.Second;
        GameTime.TimeM = date.Minute;
        GameTime.TimeH = date.Hour;
        GameTime.TimeD = date.Day;
    }
}
