/*
 * Tracks a shared evil-point count, loaded from EvilPoints.txt through Data at start. Each frame
 * shows it as a number and as a red tint, and saves it whenever it differs from the previous
 * frame's value.
 */
using UnityEngine;
using UnityEngine.UI;

public class YourEvil : MonoBehaviour
{
	public GameObject backgroundRawImage;
	public GameObject textNum;
	private Color colorEvil = new Color(0,0,0);

	static int evilPoints;
	static int evilPointsLast;

    public static int EvilPoints
    {
        get
        {
            return evilPoints;
        }
        set
        {
            evilPoints =value;
        }
    }
	//静态量通过对象访问，对象访问在Update自动调用
	//EvilPoints的数据控制逻辑
    // Start is called before the first frame update
    void Start()
    {
        if ( Data.Read_Static("EvilPoints.txt") != null )
        {
            // int.Parse throws if the file holds anything other than an integer.
            EvilPoints = int.Parse(Data.Read_Static("EvilPoints.txt"));
        }
        else{
            EvilPoints = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (EvilPoints <= 255 && EvilPoints != 0)
        {
            // 0 gives black; other values up to 255 set red to points / 255, so 51 gives 0.2;
            // anything above 255 gives full red.
            colorEvil = new Color(EvilPoints / 255f,0.0f,0.0f);
        }              
        else if(EvilPoints == 0){
            colorEvil = new Color(0,0,0);
        }
        else
        {
            colorEvil = new Color(1f,0.0f,0.0f);
        }    

        backgroundRawImage.GetComponent<RawImage>().color = colorEvil;
        textNum.GetComponent<Text>().text = (EvilPoints).ToString();

//更新并保存

        if (YourEvil.evilPointsLast != YourEvil.evilPoints)
        {
            SaveEvil();
        }
        YourEvil.evilPointsLast = YourEvil.evilPoints;
    }

    private void SaveEvil()
    {
        GameObject.Find("GameObject").GetComponent<Data>().Save("EvilPoints.txt",(YourEvil.evilPoints).ToString());
    }
}
