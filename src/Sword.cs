/*
 * On a trigger hit while MI is 3 or 4, shakes the main camera on its UD channel. Targets tagged
 * "M1" are first sent an UnderAttack message. Hits at other times or on other tags do nothing.
 */
using UnityEngine;

public class Sword : Data
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "M1")
        {
            if (MI == 3 || MI == 4)
            {
                Debug.Log("Sword-" + collider.name);
                collider.gameObject.SendMessage("UnderAttack");
                GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeUD(1);
            }
        }
        else if (collider.tag == "Player")
        {
            if (MI == 3 || MI == 4)
            {
                GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeUD(1);
            }
        }
        else if (collider.tag == "PlayerMore")
        {
            if (MI == 3 || MI == 4)
            {
                GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeUD(1);
            }
        }

    }
}
