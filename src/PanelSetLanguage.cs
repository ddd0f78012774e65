/*
 * At start, fills each settings label with the localized string for its key, read from the
 * Languages component on GOMain. Each label object must carry a Text component and GOMain must
 * carry Languages. Otherwise Start throws at that line and the labels after it keep their old
 * text.
 */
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

	void Start()
	{
		CurrentSet.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("CurrentSet");
		DownWhite.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("DownWhite");
		PictureQuality.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("PictureQuality");
		FPS.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("FPS");
		ButtonModel.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("ButtonModel");
		// Key names do not follow field names: Audio reads AudioSize, and Audio1 to Audio3 read
		// BackgroundMusic, SoundOfObject and VoiceEffects.
		Audio.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("AudioSize");
		Audio1.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("BackgroundMusic");
		Audio2.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("SoundOfObject");
		Audio3.GetComponent<Text>().text = GOMain.GetComponent<Languages>().LanguagesText("VoiceEffects");
	}
}
