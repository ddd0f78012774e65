/*
 * Links the settings widgets to shared values in DataSet and Player. Start loads the stored frame
 * rate and volume into scrollbars, and each change handler writes a slider or dropdown value back
 * and applies it to the engine or to "Main Camera". Frame rate sits on a 0–1 scrollbar offset by
 * 30, so it spans 30 to 130.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSet : MonoBehaviour
{
	public GameObject MainSetPage;  //Menu Button
	public GameObject Frame;
	public GameObject AudioMain;  //两个滑动组建
	public GameObject Audio1;
	public GameObject Audio2;
	public GameObject Audio3;
	public GameObject KeyModel;   //事件组建
	public GameObject PictureQuality;

    // Start is called before the first frame update
    void Start()
    {
		// A stored FPs of 60 gives (60 - 30) * 0.01 = 0.3 on the scrollbar, the inverse of
		// FrameChange.
		Frame.GetComponent<Scrollbar>().value = (DataSet.FPs - 30) * 0.01f;
		AudioMain.GetComponent<Scrollbar>().value = DataSet.AudioC * 0.01f;
    }
    // Update is called once per frame
    void Update()
    {
        return ;
    }

    public void FrameChange()
    {
    	// A scrollbar value of 0.45 gives RoundToInt(45) + 30 = 75, which is stored and applied at
    	// once as the target frame rate.
    	DataSet.FPs = Mathf.RoundToInt((Frame.GetComponent<Scrollbar>().value) * 100) + 30;
    	Application.targetFrameRate = DataSet.FPs;
    }

    public void AudioMainChange()
    {
		// Volume is stored as a whole number from 0 to 100 and scaled back to 0–1 for the
		// AudioSource.
		DataSet.AudioC = Mathf.RoundToInt((AudioMain.GetComponent<Scrollbar>().value) *100);
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().volume = DataSet.AudioC * 0.01f;
    }

    public void KeyModelChange()
    {
    	Player.TouchMod = KeyModel.GetComponent<Dropdown>().value;
    }

    public void PictureQualityChange()
    {
    	// Index 0 turns HDR and MSAA off; indices 1 to 3 all turn both on; any other index changes
    	// nothing.
    	switch(PictureQuality.GetComponent<Dropdown>().value)
    	{
    		default:break;
    		case 0: GameObject.Find ("Main Camera").GetComponent<Camera>().allowHDR = false;
					GameObject.Find ("Main Camera").GetComponent<Camera>().allowMSAA = false;
					break;
			case 1: GameObject.Find ("Main Camera").GetComponent<Camera>().allowHDR = true;
					GameObject.Find ("Main Camera").GetComponent<Camera>().allowMSAA = true;
					break;
			case 2: GameObject.Find ("Main Camera").GetComponent<Camera>().allowHDR = true;
					GameObject.Find ("Main Camera").GetComponent<Camera>().allowMSAA = true;
					break;
			case 3: GameObject.Find ("Main Camera").GetComponent<Camera>().allowHDR = true;
					GameObject.Find ("Main Camera").GetComponent<Camera>().allowMSAA = true;
					break;
    	}
    }
}
