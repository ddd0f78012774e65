/*
 * Switches between two multiplayer tabs. The chosen panel is shown, its button turns white and the
 * other turns gray, and the label texts are refreshed for that tab. Start selects tab 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MulitPlayerStateButton : MonoBehaviour
{
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Main;

    private void Start()
    {
        Button1Up();
    }
    private void Update()
    {

    }
    public void Button1Up()
    {
        // GameObject.Find returns only active objects, so the tabs can't change while a
        // PanelLocalRoom is open.
        if (GameObject.Find("PanelLocalRoom") == null)
        {
            Panel2.SetActive(false);
            Panel1.SetActive(true);
            Button1.GetComponent<Image>().color = Color.white; ;
            Button2.GetComponent<Image>().color = Color.gray;
            Main.GetComponent<PanelMultiplePlayerLanguage>().LanguagesUpdate(1);
        }
    }
    public void Button2Up()
    {
        if (GameObject.Find("PanelLocalRoom") == null)
        {
            Panel1.SetActive(false);
            Panel2.SetActive(true);
            Button2.GetComponent<Image>().color = Color.white; ;
            Button1.GetComponent<Image>().color = Color.gray;
            Main.GetComponent<PanelMultiplePlayerLanguage>().LanguagesUpdate(2);
        }
    }
}
