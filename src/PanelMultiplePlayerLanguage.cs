/*
 * Fills the multiplayer labels with localized text. Tab 1 writes keys MPS0 to MPS6 into seven Text
 * objects found by name, taking each string from the Languages component on the object named
 * GameObject. Any other tab changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelMultiplePlayerLanguage : MonoBehaviour
{
    void Start()
    {
        LanguagesUpdate(1);
    }
    void Update()
    {
        
    }
    void Awake()
    {
    }
    /// <summary>
    /// Called from Start and from MulitPlayerStateButton. Every label and GameObject must be active
    /// when this runs, because GameObject.Find skips inactive objects and GetComponent on its null
    /// result throws.
    /// </summary>
    public void LanguagesUpdate(int tab)
    {
        if (tab == 1)
        {
            GameObject.Find("TextMultiplePlayerBack").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS0");
            GameObject.Find("TextMultiplePlayerIP").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS1");
            GameObject.Find("TextMultiplePlayerPort").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS2");
            GameObject.Find("TextMultiplePlayerAccountNumber").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS3");
            GameObject.Find("TextMultiplePlayerPassword").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS4");
            GameObject.Find("TextMultiplePlayerUserName").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS5");
            GameObject.Find("TextMultiplePlayerStart").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("MPS6");
        }
        else
        {
            return;
        }
    }
}
