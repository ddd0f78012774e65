/*
 * Takes 20 life from the player through AttributeReductionOrAdd when this spear starts touching a
 * Player-tagged collider.
 */
using UnityEngine;


public class MGoblinSpearEquipment : MonoBehaviour
{

    void Start()
    {

    }
    void OnCollisionEnter(Collision collision)
    {
        Debug.Log(collision.collider.name+ collision.collider.tag);
        if (collision.collider.tag == "Player")
        {
            GameObject.Find("GameObject").GetComponent<AttributeReductionOrAdd>().LifeReduction(20);
        }

    }




}
