/*
 * Plays a reveal animation each time the object is enabled. MaskMove sets the starting pose and
 * sets state to 1. FixedUpdate then slides both masks and widens Raw each physics tick until Mask1
 * passes x = -500. state is static, so all instances share it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSetMask : MonoBehaviour
{
	public GameObject Raw;
	public GameObject Mask1;
	public GameObject Mask2;
	static int state;

    // Start is called before the first frame update
    void Start()
    {
        return;
    }

    void Awake()
    {
    	MaskMove();
    }

    void OnEnable()
    {
    	MaskMove();
    }

    void FixedUpdate()
    {
        if(state == 1)
        {
        	// Mask1 moves left at 5 units per second and Mask2 moves right at 20, in local space,
        	// scaled by the physics step.
        	Mask1.transform.Translate(Vector3.left * Time.deltaTime * 5, Space.Self);
        	Mask2.transform.Translate(Vector3.right * Time.deltaTime * 20, Space.Self);

        	Raw.GetComponent<RectTransform>().sizeDelta = new Vector2(Raw.GetComponent<RectTransform>().sizeDelta.y + 50,Raw.GetComponent<RectTransform>().sizeDelta.y); 

        	// When Mask1 reaches x <= -500 both masks are parked at -500, the image is widened to
        	// 4000, and the animation stops.
        	if (Mask1.transform.localPosition.x <= -500)
        	{
        		Mask1.transform.localPosition = new Vector3(-500,Mask1.transform.localPosition.y,0);
        		Mask2.transform.localPosition = new Vector3(-500,Mask2.transform.localPosition.y,0);

        		Raw.GetComponent<RectTransform>().sizeDelta = new Vector2(4000 ,Raw.GetComponent<RectTransform>().sizeDelta.y);

        		state = 0;
        	}
        }
    }

    public void MaskMove()
    {
		// The start pose is a width of 500 with masks at x = 0 and x = -2000. Awake and OnEnable
		// both call this, so the animation restarts from this pose on every enable.
		Raw.GetComponent<RectTransform>().sizeDelta = new Vector2(500 ,Raw.GetComponent<RectTransform>().sizeDelta.y);

    	Mask1.transform.localPosition = new Vector3(0,Mask1.transform.localPosition.y,0);
    	Mask2.transform.localPosition = new Vector3(-2000,Mask2.transform.localPosition.y,0);

    	state = 1;

    }  
}
