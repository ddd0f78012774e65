using UnityEngine;
using UnityEngine.UI;

public class NumberChange : MonoBehaviour
{
	public GameObject text;  //两个组建 滑动条+Text
	public GameObject Scroll;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
    	// Picks the text format from the slider name after its first nine characters; a name of
    	// nine characters or fewer throws.
    	switch((Scroll.name).Substring(9))
    	{
    		case "Audio": text.GetComponent<Text>().text = (Scroll.GetComponent<Scrollbar>().value*100).ToString();break;
    		// Frame sliders display with a +30 offset to match the 30..130 fps range.
    		case "Frame": text.GetComponent<Text>().text = (Scroll.GetComponent<Scrollbar>().value*100+30).ToString();break;
    		default : text.GetComponent<Text>().text = (Scroll.GetComponent<Scrollbar>().value*100).ToString();break;
    	}
    }
}
