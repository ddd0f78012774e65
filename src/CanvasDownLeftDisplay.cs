/*
 * Shows or hides B1 and B2 together, using B1's active state as the current state, and sets an
 * arrow on textD to match. The two handlers differ only in which arrow goes with which state.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasDownLeftDisplay : MonoBehaviour
{
	public GameObject textD;
	public GameObject B1;
	public GameObject B2;

	public void ButtonDownDown()
	{
		if(B1.activeInHierarchy)
		{
			B1.SetActive (false);
			B2.SetActive (false);
			textD.GetComponent<Text>().text = "<";
		}
		else
		{
			B1.SetActive (true);
			B2.SetActive (true);
			textD.GetComponent<Text>().text = ">";				
		}
	}

	public void ButtonRightDown()
	{
		if(B1.activeInHierarchy)
		{
			B1.SetActive (false);
			B2.SetActive (false);
			textD.GetComponent<Text>().text = ">";
		}
		else
		{
			B1.SetActive (true);
			B2.SetActive (true);
			textD.GetComponent<Text>().text = "<";				
		}
	}
}
