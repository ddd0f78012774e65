/*
 * Spawns message popups from a template, either directly through CopyMessageBoxPlane or through
 * the static queue MessageBoxC, whose index 0 is a fixed marker. Update shows the entry at index 1
 * and removes it, one per frame.
 */
using System.Collections;
using UnityEngine;

public class MessageBoxCopy : MonoBehaviour
{
    public GameObject MessageBoxPlane;
    GameObject messageBox;
    static ArrayList messageBoxC = new ArrayList {"XyKs"};
    void Start()
    {
        
    }
    void Update()
    {
        if (MessageBoxC.Count > 1)
        {
            CopyMessageBoxPlane(MessageBoxC[1].ToString());
            MessageBoxC.RemoveRange(1, 1);
        }
    }
    public void CopyMessageBoxPlane(string text)
    {
        messageBox = Instantiate(MessageBoxPlane);
        messageBox.SetActive(true);
        messageBox.GetComponent<MessageBoxConfirm>().messageUpdate(text);
    }
    public static ArrayList MessageBoxC
    {
        get
        {
            return messageBoxC;
        }
        set
        {
            // Assignments are ignored unless the current list holds more than five entries.
            if (messageBoxC.Count > 5)
            {
                messageBoxC = value;
            }
        }
    }
}
