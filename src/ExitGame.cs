/*
 * Two menu actions on a Data subclass. ExitGames ends any active network session, according to
 * DataSet.NetState, and then loads the start scene asynchronously. SaveGame writes game values
 * into three text files through Save, logging the first two strings, and then queues a success
 * notice on GameNetWork.MessageBox. Each file is built by string concatenation of values inherited
 * from Data, many shifted by fixed offsets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using static Data;


public class ExitGame : Data
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ExitGames()
    {
        // In server mode, EN followed by the user name is queued under the list's lock before the
        // network is aborted.
        if(DataSet.NetState == "Y")
        {
            lock (GameNetWork.MyTextMessage) GameNetWork.MyTextMessage.Add(EN + DataSet.UserName);
            GameNetWork.GameNetWorkAbort();
        }
        // Local-network mode, in either letter case, aborts the local server thread. Any other
        // NetState skips both branches.
        if (DataSet.NetState == "l" || DataSet.NetState == "L")
        {
            GameLocalNet.ThreadLocalServer.Abort();
        }
        Debug.Log("ExitToStartScene");
        // Loads asynchronously, so the method returns before the scene switch finishes.
        SceneManager.LoadSceneAsync("StartScene");//Menu
    }
    public void SaveGame()
    {
        // Runs before any value is read, so the strings below use whatever state Static_SetSave
        // leaves.
        DataSet.Static_SetSave();
        // Builds the same string as the TextData.txt save below, so the two must be edited
        // together. The leading "" turns each + into string concatenation, while each
        // parenthesised sum is still added as a number first.
        Debug.Log(""+VersionNumber +(LV + 9000) + (90000 + PW - CSV) +(SP + 90000) +(DE + 90000) +(Data.Li_Static + 90000) +(EN + 90000) +(CSC + 90000) +(CSV + 90000) +(ASp + 90000) +
    (Data.Arms + 70000) + (Data.Helmet + 70000) + (Data.Breastplate + 70000) + (Data.Legarmour + 70000) +
    (Data.Shose + 70000) +(Coconut + 70000) + (Wood + 70000) + (Mineral + 70000) + (Cactus + 70000) + (Water + 70000) + (Equip + 70000) +
        (Data.LifeLimit + 90000) + (Data.Armor + 90000)	//生命上限 //护甲
	+	(Data.ElementalMystery + 90000) + (Data.PhysicalStrength + 90000) + (Data.MaximumPhysicalStrength + 90000) + (Data.MovingSpeed + 90000)//元素奥秘 //体力增长速度 //最大体力
        + (Data.CriticalHitRate + 90000) + (Data.CriticalDamage + 90000) + (Data.Reply + 90000) + (Data.TreatmentBonus + 90000) //暴击几率 //暴击伤害加成 //恢复效果 //治疗加成
    + (Data.TreatedBonus + 90000) + (Data.ChargeEfficiencyOfElements + 90000) + (Data.CoolingReduction + 90000) + (Data.ShieldValue + 90000) //收到治疗加成 //元素充电效率 //冷却缩减 //护盾增加
    + (Data.PhysicalDamageBonus + 90000) + (Data.PhysicalResistance + 90000) //物理伤害加成 //物理穿甲

    + (Data.ElementAddition1 + 90000) + (Data.ElementResistance1 + 90000)	//火 //火防
	+	(Data.ElementAddition2 + 90000) + (Data.ElementResistance2 + 90000)	//冰 //冰防
	+	(Data.ElementAddition3 + 90000) + (Data.ElementResistance3 + 90000)	//雨 //雨防
	+	(Data.ElementAddition4 + 90000) + (Data.ElementResistance4 + 90000)	//毒 //毒防
	+	(Data.ElementAddition5 + 90000) + (Data.ElementResistance5 + 90000)	//光 //光防
	+	(Data.ElementAddition6 + 90000) + (Data.ElementResistance6 + 90000)	//暗 //暗防
	+	(Data.ElementAddition7 + 90000) + (Data.ElementResistance7 + 90000)	//岩 //岩防
	+	(Data.ElementAddition8 + 90000) + (Data.ElementResistance8 + 90000)	//风 //风防
	+	(Data.ElementAddition9 + 90000) + (Data.ElementResistance9 + 90000)	//音 //音防
	+	(Data.ElementAddition0 + 90000) + (Data.ElementResistance0 + 90000)	//湮灭 //湮灭防
+ (Data.ElementAddition10 + 90000) + (Data.ElementResistance10 + 90000)	//飘墨 //飘墨防
+ (Data.ElementAddition11 + 90000) + (Data.ElementResistance11 + 90000)  //火菮 //火菮防

+(B6 + 10000)+(B7 + 20000)+ (B8 + 30000)+ (B9 + 40000)+ (B10 + 50000)+ (B11 + 60000)+ (B12 + 70000) + (B13 + 80000)
+ (B14 + 90000)+ (B15 + 70000)+(B16 + 10000)+(B17 + 20000)+ (B18 + 30000)+ (B19 + 40000)+ (B20 + 50000)+ (B21 + 60000) + (B22 + 70000) + (B23 + 80000)
+ (B24 + 90000)+ (B25 + 70000)+(B26 + 10000)+ (B27 + 20000)+ (B28 + 30000)+ (B29 + 40000)+ (B30 + 50000)+ (B31 + 60000) + (B32 + 70000) + (B33 + 80000)
+ (B34 + 90000)+ (B35 + 70000)+(B36 + 10000)+ (B37 + 20000)+ (B38 + 30000)+ (B39 + 40000)+ (B40 + 50000)+ (B41 + 60000) + (B42 + 70000) + (B43 + 80000)
+ (B44 + 90000)+ (B45 + 70000)+(B46 + 10000)+ (B47 + 20000)+ (B48 + 30000)+ (B49 + 40000)+ (B50 + 50000)+ (B51 + 60000) + (B52 + 70000) + (B53 + 80000)
+ (B54 + 90000)+ (B55 + 70000)+(B56 + 10000)+ (B57 + 20000)+ (B58 + 30000)+ (B59 + 40000)+ (B60 + 50000)+ (B61 + 60000) + (B62 + 70000) + (B63 + 80000)
+ (B64 + 90000)+ (B65 + 70000)+(B66 + 10000)+ (B67 + 20000)+ (B68 + 30000)+ (B69 + 40000)+ (B70 + 50000)+ (B71 + 60000) + (B72 + 70000) + (B73 + 80000)
+ (B74 + 90000)+ (B75 + 70000)+(B76 + 10000)+ (B77 + 20000)+ (B78 + 30000)+ (B79 + 40000)+ (B80 + 50000)+ (B81 + 60000) + (B82 + 70000) + (B83 + 80000)
+ (B84 + 90000)+ (B85 + 70000)+(B86 + 10000)+ (B87 + 20000)+ (B88 + 30000)+ (B89 + 40000)+ (B90 + 50000)+ (B91 + 60000) + (B92 + 70000) + (B93 + 80000)
+ (B94 + 90000)+ (B95 + 70000)+(B96 + 10000)+ (B97 + 20000)+ (B98 + 30000)+ (B99 + 40000)+ (B100 + 50000)+ (B101 + 60000) + (B102 + 70000) + (B103 + 80000)
+ (B104 + 90000)+ (B105 + 70000)+(B106 + 10000)+ (B107 + 20000)+ (B108 + 30000)+ (B109 + 40000)+ (B110 + 50000)+ (B111 + 60000) + (B112 + 70000) + (B113 + 80000)
+ (B114 + 90000)+ (B115 + 70000)+(B116 + 10000)+ (B117 + 20000)+ (B118 + 30000)+ (B119 + 40000)+ (B120 + 50000)+ (B121 + 60000) + (B122 + 70000) + (B123 + 80000)
+ (B12 + 90000)+ (B12 + 70000));
        // The third field holds PW minus CSV, offset by 90000. Fields are appended with no
        // separator, so only their widths tell them apart. A value from 0 to 9999 plus 90000 gives
        // five digits, and LV 7 plus 9000 gives "9007". A negative value, or 10000 or more,
        // changes the width and shifts every later field. The B offsets vary by position, so B6 at
        // 0 writes "10000".
        Save("TextData.txt", "" + VersionNumber +(LV + 9000) + (90000 + PW - CSV) +(SP + 90000) +(DE + 90000) +(Data.Li_Static + 90000) +(EN + 90000) +(CSC + 90000) +(CSV + 90000) +(ASp + 90000) +
    (Data.Arms + 70000) + (Data.Helmet + 70000) + (Data.Breastplate + 70000) + (Data.Legarmour + 70000) +
    (Data.Shose + 70000) +(Coconut + 70000) + (Wood + 70000) + (Mineral + 70000) + (Cactus + 70000) + (Water + 70000) + (Equip + 70000) +
        (Data.LifeLimit + 90000) + (Data.Armor + 90000)	//生命上限 //护甲
	+	(Data.ElementalMystery + 90000) + (Data.PhysicalStrength + 90000) + (Data.MaximumPhysicalStrength + 90000) + (Data.MovingSpeed + 90000)//元素奥秘 //体力增长速度 //最大体力
        + (Data.CriticalHitRate + 90000) + (Data.CriticalDamage + 90000) + (Data.Reply + 90000) + (Data.TreatmentBonus + 90000) //暴击几率 //暴击伤害加成 //恢复效果 //治疗加成
    + (Data.TreatedBonus + 90000) + (Data.ChargeEfficiencyOfElements + 90000) + (Data.CoolingReduction + 90000) + (Data.ShieldValue + 90000) //收到治疗加成 //元素充电效率 //冷却缩减 //护盾增加
    + (Data.PhysicalDamageBonus + 90000) + (Data.PhysicalResistance + 90000) //物理伤害加成 //物理穿甲

    + (Data.ElementAddition1 + 90000) + (Data.ElementResistance1 + 90000)	//火 //火防
	+	(Data.ElementAddition2 + 90000) + (Data.ElementResistance2 + 90000)	//冰 //冰防
	+	(Data.ElementAddition3 + 90000) + (Data.ElementResistance3 + 90000)	//雨 //雨防
	+	(Data.ElementAddition4 + 90000) + (Data.ElementResistance4 + 90000)	//毒 //毒防
	+	(Data.ElementAddition5 + 90000) + (Data.ElementResistance5 + 90000)	//光 //光防
	+	(Data.ElementAddition6 + 90000) + (Data.ElementResistance6 + 90000)	//暗 //暗防
	+	(Data.ElementAddition7 + 90000) + (Data.ElementResistance7 + 90000)	//岩 //岩防
	+	(Data.ElementAddition8 + 90000) + (Data.ElementResistance8 + 90000)	//风 //风防
	+	(Data.ElementAddition9 + 90000) + (Data.ElementResistance9 + 90000)	//音 //音防
	+	(Data.ElementAddition0 + 90000) + (Data.ElementResistance0 + 90000)	//湮灭 //湮灭防
+ (Data.ElementAddition10 + 90000) + (Data.ElementResistance10 + 90000)	//飘墨 //飘墨防
+ (Data.ElementAddition11 + 90000) + (Data.ElementResistance11 + 90000)  //火菮 //火菮防

+(B6 + 10000)+(B7 + 20000)+ (B8 + 30000)+ (B9 + 40000)+ (B10 + 50000)+ (B11 + 60000)+ (B12 + 70000) + (B13 + 80000)
+ (B14 + 90000)+ (B15 + 70000)+(B16 + 10000)+(B17 + 20000)+ (B18 + 30000)+ (B19 + 40000)+ (B20 + 50000)+ (B21 + 60000) + (B22 + 70000) + (B23 + 80000)
+ (B24 + 90000)+ (B25 + 70000)+(B26 + 10000)+ (B27 + 20000)+ (B28 + 30000)+ (B29 + 40000)+ (B30 + 50000)+ (B31 + 60000) + (B32 + 70000) + (B33 + 80000)
+ (B34 + 90000)+ (B35 + 70000)+(B36 + 10000)+ (B37 + 20000)+ (B38 + 30000)+ (B39 + 40000)+ (B40 + 50000)+ (B41 + 60000) + (B42 + 70000) + (B43 + 80000)
+ (B44 + 90000)+ (B45 + 70000)+(B46 + 10000)+ (B47 + 20000)+ (B48 + 30000)+ (B49 + 40000)+ (B50 + 50000)+ (B51 + 60000) + (B52 + 70000) + (B53 + 80000)
+ (B54 + 90000)+ (B55 + 70000)+(B56 + 10000)+ (B57 + 20000)+ (B58 + 30000)+ (B59 + 40000)+ (B60 + 50000)+ (B61 + 60000) + (B62 + 70000) + (B63 + 80000)
+ (B64 + 90000)+ (B65 + 70000)+(B66 + 10000)+ (B67 + 20000)+ (B68 + 30000)+ (B69 + 40000)+ (B70 + 50000)+ (B71 + 60000) + (B72 + 70000) + (B73 + 80000)
+ (B74 + 90000)+ (B75 + 70000)+(B76 + 10000)+ (B77 + 20000)+ (B78 + 30000)+ (B79 + 40000)+ (B80 + 50000)+ (B81 + 60000) + (B82 + 70000) + (B83 + 80000)
+ (B84 + 90000)+ (B85 + 70000)+(B86 + 10000)+ (B87 + 20000)+ (B88 + 30000)+ (B89 + 40000)+ (B90 + 50000)+ (B91 + 60000) + (B92 + 70000) + (B93 + 80000)
+ (B94 + 90000)+ (B95 + 70000)+(B96 + 10000)+ (B97 + 20000)+ (B98 + 30000)+ (B99 + 40000)+ (B100 + 50000)+ (B101 + 60000) + (B102 + 70000) + (B103 + 80000)
+ (B104 + 90000)+ (B105 + 70000)+(B106 + 10000)+ (B107 + 20000)+ (B108 + 30000)+ (B109 + 40000)+ (B110 + 50000)+ (B111 + 60000) + (B112 + 70000) + (B113 + 80000)
+ (B114 + 90000)+ (B115 + 70000)+(B116 + 10000)+ (B117 + 20000)+ (B118 + 30000)+ (B119 + 40000)+ (B120 + 50000)+ (B121 + 60000) + (B122 + 70000) + (B123 + 80000)
+ (B12 + 90000)+ (B12 + 70000));
        // Packs two numbers per weapon: Arms1 3 and ArmsS1 25 give 3*1000 + 25 = 3025. ArmsS
        // values must stay below 1000 to stay separable. Fields are joined by "X", and the next
        // line saves the same string.
        Debug.Log("" + VersionNumber + "X" + (Arms1 * 1000 + ArmsS1) + "X" + (Arms2 * 1000 + ArmsS2) + "X" + (Arms3 * 1000 + ArmsS3) + "X" + (Arms4 * 1000 + ArmsS4) + "X" + (Arms5 * 1000 + ArmsS5) + "X" + (Arms6 * 1000 + ArmsS6) + "X" + (Arms7 * 1000 + ArmsS7));
        Save("TextPData.txt", "" + VersionNumber + "X" + (Arms1 * 1000 + ArmsS1) + "X" + (Arms2 * 1000 + ArmsS2) + "X" + (Arms3 * 1000 + ArmsS3) + "X" + (Arms4 * 1000 + ArmsS4) + "X" + (Arms5 * 1000 + ArmsS5) + "X" + (Arms6 * 1000 + ArmsS6) + "X" + (Arms7 * 1000 + ArmsS7));
        // E1 to E50 follow VersionNumber, separated by "//". Most separators carry a leading
        // space, and the string ends with " //".
        Save("EquipmentData.txt", VersionNumber + "//" + E1 + " //" + E2 + " //" + E3 + " //" + E4 + " //" + E5 + " //" + E6 + " //" + E7 + " //" + E8 + " //" + E9 + " //" + E10 + " //"
    + E11 + "//" + E12 + " //" + E13 + " //" + E14 + " //" + E15 + " //" + E16 + " //" + E17 + " //" + E18 + " //" + E19 + " //" + E20 + " //"
    + E21 + "//" + E22 + " //" + E23 + " //" + E24 + " //" + E25 + " //" + E26 + " //" + E27 + " //" + E28 + " //" + E29 + " //" + E30 + " //"
    + E31 + "//" + E32 + " //" + E33 + " //" + E34 + " //" + E35 + " //" + E36 + " //" + E37 + " //" + E38 + " //" + E39 + " //" + E40 + " //"
    + E41 + "//" + E42 + " //" + E43 + " //" + E44 + " //" + E45 + " //" + E46 + " //" + E47 + " //" + E48 + " //" + E49 + " //" + E50 + " //"
    );

        // Queued under the list's lock, and reached only if none of the calls above throws.
        lock (GameNetWork.MessageBox) GameNetWork.MessageBox.Add("保存成功");
    }

}
