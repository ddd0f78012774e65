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
            var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            for (int i = 0; i < hostEntry.AddressList.Length; i++)
            {
                // An IPv4 entry at index 0 is skipped at first; from index 1 on, or at once when it is
                // the only entry, the inner loop rescans from 0, so any IPv4 address still gets returned.
                if (hostEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork && i != 0)
                {
                    return hostEntry.AddressList[i].ToString();
                }

                if (i > 0 || hostEntry.AddressList.Length == 1)
                {
                    for (int k = 0; k < hostEntry.AddressList.Length; k++)
                    {
                        if (hostEntry.AddressList[k].AddressFamily == AddressFamily.InterNetwork)
                        {
                            return hostEntry.AddressList[k].ToString();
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
