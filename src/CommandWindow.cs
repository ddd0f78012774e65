/*
 * Runs the chat and command box. ImageMessageUp shows or hides the input field.
 * ButtonCommandSubmitDown reads the field's text and runs it as a command if it starts with a
 * slash. Otherwise it shows the text locally or queues it for the server or the local network,
 * according to DataSet.NetState, and then clears the field. Commands and replies go through the
 * Data and TextMessage components found by the names "GameObject" and "TextMessage1".
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CommandWindow : MonoBehaviour
{
    public GameObject InputFieldCommand;
    public GameObject ButtonCommandSubmit;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ImageMessageUp()//按键松开
    {
        // Toggles on the active state in the hierarchy. If a parent is inactive, the field counts
        // as hidden and is activated.
        if (InputFieldCommand.activeInHierarchy)
        {
            InputFieldCommand.SetActive(false);
        }
        else
        {
            InputFieldCommand.SetActive(true);
        }
    }

    public void ButtonCommandSubmitDown()//指令确定
    {
        string strInput = InputFieldCommand.GetComponent<InputField>().text;//获取输入框的文字
        // Empty input returns before the field is cleared, so nothing is sent or changed.
        if (string.IsNullOrEmpty(strInput))
        {
            return;
        }
        if (strInput.Substring(0,1) == "/")//是否是指令
        {
            string command = strInput.Substring(1);//截取指令  不要第一个 /
            // Matching is exact and case-sensitive, apart from the two reset spellings. Unknown
            // commands reach default and do nothing, but the field is still cleared below.
            switch (command)
            {
                case "reset"://和数据一样的指令
                case "Reset"://和数据一样的指令
                    // Static data is reset first; then InitializationData runs on the scene's Data
                    // component.
                    Data.ResetGameData();
                    GameObject.Find("GameObject").GetComponent<Data>().InitializationData();
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput + ":数据重置");
                    break;
                case "Get B1"://椰子
                    GameObject.Find("GameObject").GetComponent<Data>().Coconut += 1;
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput + ":获得椰子");
                    break;
                case "Get B2"://木头
                    GameObject.Find("GameObject").GetComponent<Data>().Wood += 1;
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput + ":获得木头");
                    break;
                case "Get B3"://矿石
                    GameObject.Find("GameObject").GetComponent<Data>().Mineral += 1;
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput + ":获得铜锭");
                    break;
                case "Get B4"://仙人掌
                    GameObject.Find("GameObject").GetComponent<Data>().Cactus += 1;
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput + ":获得仙人掌");
                    break;
                case "Get B5"://水
                    GameObject.Find("GameObject").GetComponent<Data>().Water += 1;
                    GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput + ":获得水");
                    break;
                default:
                    break;
            }
        }
        else//正常聊天
        {
            // "y" shows the text directly. "Y" queues it under the list's lock. Any other value
            // queues it on the local-network list. Queued text gets the prefix "Hi".
            if (DataSet.NetState == "y")//单机状态
            {
                GameObject.Find("TextMessage1").GetComponent<TextMessage>().TextMessageSubmit(strInput);//在发送信息里显示输入文本
            }
            else if (DataSet.NetState == "Y")//服务器状态
            {
                lock (GameNetWork.MyTextMessage) GameNetWork.MyTextMessage.Add("Hi" + strInput);//获取输入文本并加入发送队列
            }
            else//局域网
            {
                GameLocalNet.LocalMessCS.Add("Hi" + strInput);//获取输入文本并加入发送队列
            }
        }
        InputFieldCommand.GetComponent<InputField>().text = "";//清空输入栏文字
    }

    public void Save(string fileName, string information)
    {
        // FileMode.Create replaces any existing file. Only FileNotFoundException is caught and
        // logged; other exceptions reach the caller.
        try
        {
            //保存玩家数据
            StreamWriter sw = new StreamWriter(new System.IO.FileStream(Application.persistentDataPath + "/Data/" + fileName, System.IO.FileMode.Create));
            sw.Write(information);
            sw.Close();
            sw.Dispose();
        }
        catch (FileNotFoundException e) { Debug.Log(e); }
    }
}
