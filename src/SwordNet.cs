/*
 * Applies a networked player's sword hits and picks the rule by DataSet.NetState. Every rule
 * requires MI1 to be 3 or 4. Hits on the local "Player" cost life equal to A1 and shake the
 * camera. In state "L", hits on "M1" targets are instead forwarded as a numbered UnderAttackNet
 * message. Outside "L" and "l", MI1 and A1 come from the PlayerMore component; in those states
 * they come from LocalNetPlayers.
 */
using UnityEngine;

public class SwordNet : MonoBehaviour
{
    /// <summary>
    /// PlayerMore supplies the MI1 and A1 values. PlayerCon's name picks the message number in
    /// state "L".
    /// </summary>
    public GameObject PlayerMore,PlayerCon;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider collider)
    {
        // This block and the two below are exclusive: this one runs for every state except "L" and
        // "l".
        if (DataSet.NetState != "L" && DataSet.NetState != "l")
        {
            if (collider.tag == "Player")
            {
                if (PlayerMore.GetComponent<PlayerMore>().MI1 == 3 || PlayerMore.GetComponent<PlayerMore>().MI1 == 4)
                {
                    GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(PlayerMore.GetComponent<PlayerMore>().A1);
                    GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeUD(1);
                }
            }
        }

        if(DataSet.NetState =="L")
        {
            if (collider.tag == "M1" && (PlayerMore.GetComponent<LocalNetPlayers>().MI1 == 3 || PlayerMore.GetComponent<LocalNetPlayers>().MI1 == 4))
            {
                // PlayerCon's name, P1 to P4, chooses which UnderAttackNet message the target
                // receives; any other name sends none.
                if (PlayerCon.name == "P1")
                {
                    collider.gameObject.SendMessage("UnderAttackNet1");
                }
                else if (PlayerCon.name == "P2")
                {
                    collider.gameObject.SendMessage("UnderAttackNet2");
                }
                else if (PlayerCon.name == "P3")
                {
                    collider.gameObject.SendMessage("UnderAttackNet3");
                }
                else if (PlayerCon.name == "P4")
                {
                    collider.gameObject.SendMessage("UnderAttackNet4");
                }
            }

            else if (collider.tag == "Player")
            {
                if (PlayerMore.GetComponent<LocalNetPlayers>().MI1 == 3 || PlayerMore.GetComponent<LocalNetPlayers>().MI1 == 4)
                {
                    GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(PlayerMore.GetComponent<LocalNetPlayers>().A1);
                    GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeUD(1);
                }
            }
        }

        else if (DataSet.NetState == "l")
        {
            // In state "l" only hits on "Player" count; "M1" targets are sent no message.
            if (collider.tag == "Player")
            {
                if (PlayerMore.GetComponent<LocalNetPlayers>().MI1 == 3 || PlayerMore.GetComponent<LocalNetPlayers>().MI1 == 4)
                {
                    GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(PlayerMore.GetComponent<LocalNetPlayers>().A1);
                    GameObject.Find("Main Camera").GetComponent<PlayerCamera>().CameraShakeUD(1);
                }
            }
        }
    }
}
