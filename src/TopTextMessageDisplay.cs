using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Area banner that fades a backdrop in, holds it, fades it out while drifting up, then destroys
/// itself.
/// </summary>
public class TopTextMessageDisplay : MonoBehaviour
{
	public GameObject myself;
	public GameObject RawImageD;
	public GameObject TextT;

	/// <summary>
	/// These are static, so every banner instance shares one state, timer and colour; a second
	/// banner restarts the timer for all.
	/// </summary>
	static int state = 0;
	static int time = 0;
	static Color color = new Color(0,0,0,0);

    // Start is called before the first frame update
    void Start()
    {
        time = 0;
    }

    /// <summary>
    /// FixedUpdate runs on the fixed timestep, so the tick counts below are physics steps, not
    /// frames or seconds.
    /// </summary>
    void FixedUpdate()
    {
        time ++;

        switch(state){
        	case 1: 
        		// Fades in by 0.02 per tick for at most 20 ticks, reaching alpha 0.4 at the 20th
        		// tick.
        		if(color.a < 0.4 && time<20)
        		{
        			color.a += 0.02f;
        			RawImageD.GetComponent<RawImage>().color = color;
        		}
        		else if(time<100)
        		{
        			color.a = 0.4f;
        		}
        		else if (color.a > 0)
        		{
        			// Alpha drops by 0.01 per tick until it reaches 0, about tick 140.
        			color.a -= 0.01f;
        			RawImageD.GetComponent<RawImage>().color = color;
        			gameObject.transform.Translate(Vector3.up * Time.deltaTime * 1, Space.World);
        		}
        		else if(time>200)
        		{
        			TextT.SetActive(false);
					Destroy ( RawImageD );
					Destroy ( TextT );
					Destroy ( GameObject.Find (myself.gameObject.name) );
        		}
        		break;
        }

		// A banner not fading (state other than 1) is removed once more than 120 ticks have passed.
		if (time > 120 && state != 1)
		{
			TextT.SetActive(false);
			Destroy ( RawImageD );
			Destroy ( TextT );
			Destroy ( myself );
			Destroy ( GameObject.Find (myself.gameObject.name) );
		}
    }

    /// <summary>
    /// Setting the state to 1 starts the fade sequence, removed after tick 200; other values leave
    /// the banner idle until the 120-tick removal.
    /// </summary>
    public void Display(string text, int newState)
    {
    	TextT.GetComponent<Text>().text = text;
		RawImageD.GetComponent<RawImage>().color = color;
		state = newState;
    }

    /// <summary>
    /// Returns the area name for a world position, or null outside both rectangles; the gap between
    /// y -3 and -1 matches neither.
    /// </summary>
    public string WhatPosition(Vector3 vec)
    {
    	float x = vec.x;
		float y = vec.y;

		if (x > -100 && x<100 && y > -1 && y < 50)
		{
			return "新手村--起源";
		}
		else if (x > -100 && x<100 && y > -55 && y < -3)
		{
			return "炼狱场--SG";
		}

		return null; 
    }
}
