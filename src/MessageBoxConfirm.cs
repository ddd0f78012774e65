/*
 * A popup box: Start labels the confirm button with language key S4, messageUpdate fills the body
 * text, and ButtonConfirm destroys the whole popup.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MessageBoxConfirm : MonoBehaviour
{
    public GameObject ConfirmText;
    public GameObject MessageBoxText;

    public static string MessageBoxT;
    void Start()
    {
        ConfirmText.GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("S4");
    }
    public void ButtonConfirm()
    {
        Destroy(this.gameObject);
    }
    public void messageUpdate(string text)
    {
        MessageBoxText.GetComponent<Text>().text = text;
    }
}
