using UnityEngine;
using System.Net;
using System.Net.Sockets;
using UnityEngine.UI;

/// <summary>
/// Prefills the IP input with this machine's IPv4 address.
/// </summary>
public class CurrentIP : MonoBehaviour
{
    public GameObject InputIP;
    void Start()
    {
        InputIP.GetComponent<InputField>().text = GetCurrentIP();
    }
    public static string GetCurrentIP()
    {
        // GAME_LAN_IP names this instance's LAN address; unset, it comes from the host name.
        if (!string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("GAME_LAN_IP"))) return System.Environment.GetEnvironmentVariable("GAME_LAN_IP");
        try
        {
            var adrList = Dns.GetHostEntry(Dns.GetHostName());
            for (int i = 0; i < adrList.AddressList.Length; i++)
            {
                // An IPv4 entry at index 0 is skipped at first; from index 1 on, or at once when it is
                // the only entry, the inner loop rescans from 0, so any IPv4 address still gets returned.
                if (adrList.AddressList[i].AddressFamily == AddressFamily.InterNetwork && i != 0)
                {
                    return adrList.AddressList[i].ToString();
                }

                if (i > 0 || adrList.AddressList.Length == 1)
                {
                    for (int k = 0; k < adrList.AddressList.Length; k++)
                    {
                        if (adrList.AddressList[k].AddressFamily == AddressFamily.InterNetwork)
                        {
                            return adrList.AddressList[k].ToString();
                        }
                    }
                }
            }
            // An empty string means no IPv4 address was found or the DNS lookup threw.
            return "";
        }
        catch
        {
            return "";
        }
    }
}
