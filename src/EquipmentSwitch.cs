/*
 * Lets the player pick one of six swords. Each button stores the weapon's code in Arms, closes the
 * Weapon panel, swaps the weapon icon and activates only the matching sword object. Start restores
 * the choice from the stored Arms, and Update recalculates CSV from Arms every frame. WeaponSword
 * toggles the panel and refreshes the count texts whenever it opens. Arms, CSV and the counters
 * come from Data.
 */
using UnityEngine;
using UnityEngine.UI;
public class EquipmentSwitch : Data
{
    /// <summary>
    /// 装备加点
    /// </summary>
    public GameObject Weapon, WeaponImage;
    /// <summary>
    /// 木剑、铜剑、铁剑、银剑、金剑和铂金剑
    /// </summary>
    public GameObject WoodenSword, BronzeSword, IronSword, SilverSword, GoldenSword, PlatinumSword;
    /// <summary>
    /// 木剑、铜剑、铁剑、银剑、金剑和铂金剑的图片
    /// </summary>
    public Sprite WoodenImage, BronzeImage, IronImage, SilverImage, GoldenImage, PlatinumImage;
    // Start is called before the first frame update
    void Start()
    {
        // Code 7 reuses the wooden button, which stores 1, so a stored 7 becomes 1 on start. Other
        // unknown codes leave the scene unchanged.
        switch (Arms)
        {
            case 1: WoodenButtonUp(); break;
            case 2: BronzeButtonUp(); break;
            case 3: IronButtonUp(); break;
            case 4: SilverButtonUp(); break;
            case 5: GoldenButtonUp(); break;
            case 6: PlatinumButtonUp(); break;
            case 7: WoodenButtonUp(); break;
            default: break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        CSVChange();
    }
    public void WeaponSword()
    {
        // Opening the panel refreshes the texts; closing it leaves them as they are.
        if (!Weapon.activeInHierarchy)
        {
            Weapon.SetActive(true);

            EDChange();
        }
        else
        {
            Weapon.SetActive(false);
        }
    }
    /// <summary>
    /// 对按钮的控制，其他的都是一个样子
    /// </summary>
    public void WoodenButtonUp()//铜剑、铁剑、银剑、金剑和铂金剑
    {
        // Each button closes the panel after a choice and turns on exactly one of the six sword
        // objects.
        Arms = 1;
        Weapon.SetActive(false);
        // Sets overrideSprite, which Image draws instead of its own sprite, so the base sprite
        // stays as assigned.
        WeaponImage.GetComponent<Image>().overrideSprite = WoodenImage;
        WoodenSword.SetActive(true);
        BronzeSword.SetActive(false);
        IronSword.SetActive(false);
        SilverSword.SetActive(false);
        GoldenSword.SetActive(false);
        PlatinumSword.SetActive(false);
    }
    public void BronzeButtonUp()
    {
        Arms = 2;
        Weapon.SetActive(false);
        WeaponImage.GetComponent<Image>().overrideSprite = BronzeImage;
        WoodenSword.SetActive(false);
        BronzeSword.SetActive(true);
        IronSword.SetActive(false);
        SilverSword.SetActive(false);
        GoldenSword.SetActive(false);
        PlatinumSword.SetActive(false);
    }
    public void IronButtonUp()
    {
        Arms = 3;
        Weapon.SetActive(false);
        WeaponImage.GetComponent<Image>().overrideSprite = IronImage;
        WoodenSword.SetActive(false);
        BronzeSword.SetActive(false);
        IronSword.SetActive(true);
        SilverSword.SetActive(false);
        GoldenSword.SetActive(false);
        PlatinumSword.SetActive(false);
    }
    public void SilverButtonUp()
    {
        Arms = 4;
        Weapon.SetActive(false);
        WeaponImage.GetComponent<Image>().overrideSprite = SilverImage;
        WoodenSword.SetActive(false);
        BronzeSword.SetActive(false);
        IronSword.SetActive(false);
        SilverSword.SetActive(true);
        GoldenSword.SetActive(false);
        PlatinumSword.SetActive(false);
    }
    public void GoldenButtonUp()
    {
        Arms = 5;
        Weapon.SetActive(false);
        WeaponImage.GetComponent<Image>().overrideSprite = GoldenImage;
        WoodenSword.SetActive(false);
        BronzeSword.SetActive(false);
        IronSword.SetActive(false);
        SilverSword.SetActive(false);
        GoldenSword.SetActive(true);
        PlatinumSword.SetActive(false);
    }
    public void PlatinumButtonUp()
    {
        Arms = 6;
        Weapon.SetActive(false);
        WeaponImage.GetComponent<Image>().overrideSprite = PlatinumImage;
        WoodenSword.SetActive(false);
        BronzeSword.SetActive(false);
        IronSword.SetActive(false);
        SilverSword.SetActive(false);
        GoldenSword.SetActive(false);
        PlatinumSword.SetActive(true);
    }
    /// <summary>
    /// 更新文字
    /// </summary>
    public void EDChange()
    {
        // Each text is found by name, and GameObject.Find returns only active objects, so these
        // texts must be active when the panel opens. Seven counters are shown, including ArmsS7,
        // which has no button here.
        GameObject.Find("TextWoodenSwordC").GetComponent<Text>().text = ArmsS1.ToString();
        GameObject.Find("TextBronzeSwordC").GetComponent<Text>().text = ArmsS2.ToString();
        GameObject.Find("TextIronSwordC").GetComponent<Text>().text = ArmsS3.ToString();
        GameObject.Find("TextSilverSwordC").GetComponent<Text>().text = ArmsS4.ToString();
        GameObject.Find("TextGoldenSwordC").GetComponent<Text>().text = ArmsS5.ToString();
        GameObject.Find("TextPlatinumSwordC").GetComponent<Text>().text = ArmsS6.ToString();
        GameObject.Find("TextWorldSwordC").GetComponent<Text>().text = ArmsS7.ToString();
    }

    private void CSVChange()
    {
        // Scales the chosen weapon's counter by n/5 for weapon code n, multiplying before
        // dividing. For example, code 6 with ArmsS6 at 10 gives 10 * 6 / 5 = 12. Codes outside 1
        // to 7 leave CSV unchanged.
        switch (Arms)
        {
            case 1: CSV = ArmsS1 / 5; break;
            case 2: CSV = ArmsS2 * 2 / 5; break;
            case 3: CSV = ArmsS3 * 3 / 5; break;
            case 4: CSV = ArmsS4 * 4 / 5; break;
            case 5: CSV = ArmsS5 * 5 / 5; break;
            case 6: CSV = ArmsS6 * 6 / 5; break;
            case 7: CSV = ArmsS7 * 7 / 5; break;
        }
    }
}
