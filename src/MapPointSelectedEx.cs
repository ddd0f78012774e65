/*
 * Places the Ex and Button children on the prompt's inner side, choosing one of four fixed layouts
 * from the signs of this object's local position. A coordinate of exactly zero counts as the
 * non-positive side.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapPointSelectedEx : MonoBehaviour
{
    public GameObject Ex;
    public GameObject Button;
    public void ExPositionCalibartion()
    {
        // Example: local position (100, -50) takes the right-lower branch, giving Ex (-50, 180)
        // and Button (-130, -160).
        if (this.transform.localPosition.x > 0)
        {
            if (this.transform.localPosition.y > 0)
            {
                Ex.transform.localPosition = new Vector3(-210, -50, 0);
                this.Button.transform.localPosition = new Vector3(185, -70, 0);
            }
           else if (this.transform.localPosition.y <= 0)
            {
                Ex.transform.localPosition = new Vector3(-50, 180, 0);
                this.Button.transform.localPosition = new Vector3(-130, -160, 0);
            }
        }
        else if(this.transform.localPosition.x <= 0)
        {
            if (this.transform.localPosition.y > 0)
            {
                Ex.transform.localPosition = new Vector3(360, 50, 0);
                this.Button.transform.localPosition = new Vector3(-340, 70, 0);
            }
            else if (this.transform.localPosition.y <= 0)
            {
                Ex.transform.localPosition = new Vector3(200, -180, 0);
                this.Button.transform.localPosition = new Vector3(-20, 160, 0);
            }
        }
    }
}
