/*
 * Switches the bag between item categories and two pages. Each button stores the chosen page and
 * category in PageChoice and TypeChoice, inherited from BagGoods. ButtonColourChange then hides
 * the confirm image, grays every button, highlights the chosen page and category, and runs that
 * category's method from BagGoods. Start selects category 1 on page 1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 背包类型控制
/// </summary>
public class BagTypeAndPage : BagGoods
{
    /// <summary>
    /// 根据一线物品涉及的背包类型定义一个游戏对象
    /// </summary>
    public GameObject Type1, Type2, Type3, Type4, Type5, Type6, Type9;
    public GameObject PageCount1, PageCount2;
    // Start is called before the first frame update
    void Start()
    {
        ButtonStoneUp();
    }
    /// <summary>
    /// 将背包设置问矿石，其他的和这个函数是一样的道理
    /// </summary>
    public void ButtonStoneUp()
    {
        // Picking a category always goes back to page 1; the other category buttons do the same
        // with their own codes.
        PageChoice = 1; TypeChoice = 1;
        ButtonColourChange();
    }
    public void ButtonBotanyUp()
    {
        PageChoice = 1; TypeChoice = 2;
        ButtonColourChange();
    }
    public void ButtonFoodUp()
    {
        PageChoice = 1; TypeChoice = 3;
        ButtonColourChange();
    }
    public void ButtonDyeUp()
    {
        PageChoice = 1; TypeChoice = 4;
        ButtonColourChange();
    }
    public void ButtonMineralUp()
    {
        PageChoice = 1; TypeChoice = 5;
        ButtonColourChange();
    }
    public void ButtonOtherUp()
    {
        PageChoice = 1; TypeChoice = 6;
        ButtonColourChange();
    }
    public void ButtonEquipmentUp()
    {
        PageChoice = 1; TypeChoice = 9;
        ButtonColourChange();
    }
    /// <summary>
    /// Page buttons change only the page and keep the current category.
    /// </summary>
    public void ButtonPageCount1Up()
    {
        PageChoice = 1;
        ButtonColourChange();
    }
    public void ButtonPageCount2Up()
    {
        PageChoice = 2;
        ButtonColourChange();
    }
    public void ButtonColourChange()
    {
        // Find returns null when no active RawImageConfirm exists, so the check avoids calling
        // SetActive on null.
        if (GameObject.Find("RawImageConfirm"))
        {
            GameObject.Find("RawImageConfirm").SetActive(false);
        }
        Type1.GetComponent<Image>().color = Color.gray;
        Type2.GetComponent<Image>().color = Color.gray;
        Type3.GetComponent<Image>().color = Color.gray;
        Type4.GetComponent<Image>().color = Color.gray;
        Type5.GetComponent<Image>().color = Color.gray;
        Type6.GetComponent<Image>().color = Color.gray;
        Type9.GetComponent<Image>().color = Color.gray;
        PageCount1.GetComponent<Image>().color = Color.gray;
        PageCount2.GetComponent<Image>().color = Color.gray;
        // Page values other than 1 and 2 leave both page buttons gray.
        switch (PageChoice)
        {
            case 1:
                PageCount1.GetComponent<Image>().color = Color.white;
                break;
            case 2:
                PageCount2.GetComponent<Image>().color = Color.white;
                break;
        }
        // Category codes are 1 to 6 and 9. Any other code runs no category method and leaves every
        // category button gray.
        switch (TypeChoice)
        {
            case 1:
                StoneSort();
                Type1.GetComponent<Image>().color = Color.white;
                break;
            case 2:
                BotanySort();
                Type2.GetComponent<Image>().color = Color.white;
                break;
            case 3:
                FoodSort();
                Type3.GetComponent<Image>().color = Color.white;
                break;
            case 4:
                DyeSort();
                Type4.GetComponent<Image>().color = Color.white;
                break;
            case 5:
                MineralSort();
                Type5.GetComponent<Image>().color = Color.white;
                break;
            case 6:
                OtherSort();
                Type6.GetComponent<Image>().color = Color.white;
                break;
            case 9:
                EquipmentSort();
                Type9.GetComponent<Image>().color = Color.white;
                break;
        }
    }
}
