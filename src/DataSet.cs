/*
 * Holds the game's audio, frame-rate, language, network and login settings in static fields, loads
 * them at Start from three one-line text files under the persistent data folder, and writes them
 * back through the save methods. Each file keeps its fields at fixed character offsets, so the
 * strings built in SetSave and NetSetSave must match exactly how Start slices them apart. A file
 * that is missing, too short or has another prefix is replaced with defaults before it is parsed.
 * Each of the three loads has its own catch, so one bad file does not stop the others. The
 * property setters clamp or reject values as they arrive.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using System.Threading;//线程

//设置
public class DataSet:Data//继承数据类
{
    static private int audioC;//<summary>声音大小</summary>
    static private int soundC;//<summary>项目音效大小</summary>
    static private int fPs;//</帧率/>
    static private int languageC;//</语言/>
    static private string netState;//局域网 y、广域网 l
    static private string iP;//ip地址链接
    static private int port;
    static private int account;//账号
    static private string loginMethod;//登录方式
    static private string password;//密码
    static private string userName;//用户名
    static private string SetData;//设置数据
    static private string NetSetData;//网络设置数据
    static private string NetClientData;
    static private int maxSendMessageICount;//最大请求数量
    /// <summary>
    /// The value is stored first and then replaced with 0 if it is outside 0..100, so setting 150
    /// or -5 leaves the volume at 0 rather than at the nearest bound.
    /// </summary>
    public static int AudioC
    {
        get
        {
            return audioC;
        }
        set
        {
            audioC = value;
            if (value > 100 || value < 0)
            {
                audioC = 0;
            }
        }
    }
    /// <summary>
    /// Same rule as AudioC: any value outside 0..100 is stored as 0.
    /// </summary>
    public static int SoundC
    {
        get
        {
            return soundC;
        }
        set
        {
            soundC = value;
            if (value > 100 || value < 0)
            {
                soundC = 0;
            }
        }
    }
    /// <summary>
    /// The setter accepts any number, but the getter returns -1 for anything under 30. SetSave
    /// therefore reads the raw field, so a stored 20 is saved as 20 and not as -1.
    /// </summary>
    public static int FPs
    {
        get
        {
            if (fPs >= 30)  //限制帧率在30以上
            {
                return fPs;
            }
            return -1;
        }
        set
        {
            fPs = value;
        }
    }
    public static int LanguageC
    {
        get
        {
            return languageC;
        }
        set
        {
            languageC = value;
        }
    }
    public static string NetState
    {
        get
        {
            return netState;
        }
        // Only y, Y, l or L are kept; any other string, null included, falls back to y.
        set
        {
            if (value == "y"|| value=="Y"||value== "l"||value=="L")
            {
                netState = value;
            }
            else
            {
                netState = "y";
            }
        }
    }
    public static string IP
    {
        get
        {
            return iP;
        }
        set
        {
            iP = value;
        }
    }
    public static int Port
    {
        get
        {
            return port;
        }
        set
        {
            //这里限定了端口号的范围
            if(value>0 && value < 65535)
            {
                port = value;
            }
            //不合格的端口号将不更改原端口号
        }

    }
    public static string LoginMethod
    {
        get 
        {
            return loginMethod;
        }
        set 
        {
            loginMethod = value;
         }
    }
    public static int Account
    {
        get
        {
            return account;
        }
        set
        {
            account = value;
        }
    }
    public static string Password
    {
        get
        {
            return password;
        }
        set
        {
            password = value;
        }
    }
    public static string UserName
    {
        get
        {
            return userName;
        }
        set
        {
            userName = value;
        }
    }
    /// <summary>
    /// Loads the basic, network and client login files in that order. The data folder is created
    /// first so that the default writes below have a folder to go into.
    /// </summary>
    void Start()
    {
        CreateFolder("Data");//创建保存数据的文件夹
        Debug.Log("版本号："+ Data.VersionNumber);
        try
        {
            AudioC = 0;//设置缺省数据
            SetData = ReadSet("SetData.txt");   //用读取数据中心的设置数据文件，防止序列化出问题
            // A missing, empty or cut-short file or a different version prefix replaces the file
            // with defaults.
            if (SetData == null || SetData.Length < 21 || SetData.Substring(0,5)!=Data.VersionNumber.ToString())
            {
                // The prefix check compares five characters with the whole version string, so this
                // layout relies on a five-character version. After it come '9' and audio at 6-8,
                // '9' and sound at 10-12, '9' and frame rate at 14-16, then '9' and language at
                // 18-20. The default parses to 70, 70, 90 and 1.
                SaveSet("SetData.txt", Data.VersionNumber.ToString()+"9070907090909001");//写入默认数据
                SetData = ReadSet("SetData.txt");
                Debug.Log(SetData.Substring(0, 5));
            }
            // Each value is the last three digits of a four-digit group, which is why SetSave adds
            // 9000. A volume of 70 is written as 9070 and read back from offset 6 as 070.
            AudioC = int.Parse(SetData.Substring(6, 3));//设置数据
            SoundC = int.Parse(SetData.Substring(10, 3));
            FPs = int.Parse(SetData.Substring(14, 3));
            LanguageC = int.Parse(SetData.Substring(18, 3));
            Debug.Log(SetData);
        }
        catch
        {
            Debug.Log("基础设置出错");
        }

        try
        {
            // A missing file gives ReadSet's 13-character fallback, and the prefix test below
            // decides whether the defaults replace it.
            NetSetData = ReadSet("NetSetData.txt");
            if (NetSetData.Substring(0, 5) != Data.VersionNumber.ToString())
            {
                // The layout is the version, then 'X', the network state at offset 6, a leading
                // '9' at 7, five port digits at 8-12, 'KS' at 13-14, and the address from 15 to
                // the end. NetSetSave writes the same shape.
                SaveSet("NetSetData.txt", Data.VersionNumber.ToString()+"Xy910629KS203.0.113.10");//写入默认数据
                NetSetData = ReadSet("NetSetData.txt");
                Debug.Log(NetSetData.Substring(0, 5));
            }
            // This is logged before the assignments below, so it shows the values held before this
            // load.
            Debug.Log(NetState + ":" + Port + ":" + IP+ NetSetData.Substring(8, 5));
            NetState= NetSetData.Substring(6, 1);
            // Replacing the string with a single character makes the Substring calls below throw.
            // In single player the inner catch therefore installs the default port and address,
            // while NetState keeps the value read from the file.
            if (GameObject.Find("Single Player"))
            {
                NetSetData = "y";//本地生成设置
            }
            try//防止端口或IP为无法使用
            {
                Port = int.Parse(NetSetData.Substring(8, 5));
                IP = NetSetData.Substring(15);
            }
            catch
            {
                // Any parse or slicing failure resets the port and the address together.
                Port = 10629;
                IP = "203.0.113.10";
            }
            Debug.Log(NetState + ":" + Port + ":" + IP +"????? "+ NetSetData);

        }
        catch
        {
            Debug.Log("网络设置失败");
        }

        try
        {
            NetClientData = ReadSet("NetClientData.txt");
            // A file is kept only if its first four characters, the login method, are 0010; any
            // other is replaced with defaults, whose account field parses to 1.
            if (NetClientData.Substring(0, 4)!="0010")
            {
                SaveSet("NetClientData.txt", "0010X1234567890123XYXYKS00000000000000KS0000000001HH");//写入默认数据
                NetClientData = ReadSet("NetClientData.txt");
                Debug.Log(NetClientData.Substring(0, 5));
            }
            // Offsets match NetSetSave: method at 0-3, 'X' at 4, tab-padded user name at 5-17,
            // 'XY' at 18-19, tab-padded password at 20-37, 'KS' at 38-39 and the ten-digit account
            // at 40-49.
            LoginMethod = NetClientData.Substring(0, 4);
            UserName = NetClientData.Substring(5, 13).TrimEnd('\t');
            Password = NetClientData.Substring(20, 18).TrimEnd('\t');
            Account = int.Parse(NetClientData.Substring(40, 10));
        }
        catch
        {
            Debug.Log("广域网设置失败");
        }
    }
    /// <summary>
    /// Writes the version followed by four-digit groups. The groups stay four digits wide only
    /// while each value is between 0 and 999.
    /// </summary>
    public void SetSave()//保存设置数据
    {
        SaveSet("SetData.txt", (Data.VersionNumber.ToString() + (9000 + AudioC) + (9000 + SoundC) + (9000 + fPs)) + (9000 + LanguageC));
    }
    /// <summary>
    /// Static copy of SetSave for callers without an instance; it writes the same line through
    /// Static_SaveSet.
    /// </summary>
    static public void Static_SetSave()//保存设置数据
    {
        Static_SaveSet("SetData.txt", (Data.VersionNumber.ToString() + (9000 + AudioC) + (9000 + SoundC) + (9000 + fPs)) + (9000 + LanguageC));
    }
    /// <summary>
    /// Takes the address, port and credentials from the named input fields when they exist, then
    /// rewrites both network files. Values already held are saved even when the fields are absent.
    /// </summary>
    public void NetSetSave()//保存网络设置数据,如果是单机就不读取Port和IP
    {
        try
        {
            // An empty field means the default address or port. A port that fails int.Parse lands
            // in the catch, which resets only the port, so an address set earlier in this call is
            // kept.
            if (GameObject.Find("InputFieldMultiplePlayerIP") && GameObject.Find("InputFieldMultiplePlayerPort"))
            {
                if (GameObject.Find("InputFieldMultiplePlayerIP").GetComponent<InputField>().text != "")
                {
                    IP = GameObject.Find("InputFieldMultiplePlayerIP").GetComponent<InputField>().text;
                }
                else
                {
                    IP = "203.0.113.10";
                }
                if (GameObject.Find("InputFieldMultiplePlayerPort").GetComponent<InputField>().text != "")
                {
                    Port = int.Parse(GameObject.Find("InputFieldMultiplePlayerPort").GetComponent<InputField>().text);
                }
                else
                {
                    Port = 10629;
                }
            }
        }
        catch
        {
            Debug.Log("IP或端口储存出现错误");
            Port = 10629;
        }
        // Adding 900000 pads the port to six digits. Port 80 becomes 900080, is saved from offset
        // 7, and Start reads 00080 from offset 8 back as 80.
        string paddedPort = (900000 + Port).ToString();
        SaveSet("NetSetData.txt", Data.VersionNumber.ToString()+"X"+ NetState + paddedPort.Substring(0, 6) + "KS" + IP);
        try
        {
            if (GameObject.Find("InputFieldMultiplePlayerAccount") && GameObject.Find("InputFieldMultiplePlayerPassword") && GameObject.Find("InputFieldMultiplePlayerUserName"))
            {
                // An empty field leaves the current value, so clearing a field does not erase the
                // saved credential.
                if (GameObject.Find("InputFieldMultiplePlayerAccount").GetComponent<InputField>().text != "")
                {
                    Account = int.Parse(GameObject.Find("InputFieldMultiplePlayerAccount").GetComponent<InputField>().text);
                }
                if (GameObject.Find("InputFieldMultiplePlayerPassword").GetComponent<InputField>().text != "")
                {
                    Password = GameObject.Find("InputFieldMultiplePlayerPassword").GetComponent<InputField>().text;
                }
                if (GameObject.Find("InputFieldMultiplePlayerUserName").GetComponent<InputField>().text != "")
                {
                    UserName = GameObject.Find("InputFieldMultiplePlayerUserName").GetComponent<InputField>().text;
                }
            }
        }
        catch
        {
            Debug.Log("账号、密码、用户名储存出现错误");
        }
        // The name is padded with tabs and cut to 13 characters, the password to 18, so longer
        // entries are truncated. The account gets leading zeros by adding 90000000000 and dropping
        // the first digit, so 1 becomes 0000000001.
        string clientData = LoginMethod + "X" + ((UserName + "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t").Substring(0, 13)) + "XY" + ((Password+ "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t").Substring(0, 18)) + "KS" + (Account + 90000000000L).ToString().Substring(1, 10);
        SaveSet("NetClientData.txt", clientData);
        Debug.Log(LoginMethod + "X" + UserName + "KS" + Account);
    }
    /// <summary>
    /// Overwrites the file rather than appending. Only FileNotFoundException is caught; other I/O
    /// errors reach the caller.
    /// </summary>
    void SaveSet(string fileName, string information)//存储数据设置数据
    {
        try
        {
            StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/Data/" + fileName, false);
            writer.Write(information);
            writer.Close();
            writer.Dispose();
        }
        catch (FileNotFoundException e)
        {
            Debug.Log(e);
        }
    }
    static void Static_SaveSet(string fileName, string information)//存储数据设置数据
    {
        try
        {
            StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/Data/" + fileName, false);
            writer.Write(information);
            writer.Close();
            writer.Dispose();
        }
        catch (FileNotFoundException e)
        {
            Debug.Log(e);
        }
    }
    /// <summary>
    /// Returns only the first line, or null for an empty file. A missing file gives a fixed
    /// 13-character string, short enough to fail Start's length check for the basic settings.
    /// </summary>
    string ReadSet(string fileName) //读取数据设置数据
    {
        if (File.Exists(Application.persistentDataPath + "/Data/" + fileName))
        {
            StreamReader reader = new StreamReader(Application.persistentDataPath + "/Data/" + fileName);
            string line = reader.ReadLine();
            reader.Close();
            reader.Dispose();
            return line;
        }
        else
        {
            Debug.Log("000:读取文件失败:DataSet");
            return "0000090709060";
        }
    }
    /// <summary>
    /// The path is relative to the persistent data path; an existing folder is left as it is.
    /// </summary>
    void CreateFolder(string path)//创建文件夹
    {
        if (Directory.Exists(Application.persistentDataPath + "/" + path))  //如果文件夹存在就退出
        {
            Debug.Log("文件夹已存在:" + path);
            return;
        }
        Directory.CreateDirectory(Application.persistentDataPath + "/" + path);  //创建文件夹
    }
    /// <summary>
    /// The setter maps a request count to a tier: 1-20 gives 0, up to 50 gives 1, up to 70 gives 2,
    /// up to 100 gives 3, up to 500 gives 5, up to 1000 gives 10, and above that 20. Zero and
    /// negatives fail the first test but pass the second, so they give 1. For example, 300 gives 5.
    /// </summary>
    static public int MaxSendMessageICount//控制备份请求次数
    {
        get
        {
            if (maxSendMessageICount >= 0)
            {
                return maxSendMessageICount;
            }
            else
            {
                return 5;
            }
        }
        set
        {
            if (value > 0 && value <= 20)
            {
                maxSendMessageICount = 0;
            }
            else if (value <= 50)
            {
                maxSendMessageICount = 1;
            }
            else if (value <= 70)
            {
                maxSendMessageICount = 2;
            }
            else if (value <= 100)
            {
                maxSendMessageICount = 3;
            }
            else if (value <= 500)
            {
                maxSendMessageICount = 5;
            }
            else if (value <= 1000)
            {
                maxSendMessageICount = 10;
            }
            else
            {
                maxSendMessageICount = 20;
            }
        }
    }
}
