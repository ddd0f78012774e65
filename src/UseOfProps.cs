/*
 * Handles clicks on bag items. ButtonDown turns the mouse position into a slot number from 1 to 25
 * and checks it against the bag size. It then either shows the item's name and description or,
 * when the processing window is open, moves the item into the first free processing slot. UseOP
 * and ButtonDiscardDown act on the same selection through the static SelectedSlot, reading either
 * the ten-character entries in BagII or, on tab 9, the fifty equipment fields E1 to E50 held by
 * Data. Both end by calling ButtonColourChange on the Scroll View's BagTypeAndPage, and
 * OtherMouseUp hides the button and clears the selection.
 */
using UnityEngine;

public class UseOfProps : BagProcess
{
    /// <summary>
    /// Static, so every UseOfProps instance and any other class share one selection; OtherMouseUp
    /// sets it back to 0.
    /// </summary>
    private static int selectedSlot;
    private Vector3 startPosition;                      //背包详情位置
    public static int SelectedSlot { get { return selectedSlot; } set { selectedSlot = value; } }               //点击背包物品编号
    /// <summary>
    /// For example, slot 3 on page 2 is entry 28, and ButtonDown hides the button whenever this
    /// value exceeds BagCount.
    /// </summary>
    private int SelectedEntry { get { return BagGoods.PageChoice == 2 ? SelectedSlot + 25 : SelectedSlot; } }  //SelectedSlot's entry in BagII (page 2 counts on from 25)
    /// <summary>
    /// While this window is active, clicks feed the processing slots instead of showing item
    /// details.
    /// </summary>
    public GameObject ImageProcess;               //加工窗口

    void Start()
    {
        startPosition = this.transform.position;        //记录初始位置
    }

    void Update()
    {
        
    }

    //按下
    public void ButtonDown()
    {       
        // With the processing window open, the button is not switched on here, so the click only
        // selects an item for processing.
        if (!ImageProcess.activeInHierarchy)
        {
           // Only the button itself is switched on; the slot lookup and the checks below run
           // either way.
           this.gameObject.SetActive(true);     //启用背包详情按钮           
        }  
        //移动详情按钮至鼠标点击位置
        Vector3 MousePos = new Vector3(((Input.mousePosition.x/Screen.width)*1920), ((Input.mousePosition.y/Screen.height)*826), 0);
        // Mouse pixels are scaled to a 1920 by 826 frame, and the offset subtracts 960 and 415
        // from that position. For example, a click at pixel (1200, 400) on a 1920 by 1080 screen
        // gives (1200, 305.9) and an offset of (240, -109.1). That is column 1 because 240 is over
        // 190, and row 4 because -109.1 lies between -220 and -95, so the result is slot 16.
        this.gameObject.transform.localPosition = MousePos;
        //背包编号获取
        Vector3 offset = new Vector3(this.gameObject.transform.localPosition.x-960,this.gameObject.transform.localPosition.y-415,this.gameObject.transform.localPosition.z);
        // The grid is 5 columns by 5 rows, numbered 1 to 25 row by row from the top left. Columns
        // start at x offsets 190, 315, 445, 575 and 705; rows start at y offsets 150, 30, -95,
        // -220 and -340. For example, offset (600, 0) is column 4, row 3, giving slot 14. A click
        // left of 190 or below -340 leaves SelectedSlot at its previous value.
        if (offset.x > 705)
        {
            if (offset.y > 150) { SelectedSlot = 5; }
            else if (offset.y > 30) { SelectedSlot = 10; }
            else if (offset.y > -95) { SelectedSlot = 15; }
            else if (offset.y > -220) { SelectedSlot = 20; }
            else if (offset.y > -340) { SelectedSlot = 25; }
        }
        else if (offset.x > 575)
        {
            if (offset.y > 150) { SelectedSlot = 4; }
            else if (offset.y > 30) { SelectedSlot = 9; }
            else if (offset.y > -95) { SelectedSlot = 14; }
            else if (offset.y > -220) { SelectedSlot = 19; }
            else if (offset.y > -340) { SelectedSlot = 24; }
        }
        else if (offset.x > 445)
        {
            if (offset.y > 150) { SelectedSlot = 3; }
            else if (offset.y > 30) { SelectedSlot = 8; }
            else if (offset.y > -95) { SelectedSlot = 13; }
            else if (offset.y > -220) { SelectedSlot = 18; }
            else if (offset.y > -340) { SelectedSlot = 23; }
        }
        else if (offset.x > 315)
        {
            if (offset.y > 150) { SelectedSlot = 2; }
            else if (offset.y > 30) { SelectedSlot = 7; }
            else if (offset.y > -95) { SelectedSlot = 12; }
            else if (offset.y > -220) { SelectedSlot = 17; }
            else if (offset.y > -340) { SelectedSlot = 22; }
        }
        else if (offset.x > 190)
        {
            if (offset.y > 150) { SelectedSlot = 1; }
            else if (offset.y > 30) { SelectedSlot = 6; }
            else if (offset.y > -95) { SelectedSlot = 11; }
            else if (offset.y > -220) { SelectedSlot = 16; }
            else if (offset.y > -340) { SelectedSlot = 21; }
        }
        //控制不超出背包物品总数
        if (SelectedEntry > BagCount)
        {
            // Slots past the last stored entry hide the button; BagCount is compared with the
            // page-adjusted entry, not with the raw slot.
            this.gameObject.SetActive(false);
        }
        //背包详情描述   
        else if (!ImageProcess.activeInHierarchy)
        {
            // On tab 9 the item comes from Data's E fields rather than from BagII.
            if (BagGoods.TypeChoice == 9)
            {
                // Counts filled fields from E1 until the count reaches the selected position, then
                // replaces the count with that field's 1-based number. For example, with E1 and E3
                // set and E2 null, slot 2 on page 1 reaches a count of 2 at E = 2, so EquipmentC
                // becomes 3 and E3 is described.
                int EquipmentC = 0;
                // If no field matches, the loop runs all fifty times, and EquipmentC ends as the
                // number of filled fields.
                for (int E = 0; E < 50; E++)
                {
                    switch (E)
                    {
                        case 0: if (Data.E1 != null) EquipmentC += 1; break;
                        case 1: if (Data.E2 != null) EquipmentC += 1; break;
                        case 2: if (Data.E3 != null) EquipmentC += 1; break;
                        case 3: if (Data.E4 != null) EquipmentC += 1; break;
                        case 4: if (Data.E5 != null) EquipmentC += 1; break;
                        case 5: if (Data.E6 != null) EquipmentC += 1; break;
                        case 6: if (Data.E7 != null) EquipmentC += 1; break;
                        case 7: if (Data.E8 != null) EquipmentC += 1; break;
                        case 8: if (Data.E9 != null) EquipmentC += 1; break;
                        case 9: if (Data.E10 != null) EquipmentC += 1; break;
                        case 10: if (Data.E11 != null) EquipmentC += 1; break;
                        case 11: if (Data.E12 != null) EquipmentC += 1; break;
                        case 12: if (Data.E13 != null) EquipmentC += 1; break;
                        case 13: if (Data.E14 != null) EquipmentC += 1; break;
                        case 14: if (Data.E15 != null) EquipmentC += 1; break;
                        case 15: if (Data.E16 != null) EquipmentC += 1; break;
                        case 16: if (Data.E17 != null) EquipmentC += 1; break;
                        case 17: if (Data.E18 != null) EquipmentC += 1; break;
                        case 18: if (Data.E19 != null) EquipmentC += 1; break;
                        case 19: if (Data.E20 != null) EquipmentC += 1; break;
                        case 20: if (Data.E21 != null) EquipmentC += 1; break;
                        case 21: if (Data.E22 != null) EquipmentC += 1; break;
                        case 22: if (Data.E23 != null) EquipmentC += 1; break;
                        case 23: if (Data.E24 != null) EquipmentC += 1; break;
                        case 24: if (Data.E25 != null) EquipmentC += 1; break;
                        case 25: if (Data.E26 != null) EquipmentC += 1; break;
                        case 26: if (Data.E27 != null) EquipmentC += 1; break;
                        case 27: if (Data.E28 != null) EquipmentC += 1; break;
                        case 28: if (Data.E29 != null) EquipmentC += 1; break;
                        case 29: if (Data.E30 != null) EquipmentC += 1; break;
                        case 30: if (Data.E31 != null) EquipmentC += 1; break;
                        case 31: if (Data.E32 != null) EquipmentC += 1; break;
                        case 32: if (Data.E33 != null) EquipmentC += 1; break;
                        case 33: if (Data.E34 != null) EquipmentC += 1; break;
                        case 34: if (Data.E35 != null) EquipmentC += 1; break;
                        case 35: if (Data.E36 != null) EquipmentC += 1; break;
                        case 36: if (Data.E37 != null) EquipmentC += 1; break;
                        case 37: if (Data.E38 != null) EquipmentC += 1; break;
                        case 38: if (Data.E39 != null) EquipmentC += 1; break;
                        case 39: if (Data.E40 != null) EquipmentC += 1; break;
                        case 40: if (Data.E41 != null) EquipmentC += 1; break;
                        case 41: if (Data.E42 != null) EquipmentC += 1; break;
                        case 42: if (Data.E43 != null) EquipmentC += 1; break;
                        case 43: if (Data.E44 != null) EquipmentC += 1; break;
                        case 44: if (Data.E45 != null) EquipmentC += 1; break;
                        case 45: if (Data.E46 != null) EquipmentC += 1; break;
                        case 46: if (Data.E47 != null) EquipmentC += 1; break;
                        case 47: if (Data.E48 != null) EquipmentC += 1; break;
                        case 48: if (Data.E49 != null) EquipmentC += 1; break;
                        case 49: if (Data.E50 != null) EquipmentC += 1; break;
                    }
                    // Page 1 matches counts 1 to 25 and page 2 matches counts 26 to 50, so slot 1
                    // on page 2 stops at the 26th filled field.
                    if (EquipmentC == SelectedSlot && BagGoods.PageChoice == 1)
                    {
                        EquipmentC = E + 1; break;
                    }
                    if (EquipmentC == SelectedSlot + 25 && BagGoods.PageChoice == 2)
                    {
                        EquipmentC = E + 1; break;
                    }
                   
                }
                // The first four characters of the equipment string pick its kind; codes 0001 to
                // 0004 have descriptions, and any other code shows nothing.
                string typeCode = EquipmentDataById(EquipmentC).Substring(0, 4);
                switch (typeCode)
                {
                    case "0001": ShowInformation(LanguagesText("ME0001"), "保护好自己！！！\r\n\r\n    护甲+1"); break;
                    case "0002": ShowInformation(LanguagesText("ME0002"), "保护好自己！！！\r\n\r\n    护甲+1"); break;
                    case "0003": ShowInformation(LanguagesText("ME0003"), "保护好自己！！！\r\n\r\n    护甲+1"); break;
                    case "0004": ShowInformation(LanguagesText("ME0004"), "保护好自己！！！\r\n\r\n    护甲+1"); break;
                }
            }
            else
            {
                // Each BagII entry is ten characters wide, and the four-character item code starts
                // one character in, so entry 3 reads characters 21 to 24. Codes not listed fall to
                // the default, which shows the ??? key and text.
                switch (BagII.Substring((SelectedEntry - 1) * 10 + 1, 4))
                {
                    case "0001":ShowInformation(LanguagesText("MB0001"), "回复一定生命值\r\n\r\n     生命+10"); break;
                    case "0002": ShowInformation(LanguagesText("MB0002"), "可用于强化木质武器/装备"); break;
                    case "0003": ShowInformation(LanguagesText("MB0003"), "可用于强化铜质武器/装备"); break;
                    case "0004": ShowInformation(LanguagesText("MB0004"), "增加你的经验值\r\n\r\n     经验+1"); break;
                    case "0005": ShowInformation(LanguagesText("MB0005"), "回复一定生命值\r\n\r\n     生命+5"); break;
                    case "0053": ShowInformation(LanguagesText("MB0053"), "可用于强化铁质武器/装备"); break;
                    case "0054": ShowInformation(LanguagesText("MB0054"), "可用于强化银质武器/装备"); break;
                    case "0055": ShowInformation(LanguagesText("MB0055"), "可用于强化金质武器/装备"); break;
                    case "0056": ShowInformation(LanguagesText("MB0056"), "可用于强化铂金质武器/装备"); break;
                    case "0083": ShowInformation(LanguagesText("MB0083"), "如果你不怕刺的话，可以直接食用"); break;
                    case "0081": ShowInformation(LanguagesText("MB0081"), "回复少许生命\r\n\r\n     生命+5"); break;
                    case "0082": ShowInformation(LanguagesText("MB0082"), "嗯~不错的美味，或许还可以放点盐\r\n\r\n     生命+10"); break;
                    default: ShowInformation(LanguagesText("???"), "???"); break;
                }
            }
        }
        //如果背包物品加工面板开启则加工选择物品
        if (ImageProcess.activeInHierarchy && BagGoods.TypeChoice != 9 && SelectedEntry <= BagCount)
        {
            // Equipment and empty slots are never sent to crafting.
            GoodsProcess();
        }
    }
    /// <summary>
    /// Looks up the details panel by name on every call; GameObject.Find skips inactive objects, so
    /// EmptyInformationOfGoods must be active when an item is clicked.
    /// </summary>
    void ShowInformation(string name, string information)
    {
        // The name comes from LanguagesText through the item's key, while the description is
        // passed as it is written.
        GameObject.Find("EmptyInformationOfGoods").GetComponent<InformationOfGoods>().show(name, information);
    }

    //鼠标抬起
    public void OtherMouseUp()
    {
        // Hiding the button and setting SelectedSlot to 0 means a later Use or Discard with no new click
        // would read an invalid BagII offset.
        this.gameObject.SetActive(false);           //加工详情停用
        Vector3 Position = new Vector3(960, 413, 0);//加工详情归位
        this.gameObject.transform.localPosition = Position;
        SelectedSlot = 0;
    }

    //使用物品
    public void UseOP()
    {
        // Acts on the selection left by the last ButtonDown. On tab 9 the selected piece is found
        // by the counting search and put on through the Armours component of EmptyArmours; its
        // four-character kind decides which Put method is called.
        if (BagGoods.TypeChoice == 9)
        {
            int EquipmentC = 0;
            // This is the same counting search as in ButtonDown: it stops at the field whose
            // running count of filled fields equals the page-adjusted slot.
            for (int E = 0; E < 50; E++)
            {
                switch (E)
                {
                    case 0: if (Data.E1 != null) EquipmentC += 1; break;
                    case 1: if (Data.E2 != null) EquipmentC += 1; break;
                    case 2: if (Data.E3 != null) EquipmentC += 1; break;
                    case 3: if (Data.E4 != null) EquipmentC += 1; break;
                    case 4: if (Data.E5 != null) EquipmentC += 1; break;
                    case 5: if (Data.E6 != null) EquipmentC += 1; break;
                    case 6: if (Data.E7 != null) EquipmentC += 1; break;
                    case 7: if (Data.E8 != null) EquipmentC += 1; break;
                    case 8: if (Data.E9 != null) EquipmentC += 1; break;
                    case 9: if (Data.E10 != null) EquipmentC += 1; break;
                    case 10: if (Data.E11 != null) EquipmentC += 1; break;
                    case 11: if (Data.E12 != null) EquipmentC += 1; break;
                    case 12: if (Data.E13 != null) EquipmentC += 1; break;
                    case 13: if (Data.E14 != null) EquipmentC += 1; break;
                    case 14: if (Data.E15 != null) EquipmentC += 1; break;
                    case 15: if (Data.E16 != null) EquipmentC += 1; break;
                    case 16: if (Data.E17 != null) EquipmentC += 1; break;
                    case 17: if (Data.E18 != null) EquipmentC += 1; break;
                    case 18: if (Data.E19 != null) EquipmentC += 1; break;
                    case 19: if (Data.E20 != null) EquipmentC += 1; break;
                    case 20: if (Data.E21 != null) EquipmentC += 1; break;
                    case 21: if (Data.E22 != null) EquipmentC += 1; break;
                    case 22: if (Data.E23 != null) EquipmentC += 1; break;
                    case 23: if (Data.E24 != null) EquipmentC += 1; break;
                    case 24: if (Data.E25 != null) EquipmentC += 1; break;
                    case 25: if (Data.E26 != null) EquipmentC += 1; break;
                    case 26: if (Data.E27 != null) EquipmentC += 1; break;
                    case 27: if (Data.E28 != null) EquipmentC += 1; break;
                    case 28: if (Data.E29 != null) EquipmentC += 1; break;
                    case 29: if (Data.E30 != null) EquipmentC += 1; break;
                    case 30: if (Data.E31 != null) EquipmentC += 1; break;
                    case 31: if (Data.E32 != null) EquipmentC += 1; break;
                    case 32: if (Data.E33 != null) EquipmentC += 1; break;
                    case 33: if (Data.E34 != null) EquipmentC += 1; break;
                    case 34: if (Data.E35 != null) EquipmentC += 1; break;
                    case 35: if (Data.E36 != null) EquipmentC += 1; break;
                    case 36: if (Data.E37 != null) EquipmentC += 1; break;
                    case 37: if (Data.E38 != null) EquipmentC += 1; break;
                    case 38: if (Data.E39 != null) EquipmentC += 1; break;
                    case 39: if (Data.E40 != null) EquipmentC += 1; break;
                    case 40: if (Data.E41 != null) EquipmentC += 1; break;
                    case 41: if (Data.E42 != null) EquipmentC += 1; break;
                    case 42: if (Data.E43 != null) EquipmentC += 1; break;
                    case 43: if (Data.E44 != null) EquipmentC += 1; break;
                    case 44: if (Data.E45 != null) EquipmentC += 1; break;
                    case 45: if (Data.E46 != null) EquipmentC += 1; break;
                    case 46: if (Data.E47 != null) EquipmentC += 1; break;
                    case 47: if (Data.E48 != null) EquipmentC += 1; break;
                    case 48: if (Data.E49 != null) EquipmentC += 1; break;
                    case 49: if (Data.E50 != null) EquipmentC += 1; break;
                }
                if (EquipmentC == SelectedSlot && BagGoods.PageChoice == 1)
                {
                    EquipmentC = E + 1; break;
                }
                if (EquipmentC == SelectedSlot + 25 && BagGoods.PageChoice == 2)
                {
                    EquipmentC = E + 1; break;
                }
            }

            // When the search matched, EquipmentC holds the 1-based field number in 1..50, and
            // that number is what the Armours methods receive.
            string typeCode = EquipmentDataById(EquipmentC).Substring(0, 4);
            switch (typeCode)
            {
                // All four kinds go to one Armours component found by name, so EmptyArmours must
                // be active for the lookup to succeed.
                case "0001": GameObject.Find("EmptyArmours").GetComponent<Armours>().PutHelmet(EquipmentC); break;
                case "0002": GameObject.Find("EmptyArmours").GetComponent<Armours>().PutBreastplate(EquipmentC); break;
                case "0003": GameObject.Find("EmptyArmours").GetComponent<Armours>().PutLegarmour(EquipmentC); break;
                case "0004": GameObject.Find("EmptyArmours").GetComponent<Armours>().PutShose(EquipmentC); break;
            }
        }
        else
        {
            // Codes 0001 to 0005 change values only while their count is above zero; a zero count
            // leaves every value as it was.
            switch (BagII.Substring((SelectedEntry - 1) * 10 + 1, 4))
            {
                case "0001":
                    if (Coconut > 0)                  //设置进食条件
                    { Data.Li_Static += 10; Coconut -= 1; }          //条件:数量>0,效果:增加10生命
                    break;
                case "0002":
                    if (Wood > 0)                   //设置升级条件
                    { ArmsS1 += 1; Wood -= 1; }         //条件:数量>0，效果:增加1强化石
                    break;
                case "0003":
                    if (Mineral > 0)                   //设置升级条件
                    { ArmsS2 += 1; Mineral -= 1; }         //条件:数量>0，效果:增加1强化石
                    break;
                case "0004":
                    if (Cactus > 0)                   //设置升级条件
                    { Experience += 1; Cactus -= 1; }         //条件:数量>0，效果:增加1经验
                    break;
                case "0005":
                    if (Water > 0)                   //设置进食条件
                    { Data.Li_Static += 5; Water -= 1; }         //条件:数量>0，效果:增加5生命
                    break;
                case "0053":
                    ArmsS3 += 1; B53 -= 1;               //无条件,效果:增加1强化石
                    break;
                case "0054":
                    ArmsS4 += 1; B54 -= 1;               //无条件,效果:增加1强化石
                    break;
                case "0055":
                    ArmsS5 += 1; B55 -= 1;               //无条件,效果:增加1强化石
                    break;
                case "0056":
                    ArmsS6 += 1; B56 -= 1;               //无条件,效果:增加1强化石
                    break;
                case "0083":
                    Data.Li_Static += 5; B83 -= 1;         //无条件,效果:回复5
                    break;
                case "0081":
                    Data.Li_Static += 5; B81 -= 1;         //无条件,效果:回复5
                    break;
                case "0082":
                    Data.Li_Static += 10; B82 -= 1;         //无条件,效果:回复10
                    break;
            }
        }
        //背包数据更新
        GameObject.Find("Scroll View").GetComponent<BagTypeAndPage>().ButtonColourChange();
    }
    /// <summary>
    /// Maps 1..50 to E1..E50. Any other number returns "0000", which names no piece.
    /// </summary>
    public string EquipmentDataById(int number)
    {
        switch(number)
        {
            case 1: return Data.E1;
            case 2: return Data.E2;
            case 3: return Data.E3;
            case 4: return Data.E4;
            case 5: return Data.E5;
            case 6: return Data.E6;
            case 7: return Data.E7;
            case 8: return Data.E8;
            case 9: return Data.E9;
            case 10: return Data.E10;
            case 11: return Data.E11;
            case 12: return Data.E12;
            case 13: return Data.E13;
            case 14: return Data.E14;
            case 15: return Data.E15;
            case 16: return Data.E16;
            case 17: return Data.E17;
            case 18: return Data.E18;
            case 19: return Data.E19;
            case 20: return Data.E20;
            case 21: return Data.E21;
            case 22: return Data.E22;
            case 23: return Data.E23;
            case 24: return Data.E24;
            case 25: return Data.E25;
            case 26: return Data.E26;
            case 27: return Data.E27;
            case 28: return Data.E28;
            case 29: return Data.E29;
            case 30: return Data.E30;
            case 31: return Data.E31;
            case 32: return Data.E32;
            case 33: return Data.E33;
            case 34: return Data.E34;
            case 35: return Data.E35;
            case 36: return Data.E36;
            case 37: return Data.E37;
            case 38: return Data.E38;
            case 39: return Data.E39;
            case 40: return Data.E40;
            case 41: return Data.E41;
            case 42: return Data.E42;
            case 43: return Data.E43;
            case 44: return Data.E44;
            case 45: return Data.E45;
            case 46: return Data.E46;
            case 47: return Data.E47;
            case 48: return Data.E48;
            case 49: return Data.E49;
            case 50: return Data.E50;
            // "0000" is four characters long, so the callers' Substring(0, 4) still succeeds, and
            // it matches no case in their switches.
            default: return "0000";
        }
    }

    public void ButtonDiscardDown()
    {
        // Nothing is discarded on tab 9, so equipment is never removed here, but the bag view is
        // still refreshed below.
        if (BagGoods.TypeChoice != 9)
        {
            // Only codes 0001 to 0005 are handled, each taking one unit while its count is above
            // zero; other codes leave every count unchanged.
            switch (BagII.Substring((SelectedEntry - 1) * 10 + 1, 4))
            {
                case "0001":
                    if (Coconut > 0)                   //条件:数量>0
                    { Coconut -= 1; }
                    break;
                case "0002":
                    if (Wood > 0)                   //条件:数量>0
                    { Wood -= 1; }
                    break;
                case "0003":
                    if (Mineral > 0)                   //条件:数量>0
                    { Mineral -= 1; }
                    break;
                case "0004":
                    if (Cactus > 0)                   //条件:数量>0
                    { Cactus -= 1; }
                    break;
                case "0005":
                    if (Water > 0)                   //条件:数量>0
                    { Water -= 1; }
                    break;
            }
        }
        //背包数据更新
        GameObject.Find("Scroll View").GetComponent<BagTypeAndPage>().ButtonColourChange();
    }
    //物品加工
    void GoodsProcess()
    {
        // Reads the selected entry's code in the same way as the description switch, so the same
        // ten-character layout applies.
        string itemId = BagII.Substring((SelectedEntry - 1) * 10 + 1, 4);
        Debug.Log(ProcessGoodsC);
        // ProcessGoodsC caps the window at ten items; once it reaches ten, a click adds nothing,
        // but ProcessUpDate still runs.
        if (ProcessGoodsC < 10)
        {
            // BagGoodsReduce is called with a count of 1 before the code is placed in the
            // lowest-numbered ProcessGoods field that is still 0. For example, with ProcessGoods1
            // at 2 and ProcessGoods2 at 0, code 0053 parses to 53 and goes into ProcessGoods2.
            BagGoodsReduce(itemId, 1);
            ProcessGoodsC += 1;
            // Setting slot to 11 ends the loop after a slot is filled. Case 0 falls through, and
            // continue skips slots that are already filled.
            for (int slot = 0; slot < 11; slot++)
            {
                switch (slot)
                {
                    // int.Parse drops leading zeros, so 0002 is stored as 2, and a field holding 0
                    // is treated as free.
                    case 1: if (ProcessGoods1 == 0) { ProcessGoods1 = int.Parse(itemId); slot = 11;break; }continue;
                    case 2: if (ProcessGoods2 == 0) { ProcessGoods2 = int.Parse(itemId); slot = 11; break; }continue;
                    case 3: if (ProcessGoods3 == 0) { ProcessGoods3 = int.Parse(itemId); slot = 11; break; }continue;
                    case 4: if (ProcessGoods4 == 0) { ProcessGoods4 = int.Parse(itemId); slot = 11; break; }continue;
                    case 5: if (ProcessGoods5 == 0) { ProcessGoods5 = int.Parse(itemId); slot = 11; break; }continue;
                    case 6: if (ProcessGoods6 == 0) { ProcessGoods6 = int.Parse(itemId); slot = 11; break; }continue;
                    case 7: if (ProcessGoods7 == 0) { ProcessGoods7 = int.Parse(itemId); slot = 11; break; }continue;
                    case 8: if (ProcessGoods8 == 0) { ProcessGoods8 = int.Parse(itemId); slot = 11; break; }continue;
                    case 9: if (ProcessGoods9 == 0) { ProcessGoods9 = int.Parse(itemId); slot = 11; break; }continue;
                    case 10: if (ProcessGoods10 == 0) { ProcessGoods10 = int.Parse(itemId); slot = 11; break; }continue;
                }
            }
        }
        ProcessUpDate();
    }
    //加工数据传输背包加工面板
    public void BagButtonProcessUp()
    {
        // The window is switched on before GameObject.Find looks it up by name, because Find
        // returns only active objects and the lookup would return null otherwise.
        ImageProcess.SetActive(true);//激活加工看板
        //首次激活时才获取空间
        GameObject.Find("ImageProcess").GetComponent<BagProcess>().BagProcessAwake();
    }


}
