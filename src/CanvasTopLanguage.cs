/*
 * At start, fills four Text labels with localized strings for keys M22 to M25. The strings come
 * from the Languages component on the scene object named "GameObject", which must exist when Start
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasTopLanguage : MonoBehaviour
{
	public GameObject T1;
	public GameObject T2;
	public GameObject T3;
	public GameObject T4;

	// Use this for initialization
	void Start () 
	{
		T1.GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M22");
		T2.GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M23");
		T3.GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M24");
		T4.GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M25");
	}
}
