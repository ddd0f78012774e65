using UnityEngine;


/// <summary>
/// Plays the chest animation from the tag on CW: Untagged opens it, any other tag closes it.
/// </summary>
public class Chest : MonoBehaviour
{
    private Animator ani = null;
    public GameObject CW;
    public GameObject C;
    private int i = 0;

    // Update is called once per frame
    void Update()
    {
        if (CW.gameObject.tag == "Untagged")
        {
            // Animator.name returns the GameObject's name, not the state, so these tests depend on
            // what C is named.
            if(C.GetComponent<Animator>().name!="Open")
            {
                C.GetComponent<Animator>().Play("OnOpen");
            }
        }
        else
        {
            if (C.GetComponent<Animator>().name == "OnOpen")
            {
                C.GetComponent<Animator>().Play("Close");
            }
        }
    }
}
