/*
 * Switches between a main panel and a process panel by activating one and hiding the other; the
 * two handlers are exact inverses.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasProcessButton : MonoBehaviour
{
	public GameObject PanelMain;
	public GameObject PanelProcess;

	public void ButtonProcessDown()
	{
		PanelProcess.SetActive (true);
		PanelMain.SetActive (false);
	}

	public void ButtonProcessBackDown()
	{
		PanelProcess.SetActive (false);
		PanelMain.SetActive (true);
	}
}
