using UnityEngine;
using UnityEngine.UI;

public class PanelSetLanguage : MonoBehaviour
{
	public GameObject GOMain;
	public GameObject CurrentSet;
	public GameObject DownWhite;
	public GameObject PictureQuality;
	public GameObject FPS;
	public GameObject ButtonModel;
	public GameObject Audio;
	public GameObject Audio1;
	public GameObject Audio2;
	public GameObject Audio3;

	/// <summary>
	/// Fills each settings label with its localized text from the Languages component on GOMain.
	/// </summary>
	void Start()
	{
		CurrentSet.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("CurrentSet");
		DownWhite.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("DownWhite");
		PictureQuality.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("PictureQuality");
		FPS.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("FPS");
		ButtonModel.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("ButtonModel");
		// The label key "AudioSize" differs from the field name Audio.
		Audio.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("AudioSize");
		Audio1.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("BackgroundMusic");
		Audio2.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("SoundOfObject");
		Audio3.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesTest("VoiceEffects");
	}
}
