using UnityEngine;
using UnityEngine.UI;
//指令确定按钮，指令控制
public class ButtonCommandSubmit : MonoBehaviour
{
    public GameObject TextCommandSubmit;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named exactly "GameObject" carrying Languages in the scene.
        TextCommandSubmit.GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M21");
    }
}
