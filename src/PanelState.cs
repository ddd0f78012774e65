/*
 * StateButtonDown shows State and hides MainPanel. After StatePanelDown arms the static CState, a
 * held left mouse button with the pointer past x = 720 pixels closes State and restores MainPanel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelState : MonoBehaviour
{
	public GameObject State;
	public GameObject MainPanel;

	static int CState;

    // Start is called before the first frame update
    void Start()
    {
        CState = 0;
    }

    void Update()
    {
    	if ((Input.GetMouseButton(0)) && CState == 1 && Input.mousePosition.x > 720)
		{
			State.SetActive(false);
			MainPanel.SetActive(true);
			CState = 0;
		}
    }

    public void StateButtonDown()
    {
    	MainPanel.SetActive(false);
        State.SetActive(true);
    }

    public void StatePanelDown()
    {
    	CState = 1;
    }
}
