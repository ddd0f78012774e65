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
            // The animator's current state, not its object's name, tells whether the chest is open.
            if(!C.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("OnOpen"))
            {
                C.GetComponent<Animator>().Play("OnOpen");
            }
        }
        else
        {
            if (C.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("OnOpen"))
            {
                C.GetComponent<Animator>().Play("Close");
            }
        }
    }
}
