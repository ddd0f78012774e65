/*
 * SetButtonDown hides MainPanel and shows this object. After SetPanelDown arms CState, the next
 * frame with the left mouse button held closes Panel and restores MainPanel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSet : MonoBehaviour
{
	public GameObject Panel;
	public GameObject MainPanel;
	public GameObject Mask1;
	public GameObject Mask2;
	
	/// <summary>
	/// Static, so all PanelSet instances share one armed flag, and any instance's Start clears it.
	/// </summary>
	static int CState;

    // Start is called before the first frame update
    void Start()
    {
        CState = 0;
    }

    void Update()
    {
    	if ((Input.GetMouseButton(0)) && CState == 1)
		{
			Panel.SetActive(false);
			MainPanel.SetActive(true);
			CState = 0;
		}
    }

    public void SetButtonDown()
    {
    	MainPanel.SetActive(false);
        this.gameObject.SetActive(true);
    }

    public void SetPanelDown()
    {
    	CState = 1;
    }
}
