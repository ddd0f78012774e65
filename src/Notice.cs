/*
 * At start, renames its own object to the localized string for key M25; a click opens a fixed
 * message box through MessageBoxCopy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Notice : MonoBehaviour
{
    void Start()
    {
        gameObject.name = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M25");
    }
    public void ButtonDownNotice()
    {
        GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane("持续更新中...待续");
    }
}
