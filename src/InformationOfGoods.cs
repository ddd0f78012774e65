using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 物体信息
/// </summary>
public class InformationOfGoods : MonoBehaviour
{
    public GameObject ImagePropInformation, PropName, PropInformation;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// 显示名字和类型
    /// </summary>
    public void show(string name, string information)
    {
        ImagePropInformation.SetActive(true);
        // An empty name hides the panel, but the text fields below are still overwritten.
        switch (name)
        {
            case "": ImagePropInformation.SetActive(false); break;
        }
        // Strips CRLF pairs from the name. A lone newline is kept.
        PropName.GetComponent<Text>().text = name.Replace("\r\n", "");
        PropInformation.GetComponent<Text>().text = information;
    }
}
