/*
 * Keeps a four-line message log in TextMessage1: MessageUpdate writes the new line above the three
 * before it, then shifts the static history down. Each frame, Update drains queued entries from
 * the network and local lists under their locks. Get and GameOver build localized messages that
 * also go through MessageUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextMessage : Languages
{
	/// <summary>
	/// Static, so all instances share one history; Start clears it.
	/// </summary>
	static string Mess = "";
	static string Mess1 = "";
	static string Mess2 = "";
	static string Mess3 = "";

    // Start is called before the first frame update
    void Start()
    {
		Mess = "";
		Mess1 = "";
		Mess2 = "";
		Mess3 = "";

		// Languages 0 and 2 use fixed welcome text, 1 uses key M0x0, and other values leave the
		// text as it is.
		switch(DataSet.LanguageC)
		{
			default:break;
			case 0:gameObject.GetComponent<Text>().text = "Welcome to Sword is World!";break;
			case 1:gameObject.GetComponent<Text>().text = LanguagesText("M0x0");break;
			case 2:gameObject.GetComponent<Text>().text = "欢迎来到剑与世界";break;
		}
    }

    // Update is called once per frame
    void Update()
    {
        try{
	        lock (GameNetWork.Mess)
	        if (GameNetWork.Mess.Count > 1)
	        {
	            // Each pass shows the entry at index + 1, then removes index 1, which shifts later
	            // entries down. With a, b, c, d, one frame shows c and leaves a, c, d.
	            for(int index = 1; index + 1 < GameNetWork.Mess.Count;index++)
	            {
	            	MessageUpdate(GameNetWork.Mess[index+1].ToString());
	                GameNetWork.Mess.RemoveRange(1,1);
	            }
	        }
	    	lock (GameLocalNet.LocalMess)//接收线程也在加入
	    	if (GameLocalNet.LocalMess.Count > 1)
	        {
	            for(int index = 1; index + 1 < GameLocalNet.LocalMess.Count; index++)
	            {
	            	MessageUpdate(GameLocalNet.LocalMess[index+1].ToString());
	                GameLocalNet.LocalMess.RemoveRange(1,1);
	            } 
	        }
    	}
    	catch{}
    }

    public void MessageUpdate(string mess)
    {
		// The label shows the new line plus the three before it; Mess3 gets the oldest line but is
		// never displayed.
		GameObject.Find ("TextMessage1").GetComponent<Text> ().text = mess + "\n" + Mess+ "\n"+ Mess1+ "\n"+ Mess2 ;
		Mess3 = Mess2 ;
		Mess2 = Mess1 ;
		Mess1 = Mess ;
		Mess = mess ;
    }

    public void Get(int item, int count)
    {
    	string itemName = " ";
    	switch(item)
    	{
    	    case 1:  itemName = LanguagesText("MB0001");break;
    	    case 2:  itemName = LanguagesText("MB0002");break;
    	    case 3:  itemName = LanguagesText("MB0003");break;
    	    case 4:  itemName = LanguagesText("MB0004");break;
    	    case 5:  itemName = LanguagesText("MB0005");break;
    	}
    	// The item number is padded to four digits to form the key, overriding the switch: 7 gives
    	// MB0007, 42 gives MB0042 and 305 gives MB0305. Items of 1000 and above get an empty name.
    	if(item<10)
    	{
    		itemName = LanguagesText("MB000" + item.ToString());
    	}
    	else if(item<100)
    	{
    		itemName = LanguagesText("MB00" + item.ToString());
    	}
    	else if(item<1000)
    	{
    		itemName = LanguagesText("MB0" + item.ToString());
    	}
    	else
    	{
    		itemName = "";
    	}
		MessageUpdate("Get " + itemName + "*"+count);      //LanguagesText()不能够放在switch里面，switch要求参数为常量
    }
    
    public void TextMessageSubmit(string mess)
    {
    	MessageUpdate(mess);
    }

    public void GameOver(int result)
    {
    	switch(result){
    		// Result 0 shows YouWin and result 1 shows YouDead, both in the log and in a message
    		// box; any other value does nothing.
    		case 0:  MessageUpdate(LanguagesText("YouWin"));
    				GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane(LanguagesText("YouWin"));break;
			case 1:  MessageUpdate(LanguagesText("YouDead"));
					GameObject.Find("CanvasGameObject").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane(LanguagesText("YouDead"));break;
    	}
    }
}
