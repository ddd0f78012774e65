/*
 * Runs the settings panel on top of Languages. At start it applies the stored frame rate and music
 * volume. When PanelSet is open, it loads scrollbars, the language dropdown and labels from
 * DataSet. ButtonConfirm reads the scrollbars back by object name, writes DataSet, applies the
 * frame rate and calls SetSave.
 */
using UnityEngine;
using UnityEngine.UI;

public class Set : Languages
{
	public GameObject PanelSet;
	public GameObject ScrollbarBackgroundMusic;
	public GameObject ScrollbarSoundOfObject;
	public GameObject ScrollbarFPs;
	public GameObject DropdownLanguages;
    // Start is called before the first frame update
    void Start()
    {
		Application.targetFrameRate = DataSet.FPs;
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().volume = DataSet.AudioC * 0.01f;

		// Widgets load here only if PanelSet is already active at start; otherwise ButtonSet loads
		// them when the panel opens.
		if (this.PanelSet.activeInHierarchy )
		{
			ScrollbarBackgroundMusic.GetComponent<Scrollbar>().value = DataSet.AudioC * 0.01f;
			ScrollbarSoundOfObject.GetComponent<Scrollbar>().value = DataSet.SoundC * 0.01f;
			ScrollbarFPs.GetComponent<Scrollbar>().value = (DataSet.FPs - 30) * 0.01f;
			Application.targetFrameRate = DataSet.FPs;
			// This reads the scrollbar value just assigned, so the camera volume becomes AudioC /
			// 100 again.
			BackgroundMusicSet();
			DropdownLanguages.GetComponent<Dropdown>().value = DataSet.LanguageC;
			SetLanguagesUpDate();
		}
    }

    private void SetLanguagesUpDate()
    {
		// Only language 1 relabels the controls; other values leave the labels as they are.
		// GameObject.Find only finds active objects, so these labels must be active.
		switch(DataSet.LanguageC){
			default:break;
			case 1:
				GameObject.Find("ButtonBackText").GetComponent<Text>().text = LanguagesText("S0");
				GameObject.Find("ButtonSet1Text").GetComponent<Text>().text = LanguagesText("S1");
				GameObject.Find("Text (TMP)Set1").GetComponent<Text>().text = LanguagesText("S2");
				GameObject.Find("Text (TMP)Set2").GetComponent<Text>().text = LanguagesText("S3");
				GameObject.Find("ButtonConfirmText").GetComponent<Text>().text = LanguagesText("S4");
				break;
		}
    }

    /// <summary>
    /// Returns true if an active object named PanelMultiplePlayer exists or PanelSet is active in
    /// the hierarchy, and false otherwise.
    /// </summary>
    public bool GameObjectEnable()
    {
    	GameObject multiplayerPanel = GameObject.Find ("PanelMultiplePlayer");
		 if (multiplayerPanel != null)
		 {
		 	 return true;
		 }
		 if (this.PanelSet.activeInHierarchy)
		 	return true;
		 return false;
    }

    public void ButtonSet()
    {
		this.PanelSet.SetActive(true);

		// The panel can still be inactive in the hierarchy if a parent is inactive; then nothing
		// loads.
		if (this.PanelSet.activeInHierarchy )
		{
			ScrollbarBackgroundMusic.GetComponent<Scrollbar>().value = DataSet.AudioC * 0.01f;
			ScrollbarSoundOfObject.GetComponent<Scrollbar>().value = DataSet.SoundC * 0.01f;
			BackgroundMusicSet();
			ScrollbarFPs.GetComponent<Scrollbar>().value = (DataSet.FPs - 30) * 0.01f;
			Application.targetFrameRate = DataSet.FPs;
			DropdownLanguages.GetComponent<Dropdown>().value = DataSet.LanguageC;
			SetLanguagesUpDate();
		}
    }
    public void ButtonBack()
    {
    	this.PanelSet.SetActive(false);
    }
    public void BackgroundMusicSet()
    {
    	GameObject.Find ("Main Camera").GetComponent<AudioSource>().volume = ScrollbarBackgroundMusic.GetComponent<Scrollbar>().value;
    }
    public void SoundOfObjectSet()
    {
    }

    public void FPsSet()
    {
		Application.targetFrameRate = DataSet.FPs;
    }

    public void ButtonConfirm()
    {
    	// A scrollbar value of 0.634 rounds to 63 and is stored as AudioC; int.Parse returns the
    	// same integer.
    	string musicVolume = Mathf.RoundToInt(GameObject.Find("ScrollbarBackgroundMusic").GetComponent<Scrollbar>().value * 100).ToString();
    	Debug.Log(musicVolume);
		DataSet.AudioC = int.Parse(musicVolume);
		DataSet.SoundC = Mathf.RoundToInt(GameObject.Find("ScrollbarSoundOfObject").GetComponent<Scrollbar>().value * 100);
		// A scrollbar value of 0.5 gives 50 + 30 = 80 frames per second.
		string frameRate = Mathf.RoundToInt(GameObject.Find("ScrollbarFPs").GetComponent<Scrollbar>().value * 100 + 30).ToString();
    	Debug.Log(frameRate);
		DataSet.FPs = int.Parse(frameRate);
		FPsSet();
    	SetSave();
		GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane("保存成功");
    }
    public void ScrollbarBackgroundMusicChange()
    {
    	// This only updates the label while dragging; nothing is stored until ButtonConfirm.
    	GameObject.Find("TextBackgroundMusicC").GetComponent<Text>().text = Unity.Mathematics.math.round(ScrollbarBackgroundMusic.GetComponent<Scrollbar>().value * 100).ToString();
    }
    public void ScrollbarFPsChange()
    {
    	// A scrollbar value of 0.5 shows "80/s"; the frame rate is not applied until
    	// ButtonConfirm.
    	GameObject.Find("TextFPsC").GetComponent<Text>().text = (Unity.Mathematics.math.round(ScrollbarFPs.GetComponent<Scrollbar>().value * 100 + 30) + "/s");
    }
}
