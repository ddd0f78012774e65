/*
 * Each frame, shows ButtonStartLocal only while UDPServer.RoomState is 1 and hides it otherwise.
 */
using UnityEngine;

public class lLocalRoom : MonoBehaviour
{
    public GameObject ButtonStartLocal;
    void Start()
    {
        
    }

    void Update()
    {
        if (UDPServer.RoomState != 1)
        {
            ButtonStartLocal.SetActive(false);
        }
        else
        {
            ButtonStartLocal.SetActive(true);
        }
    }
}
