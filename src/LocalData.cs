/*
 * Loads and saves the local-network settings in LocalNetData.txt under
 * Application.persistentDataPath/Data. Start runs only in scene Main1 under state l or L. It reads
 * the file, rewrites it with defaults when the first five characters are not 10000, and parses its
 * CRLF-separated lines into the static IPP1 to IPP4 and IIP. SaveLocalData writes the same layout
 * back.
 */
using System.IO;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LocalData : MonoBehaviour
{
    static string iIP;
    static string iPP1;
    static string iPP2;
    static string iPP3;
    static string iPP4;
    static int roomNumber;
    static string serverIP;
    // Use this for initialization
    void Start()
    {
        if (SceneManager.GetActiveScene().name == "Main1")
        {
            if (DataSet.NetState == "l" || DataSet.NetState == "L")
            {
                string settings;
                settings = ReadLocalSet("LocalNetData.txt");
                // A missing file yields a fixed fallback string that fails this check, so the
                // defaults are written and read again.
                if (settings.Substring(0, 5) != "10000")
                {
                    SaveLocalSet("LocalNetData.txt", "10000\r\n127.0.0.1\r\n\r\n\r\n\r\n");
                    settings = ReadLocalSet("LocalNetData.txt");
                }
                // Count tracks which line ends at each \r: the first ends the header, the next
                // four fill IPP1 to IPP4, and the sixth fills IIP. The default text has five line
                // ends, so IPP1 gets the default address, IPP2 to IPP4 are empty, and IIP keeps
                // its old value.
                int start = 0, Count = 0;
                for (int i = 0; i < settings.Length; i++)
                {
                    if (settings.Substring(i, 1) == "\r")
                    {
                        if (Count == 0)
                        {
                            Count = 1;
                        }
                        else if (Count == 1)
                        {
                            Count = 2;
                            IPP1 = settings.Substring(start, i - start);

                        }
                        else if (Count == 2)
                        {
                            Count = 3;
                            IPP2 = settings.Substring(start, i - start);
                        }
                        else if (Count == 3)
                        {
                            Count = 4;
                            IPP3 = settings.Substring(start, i - start);
                        }
                        else if (Count == 4)
                        {
                            Count = 5;
                            IPP4 = settings.Substring(start, i - start);
                        }
                        else if (Count == 5)
                        {
                            Count = 6;
                            IIP = settings.Substring(start, i - start);
                        }
                        // Moves past both characters of \r\n to the start of the next line.
                        start = i + 2;
                    }
                }
            }
        }
        Debug.Log(IIP + ":" + IPP1 + ":" + IPP2 + ":" + IPP3 + ":" + IPP4);
    }
    /// <summary>
    /// Static storage keeps these values across scenes. RoomNumber and ServerIP are not filled by
    /// this class.
    /// </summary>
    public static string IIP
    {
        get { return iIP; }
        set { iIP = value; }
    }
    public static String IPP1
    {
        get { return iPP1; }
        set { iPP1 = value; }
    }
    public static String IPP2
    {
        get { return iPP2; }
        set { iPP2 = value; }
    }
    public static String IPP3
    {
        get { return iPP3; }
        set { iPP3 = value; }
    }
    public static String IPP4
    {
        get { return iPP4; }
        set { iPP4 = value; }
    }
    public static int RoomNumber
    {
        get { return roomNumber; }
        set { roomNumber = value; }
    }
    public static string ServerIP
    {
        get { return serverIP; }
        set { serverIP = value; }
    }
    public void SaveLocalData()
    {
        // Writes the header, then IPP1 to IPP4 and IIP, each ending in \r\n, matching what Start
        // parses.
        SaveLocalSet("LocalNetData.txt", "10000\r\n" + IPP1 + "\r\n" + IPP2 + "\r\n" + IPP3 + "\r\n" + IPP4 + "\r\n" + IIP + "\r\n");
    }
    private void SaveLocalSet(String fileName, String information)
    {

        try
        {
            // FileMode.Create replaces any existing file with the new text.
            StreamWriter StreamW = new StreamWriter(new FileStream(Application.persistentDataPath + "/Data/" + fileName, FileMode.Create));
            StreamW.Write(information);
            StreamW.Close();
            StreamW.Dispose();
        }
        catch (FileNotFoundException e)
        {
            Debug.Log(e);
        }

    }

    /// <summary>
    /// Returns the whole file text, or the fixed fallback string when the file does not exist.
    /// </summary>
    private String ReadLocalSet(String fileName)
    {
        if (File.Exists(Application.persistentDataPath + "//Data/" + fileName))
        {
            // 创建一个 StreamReader
            StreamReader StreamR = new StreamReader(new FileStream(Application.persistentDataPath + "/Data/" + fileName, FileMode.Open));
            // 读取文件信息
            string tempstr = StreamR.ReadToEnd();
            StreamR.Close();
            StreamR.Dispose();
            // 返回得到信息
            return tempstr;
        }
        else
        {
            Debug.Log("000");
            return "0000090709060";
        }
    }
}
