/*
 * Draws one player slot of the room from shared UDPServer state, and the object's name,
 * LocalPlayer1 to LocalPlayer4, picks the slot number. Each frame the slot turns white and shows
 * the stored address when RoomPlayerState has that number, and black otherwise. The X control is
 * activated while RoomState is 1, the state StartServer sets for a host. ButtonX asks UDPServer to
 * drop the player in slots 2 to 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalPlayer : MonoBehaviour
{
    public GameObject PIP;
    public GameObject X;
    void Start()
    {
        
    }

    void Update()
    {
        if(UDPServer.RoomState==1)
        {
            X.SetActive(true);
            
        }
        if(gameObject.name == "LocalPlayer1")
        {
            if (UDPServer.RoomPlayerState.ContainsKey(1))
            {
                PIP.GetComponent<Text>().text = UDPServer.RoomPlayerState[1];
                gameObject.GetComponent<Image>().color = Color.white;
            }
            else
            {
                // An empty slot keeps its last address text; only the colour changes.
                gameObject.GetComponent<Image>().color = Color.black;
            }
        }
        else if (gameObject.name == "LocalPlayer2")
        {
            if (UDPServer.RoomPlayerState.ContainsKey(2))
            {
                PIP.GetComponent<Text>().text = UDPServer.RoomPlayerState[2];
                gameObject.GetComponent<Image>().color = Color.white;
            }
            else
            {
                gameObject.GetComponent<Image>().color = Color.black;
            }
        }
        else if (gameObject.name == "LocalPlayer3")
        {
            if (UDPServer.RoomPlayerState.ContainsKey(3))
            {
                PIP.GetComponent<Text>().text = UDPServer.RoomPlayerState[3];
                gameObject.GetComponent<Image>().color = Color.white;
            }
            else
            {
                gameObject.GetComponent<Image>().color = Color.black;
            }
        }
        else if (gameObject.name == "LocalPlayer4")
        {
            if (UDPServer.RoomPlayerState.ContainsKey(4))
            {
                PIP.GetComponent<Text>().text = UDPServer.RoomPlayerState[4];
                gameObject.GetComponent<Image>().color = Color.white;
            }
            else
            {
                gameObject.GetComponent<Image>().color = Color.black;
            }
        }
    }

    public void ButtonX()
    {
        switch (gameObject.name)
        {
            // Slot 1 holds the host's own address as stored by StartServer; pressing its X does
            // nothing.
            case "LocalPlayer1": { break; }
            // ClosePlayer receives the slot number, which matches the RoomPlayerState key this
            // slot displays.
            case "LocalPlayer2": { GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().ClosePlayer(2); break; }
            case "LocalPlayer3": { GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().ClosePlayer(3); break; }
            case "LocalPlayer4": { GameObject.Find("ButtonMultiplePlayer2").GetComponent<UDPServer>().ClosePlayer(4); break; }
            default: break;
        }
    }
}
