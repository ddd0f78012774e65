/*
 * Sets up a pause panel: when the component starts, it plays the AudioSource on the object named
 * Main Camera and then writes localized strings into every linked label. SuSpendUpF and
 * ContinueUpT hide and show the panel. SuSpendLanguagesUpDate is public, so it can be called again
 * to refill the labels when the text source changes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Pause screen; on start it plays the main camera's audio and fills every label with text from
/// LanguagesText.
/// </summary>
public class SuSpend : Languages
{
    /// <summary>
    /// Every GameObject field below must be assigned in the Inspector and carry a Text component;
    /// if one is missing, SuSpendLanguagesUpDate throws at that label, and the labels after it keep
    /// their old text.
    /// </summary>
    public GameObject AttackText;
    public GameObject SpeedUpText;
    public GameObject ExitText;
    public GameObject SaveText;
    public GameObject ContinueText;
    public GameObject TextHelmet;
    public GameObject TextBreastplate;
    public GameObject TextShin;
    public GameObject TextShose;
    public GameObject TextWeapon;
    public GameObject TextWoodenSword;
    public GameObject TextBronzeSword;
    public GameObject TextIronSword;
    public GameObject TextSilverSword;
    public GameObject TextGoldenSword;
    public GameObject TextPlatinumSword;
    public GameObject TextWorldSword;
    /// <summary>
    /// Text0 and Text1 take keys M10 and M11, although SuSpendLanguagesUpDate sets them after the
    /// category labels; the order does not matter because each assignment is independent.
    /// </summary>
    public GameObject Text0;
    public GameObject Text1;
    /// <summary>
    /// The six category labels take keys M12 to M17 in the order they are declared here.
    /// </summary>
    public GameObject TextStone;              //石头
    public GameObject TextBotany;             //植物
    public GameObject TextFood;               //食物
    public GameObject TextDye;                //稀有
    public GameObject TextMineral;            //矿物
    public GameObject TextOther;              //其它
    public GameObject TextUse;
    public GameObject TextProcess;
    public GameObject TextDiscard;

    /// <summary>
    /// Unity calls Start only once, before the first frame the component is enabled, so hiding and
    /// reshowing the panel neither replays the sound nor refreshes the text.
    /// </summary>
    void Start()
    {
        // GameObject.Find returns only active objects, so the camera must be active, named exactly
        // Main Camera and carry an AudioSource; otherwise this line throws and the labels are
        // never filled.
        GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        SuSpendLanguagesUpDate();
    }

    void Update()
    {
     
    }

    //暂停界面关闭
    public void SuSpendUpF()
    {
        this.gameObject.SetActive(false);
    }
    //选项表格界面回归
    public void ContinueUpT()
    {
        this.gameObject.SetActive(true);
    }

    //背包数据更新
    public void BagDataDisplay()
    {
        
    }

    public void SuSpendLanguagesUpDate()
    {
        // Keys M0 to M20 are shared with LanguagesText; changing a key here shows that key's text
        // instead.
        AttackText.GetComponent<Text>().text = LanguagesText("M0");
        SpeedUpText.GetComponent<Text>().text = LanguagesText("M1");
        ExitText.GetComponent<Text>().text = LanguagesText("M2");
        SaveText.GetComponent<Text>().text = LanguagesText("M3");
        ContinueText.GetComponent<Text>().text = LanguagesText("M4");
        TextHelmet.GetComponent<Text>().text = LanguagesText("M5");
        TextBreastplate.GetComponent<Text>().text = LanguagesText("M6");
        TextShin.GetComponent<Text>().text = LanguagesText("M7");
        TextShose.GetComponent<Text>().text = LanguagesText("M8");
        TextWeapon.GetComponent<Text>().text = LanguagesText("M9");
        // The seven sword labels use the sub-keys M9x1 to M9x7 under the weapon key M9.
        TextWoodenSword.GetComponent<Text>().text = LanguagesText("M9x1");
        TextBronzeSword.GetComponent<Text>().text = LanguagesText("M9x2");
        TextIronSword.GetComponent<Text>().text = LanguagesText("M9x3");
        TextSilverSword.GetComponent<Text>().text = LanguagesText("M9x4");
        TextGoldenSword.GetComponent<Text>().text = LanguagesText("M9x5");
        TextPlatinumSword.GetComponent<Text>().text = LanguagesText("M9x6");
        TextWorldSword.GetComponent<Text>().text = LanguagesText("M9x7");
        TextStone.GetComponent<Text>().text = LanguagesText("M12");
        TextBotany.GetComponent<Text>().text = LanguagesText("M13");
        TextFood.GetComponent<Text>().text = LanguagesText("M14");
        TextDye.GetComponent<Text>().text = LanguagesText("M15");
        TextMineral.GetComponent<Text>().text = LanguagesText("M16");
        TextOther.GetComponent<Text>().text = LanguagesText("M17");
        Text0.GetComponent<Text>().text = LanguagesText("M10");
        Text1.GetComponent<Text>().text = LanguagesText("M11");
        TextUse.GetComponent<Text>().text = LanguagesText("M18");
        TextProcess.GetComponent<Text>().text = LanguagesText("M19");
        TextDiscard.GetComponent<Text>().text = LanguagesText("M20");
    }
}
