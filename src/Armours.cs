/*
 * Manages four armour slots (helmet, breastplate, leg armour, shoes). It turns an item number into
 * a data string through the UseOfProps component on RIC. The first four characters of that string
 * are a type code, and the item is equipped only if that code matches the slot. Equipping records
 * the item number in the static Data fields, activates the matching visual objects and fills the
 * slot's image and texts. The take-off methods hide the visuals for the worn item's type, reset
 * the Data field to 0 and restore the empty-slot look. Slot UI is looked up by object name on
 * every call, so those names must exist in the active scene.
 */
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;
using UnityEngine.UI;

public  class Armours : MonoBehaviour
{
   
    /// <summary>
    /// Holds the UseOfProps component that maps an item number to its data string; it must be
    /// assigned before any slot method runs.
    /// </summary>
    public GameObject RIC;
    /// <summary>
    /// Visuals switched per type code: e1 for 0001, e2 for 0002, the e3a/e3b pair for 0003 and the
    /// e4a/e4b pair for 0004.
    /// </summary>
    public GameObject e1;
    public GameObject e2;
    public GameObject e3a;
    public GameObject e3b;
    public GameObject e4a;
    public GameObject e4b;





    /// <summary>
    /// These properties read and write the fields above directly, and the switch code goes through
    /// them.
    /// </summary>
    public GameObject E1
    {
        get{ return e1;}
        set{ e1 = value;} 
    }

    public GameObject E2
    {
        get { return e2; }
        set { e2 = value; }
    }

    public  GameObject E3a
    {
        get { return e3a; }
        set { e3a = value; }
    }

    public GameObject E3b
    {
        get { return e3b; }
        set { e3b = value; }
    }

  
    public GameObject E4a
    {
        get { return e4a; }
        set { e4a = value; }
    }

    public GameObject E4b
    {
        get { return e4b; }
        set { e4b = value; }
    }






    void Start()
    {

    }

    void Update()
    {


    }


    /// <summary>
    /// Reads the worn helmet's data string before zeroing Data.Helmet, because the type code must
    /// come from the item still recorded; the string needs at least four characters or Substring
    /// throws.
    /// </summary>
    public void ImageHelmetUp()//帽子
    {
        Debug.Log(Data.Helmet);
        EquipmentTakeOff(EquipmentDataById(Data.Helmet).Substring(0, 4));
        Data.Helmet = 0;
        GameObject.Find("ImageHelmet").GetComponent<Image>().sprite = null;
        // With saturation 0, HSVToRGB gives a grey of brightness 0.8706 for the empty slot, in
        // place of the white used while an item is worn.
        GameObject.Find("ImageHelmet").GetComponent<Image>().color = Color.HSVToRGB(0, 0, 0.8706f);
        // Restores the localized empty-slot label through the Languages component on the object
        // named GameObject; the other slots use keys M6, M7 and M8.
        GameObject.Find("TextHelmet").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M5");
        GameObject.Find("TextHelmetC").GetComponent<Text>().text = "+0";



    }

    /// <summary>
    /// Same steps as ImageHelmetUp for the breastplate slot, without the debug log.
    /// </summary>
    public void ImageBreastplateUp()
    {
        EquipmentTakeOff(EquipmentDataById(Data.Breastplate).Substring(0, 4));
        Data.Breastplate = 0;
        GameObject.Find("ImageBreastplate").GetComponent<Image>().sprite = null;
        GameObject.Find("ImageBreastplate").GetComponent<Image>().color = Color.HSVToRGB(0, 0, 0.8706f);
        GameObject.Find("TextBreastplate").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M6");
        GameObject.Find("TextBreastplateC").GetComponent<Text>().text = "+0";



    }

    /// <summary>
    /// Same steps for the leg armour slot; type 0003 hides both E3a and E3b.
    /// </summary>
    public void ImageLegarmourUp()
    {
        EquipmentTakeOff(EquipmentDataById(Data.Legarmour).Substring(0, 4));
        Data.Legarmour = 0;

        GameObject.Find("ImageLegarmour").GetComponent<Image>().sprite = null;
        GameObject.Find("ImageLegarmour").GetComponent<Image>().color = Color.HSVToRGB(0, 0, 0.8706f);
        GameObject.Find("TextLegarmour").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M7");
        GameObject.Find("TextLegarmourC").GetComponent<Text>().text = "+0";



    }

    /// <summary>
    /// Same steps for the shoes slot; type 0004 hides both E4a and E4b.
    /// </summary>
    public void ImageShoseUp()
    {
        EquipmentTakeOff(EquipmentDataById(Data.Shose).Substring(0, 4));
        Data.Shose = 0;
        GameObject.Find("ImageShose").GetComponent<Image>().sprite = null;
        GameObject.Find("ImageShose").GetComponent<Image>().color = Color.HSVToRGB(0, 0, 0.8706f);
        GameObject.Find("TextShose").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("M8");
        GameObject.Find("TextShoseC").GetComponent<Text>().text = "+0";



    }


    /// <summary>
    /// 装备栏不穿装备
    /// </summary>
    /// <param name="EId"></param>设备类型名
    private  void EquipmentTakeOff(string EId)
    {
        // An unrecognised type code matches no case, so nothing is hidden.
        switch (EId)
        {
            case "0001":
                E1.SetActive(false);
                break;
            case "0002":
                E2.SetActive(false);
                break;
            case "0003":
                E3a.SetActive(false);
                E3b.SetActive(false);
                break;
            case "0004":
                E4a.SetActive(false);
                E4b.SetActive(false);
                break;
        }
    }


    /// <summary>
    /// Every slot method relies on the returned string starting with the type code and, for the
    /// bonus, holding digits at indexes 6 to 9.
    /// </summary>
    private string EquipmentDataById(int number)
    {
        return RIC.GetComponent<UseOfProps>().EquipmentDataById(number);


    }


    /// <summary>
    /// 装备帽子
    /// </summary>
    /// <param name="number"></param>
    public void PutHelmet(int number)
    {


        string equipment = EquipmentDataById(number);

        // Only type 0001 is accepted. For any other type the switch matches nothing, so
        // Data.Helmet, the visuals and the UI stay as they were.
        switch (equipment.Substring(0, 4))
        {
            case "0001":
                E1.SetActive(true);
                Data.Helmet = number;
                // The sprite path is built from the type code; Resources.Load with the as cast
                // yields null if no sprite is found there.
                GameObject.Find("ImageHelmet").GetComponent<Image>().sprite = Resources.Load("Images/Equipments/E0001", typeof(Sprite)) as Sprite;
                GameObject.Find("ImageHelmet").GetComponent<Image>().color = Color.white;
                GameObject.Find("TextHelmet").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("ME0001");
                // Characters 6 to 9 are parsed as the bonus, so "0012" shows "+12". Non-numeric
                // characters there make int.Parse throw after Data.Helmet has already been set.
                GameObject.Find("TextHelmetC").GetComponent<Text>().text ="+"+int.Parse(equipment.Substring(6,4));
                break;
        }



    }

    /// <summary>
    /// 装备胸甲
    /// </summary>
    /// <param name="number"></param>
    public  void PutBreastplate(int number)
    {


        string equipment = EquipmentDataById(number);

        // Only type 0002 is accepted; any other code leaves the breastplate slot unchanged.
        switch (equipment.Substring(0, 4))
        {
            case "0002":
                E2.SetActive(true);
                Data.Breastplate = number;
                GameObject.Find("ImageBreastplate").GetComponent<Image>().sprite = Resources.Load("Images/Equipments/E0002", typeof(Sprite)) as Sprite;
                GameObject.Find("ImageBreastplate").GetComponent<Image>().color = Color.white;
                GameObject.Find("TextBreastplate").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("ME0002");
                GameObject.Find("TextBreastplateC").GetComponent<Text>().text = "+" + int.Parse(equipment.Substring(6, 4));
                break;
        }



    }


    /// <summary>
    /// 装备腿甲
    /// </summary>
    /// <param name="number"></param>
    public void PutLegarmour(int number)
    {


        string equipment = EquipmentDataById(number);

        // Leg armour (type 0003) drives two visual objects, so E3a and E3b are activated together,
        // matching the pair that EquipmentTakeOff hides.
        switch (equipment.Substring(0, 4))
        {
            case "0003":
                E3a.SetActive(true);
                E3b.SetActive(true);
                Data.Legarmour = number;
                GameObject.Find("ImageLegarmour").GetComponent<Image>().sprite = Resources.Load("Images/Equipments/E0003", typeof(Sprite)) as Sprite;
                GameObject.Find("ImageLegarmour").GetComponent<Image>().color = Color.white;
                GameObject.Find("TextLegarmour").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("ME0003");
                GameObject.Find("TextLegarmourC").GetComponent<Text>().text = "+" + int.Parse(equipment.Substring(6, 4));
                break;
        }



    }


    /// <summary>
    /// 鞋子
    /// </summary>
    /// <param name="number"></param>
    public void PutShose(int number)
    {
     

        string equipment = EquipmentDataById(number);

        // Only type 0004 is accepted; both shoe visuals, E4a and E4b, are switched on together.
        switch (equipment.Substring(0, 4))
        {
            case "0004":
                E4a.SetActive(true);
                E4b.SetActive(true);
                Data.Shose = number;
                GameObject.Find("ImageShose").GetComponent<Image>().sprite = Resources.Load("Images/Equipments/E0004", typeof(Sprite)) as Sprite;
                GameObject.Find("ImageShose").GetComponent<Image>().color = Color.white;
                GameObject.Find("TextShose").GetComponent<Text>().text = GameObject.Find("GameObject").GetComponent<Languages>().LanguagesText("ME0004");
                GameObject.Find("TextShoseC").GetComponent<Text>().text = "+" + int.Parse(equipment.Substring(6, 4));
                break;
        }



    }

}
