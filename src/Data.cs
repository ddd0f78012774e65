/*
 * Keeps the player's level, stats, equipment slots, resource counts, arms loadout, map-block
 * states and E1 to E50 strings in static fields, so every Data component and every static accessor
 * share one copy. Start creates the Data folder under Application.persistentDataPath, sets
 * VersionNumber and calls InitializationData. InitializationData, together with EquipmentData,
 * reads the first line of four record files, replaces a mismatched record with a default (a
 * TextData starting with 10 is kept) and parses fixed-width fields through the property setters.
 * Damage goes through DE_Li, and li at or below zero starts the game-over, reset and quit path.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;
using UnityEngine.SceneManagement;

/// <summary>
/// Every backing field is static. The instance properties therefore only need a Data instance to be
/// reached, and any number of Data components read and write the same values.
/// </summary>
public class Data : MonoBehaviour
{

    public static GameObject CTagGameObject;//武器选中的游戏物体
    public static int CTMaxCount = 0;//背包最大数量


    /// <summary>
    /// Holds the first line of TextData.txt once InitializationData has run. The parser reads
    /// four-digit fields from it at five-character steps, up to B123 at offset 890, so the line
    /// must be at least 894 characters long or Substring throws ArgumentOutOfRangeException.
    /// </summary>
    private static string TextData;        //主要数据
    /// <summary>
    /// Holds the first line of TextPData.txt: a five-character version, then seven five-character
    /// groups. Each group holds one skipped character, a one-digit value for armsN and a
    /// three-digit value for ArmsSN, so the line must be at least 40 characters long.
    /// </summary>
    private static string TextPData;    //主角组装数据
    /// <summary>
    /// Holds the version prefix followed by block characters and their T or F states. It is null
    /// until InitializationData loads it; before then MapBlock_Read throws, and MapBlock_Save only
    /// logs its error.
    /// </summary>
    private static string TextMapData;    //地图储存数据
    private static string TextExData;    //自定义扩展武器




    private static int playerStateI;//玩家状态ID
    /// <summary>
    /// Only the Experience setter writes this field, through ExperienceIncrease, so it stays
    /// between 0 and one less than the current level-up threshold.
    /// </summary>
    private static int experience;  //玩家经验

    private static int i;
    private static int mI;
    private static int ju;
    private static int rO;

    private static int aC;
    private static int cTag;
    private static int cTCount;
    private static int lV;
    private static int pW;
    private static int sP;
    private static int dE;
    private static int li;
    private static int eN;
    private static int cSC;
    private static int cSV;
    private static int aSp;

    public int PlayerStateI
    {
        get
        {
            return playerStateI;
        }
        set
        {
            playerStateI = value;

        }
    }
    /// <summary>
    /// Writing does not store the value as given. ExperienceIncrease may raise LV by one and store
    /// 0 instead, while reading returns what was stored.
    /// </summary>
    public int Experience
    {
        get
        {
            return experience;
        }
        set
        {
            // Example at LV 1, where the threshold is 3: assigning 2 stores 2, assigning 3 or 30
            // stores 0 and moves LV to 2, and assigning -5 stores 0.
            experience = ExperienceIncrease(value);
        }
    }

    public int I
    {
        get
        {
            return i;
        }
        set
        {
            i = value;
        }
    }
    public int MI
    {
        get
        {
            return mI;
        }
        set
        {
            mI = value;
        }
    }
    public int Ju
    {
        get
        {
            return ju;
        }
        set
        {
            ju = value;
        }
    }
    public int RO
    {
        get
        {
            return rO;
        }
        set
        {
            rO = value;
        }
    }
    /// <summary>
    /// InitializationData sets this to 0 on every load, and no record supplies a value for it.
    /// </summary>
    public int AC
    {
        get
        {
            return aC;
        }
        set
        {
            aC = value;
        }
    }

    public int CTag
    {
        get
        {
            return cTag;
        }
        set
        {
            cTag = value;
        }
    }
    public int CTCount
    {
        get
        {
            return cTCount;
        }
        set
        {
            cTCount = value;
        }
    }
    /// <summary>
    /// The level is capped at 999. At 10 or more, the setter also overwrites PW with LV / 10, so LV
    /// 25 sets PW to 2 and LV 1000 becomes 999 with PW 99; levels below 10 leave PW alone.
    /// </summary>
    public int LV
    {
        get
        {
            return lV;
        }
        set
        {
            lV = value;
            if (lV > 999)
                LV = 999;
            // Tests the property, not the field, after the cap has been applied, so the division
            // always uses the capped level.
            if (LV >= 10)
                PW = LV / 10;
        }
    }
    /// <summary>
    /// Reading adds CSV to the stored pW, so a stored 5 with CSV 1 reads as 6.
    /// </summary>
    public int PW
    {
        get
        {
            return pW + CSV;
        }
        set
        {
            // A compound update such as PW += 1 reads pW + CSV before storing, so CSV gets folded
            // into pW: with pW 5 and CSV 1 the stored value becomes 7. Assign a base value
            // directly to avoid this.
            pW = value;
            // The recursive assignment runs the setter once more with 9999, which passes the test
            // and ends the recursion.
            if (pW > 9999)
                PW = 9999;
        }
    }
    /// <summary>
    /// SP, DE, EN, CSC, CSV and ASp share one rule. A value above 9999 becomes 9999 by re-entering
    /// the setter, while negative values are stored unchanged.
    /// </summary>
    public int SP
    {
        get
        {
            return sP;
        }


        set
        {
            sP = value;
            if (sP > 9999)
                SP = 9999;
        }

    }
    public int DE
    {
        get
        {
            return dE;
        }


        set
        {
            dE = value;
            if (dE > 9999)
                DE = 9999;
        }

    }
    /// <summary>
    /// Values above 9999 are cut to 9999. Zero or below sets li back to 100 first and then calls
    /// GameYouDead, so li already reads 100 while the game-over path runs.
    /// </summary>
    public int Li
    {
        get
        {
            return li;
        }


        set
        {
            li = value;
            if (li > 9999)
                li = 9999;
            if (li <= 0)
            {
                li = 100;
                GameYouDead();
            }
        }

    }

    /// <summary>
    /// Applies the same caps as Li but never calls GameYouDead. InitializationData loads li through
    /// it, so a stored 0000 becomes 100 without starting the game-over path.
    /// </summary>
    public static int Li_Static
    {
        get
        {
            return li;
        }


        set
        {
            li = value;
            if (li > 9999)
                li = 9999;
            if (li <= 0)
            {
                li = 100;
            }
        }

    }
    /// <summary>
    /// The getter returns li. The setter takes the assigned value as an incoming hit and subtracts
    /// from li, instead of storing it.
    /// </summary>
    public int DE_Li
    {
        get
        {
            return li;
        }


        set
        {
            // Each of Helmet, Breastplate, Legarmour and Shose adds one when nonzero, so armour
            // adds 0 to 4 to DE. Arms is not counted.
            int armourPieces = 0;
            if (Helmet != 0)
                armourPieces++;
            if (Breastplate != 0)
                armourPieces++;
            if (Legarmour != 0)
                armourPieces++;
            if (Shose != 0)
                armourPieces++;
            // Example: DE 5 with two armour pieces gives defence 7. A value of 20 costs 13 life, and
            // a value of 6 takes 1 off life.
            int defence = DE + armourPieces;
            // When the value is above defence, life is reduced by the difference.
            if (value > defence)
            {
                li -= value - defence;
            }
            else
            {
                // A hit at or below the defence total, including 0 or a negative value, still
                // takes exactly 1 from li.
                li -= (1);
            }
            if (li <= 0)
            {
                // li is reset to 100 before GameYouDead runs. Li_Static is used here, so the reset
                // does not call GameYouDead a second time.
                Li_Static = 100;
                GameYouDead();
            }
            if (li > 9999)
                Li_Static = 9999;

        }

    }
    public int EN
    {
        get
        {
            return eN;
        }


        set
        {
            eN = value;
            if (eN > 9999)
                EN = 9999;
        }

    }
    public int CSC
    {
        get
        {
            return cSC;
        }


        set
        {
            cSC = value;
            if (cSC > 9999)
                CSC = 9999;
        }

    }
    /// <summary>
    /// Every PW read adds this value. Its value comes only from the defaults line in
    /// InitializationData or from other callers, because no record field loads it.
    /// </summary>
    public int CSV
    {
        get
        {
            return cSV;
        }


        set
        {
            cSV = value;
            if (cSV > 9999)
                CSV = 9999;
        }

    }
    public int ASp
    {
        get
        {
            return aSp;
        }


        set
        {
            aSp = value;
            if (aSp > 9999)
                ASp = 9999;
        }

    }
    //------------------------主角装备-----
    private static int arms;
    private static int helmet;
    private static int breastplate;
    private static int legArmour;
    private static int shose;
    private static int coconut;         //可乐
    private static int wood;
    private static int mineral;
    private static int cactus;
    private static int water;
    private static int equip;
    private static int lifeLimit;           //主角属性-生命上限
    private static int armor;            //主角属性-防具
    private static int elementalMystery; //主角属性-元素奥秘
    private static int physicalStrength; //主角属性-体力
    private static int maximumPhysicalStrength; //主角属性-体力上限
    private static int movingSpeed;      //主角属性-移动速度
    private static int criticalHitRate;  //bi主角属性-致命一击几率
    private static int criticalDamage;   //主角属性-致命一击伤害
    private static int reply;           //主角属性-回复
    private static int treatmentBonus;  //主角属性-治疗加成
    private static int treatedBonus;    //主角属性-被治疗加成
    private static int chargeEfficiencyOfElements;//主角属性-元素充能效率
    private static int coolingReduction;//主角属性-冷却缩减
    private static int shieldValue;     //主角属性-护盾值
    private static int physicalDamageBonus;//主角属性-物理伤害加成
    private static int physicalResistance;//主角属性-物理抗性

    /// <summary>
    /// Arms, Helmet, Breastplate, Legarmour and Shose are loaded from TextData offsets 50 to 70.
    /// Each caps at 9999 but keeps negative values, and DE_Li counts any nonzero value of the last
    /// four as one armour piece.
    /// </summary>
    public static int Arms
    {
        get
        {
            return arms;
        }
        set
        {
            arms = value;
            // The assignment goes back through this setter with 9999, which passes the test and
            // stops the recursion. The other four slot setters work the same way.
            if (arms > 9999)
                Arms = 9999;
        }
    }
    public static int Helmet
    {
        get
        {
            return helmet;
        }
        set
        {
            helmet = value;
            if (helmet > 9999)
                Helmet = 9999;
        }
    }
    public static int Breastplate
    {
        get
        {
            return breastplate;
        }
        set
        {
            breastplate = value;
            if (breastplate > 9999)
                Breastplate = 9999;
        }
    }

    public static int Legarmour
    {
        get
        {
            return legArmour;
        }
        set
        {
            legArmour = value;
            if (legArmour > 9999)
                Legarmour = 9999;
        }
    }

    public static int Shose
    {
        get
        {
            return shose;
        }
        set
        {
            shose = value;
            if (shose > 9999)
                Shose = 9999;
        }
    }


    /// <summary>
    /// Coconut, Wood, Mineral, Cactus, Water and Equip share one rule: values above 9999 become
    /// 9999, and negative values are stored unchanged.
    /// </summary>
    public int Coconut
    {
        get
        {
            return coconut;
        }
        set
        {
            coconut = value;
            if (coconut > 9999)
                Coconut = 9999;
        }
    }
    public int Wood
    {
        get
        {
            return wood;
        }
        set
        {
            wood = value;
            if (wood > 9999)
                Wood = 9999;
        }
    }
    public int Mineral
    {
        get
        {
            return mineral;
        }
        set
        {
            mineral = value;
            if (mineral > 9999)
                Mineral = 9999;
        }
    }
    public int Cactus
    {
        get
        {
            return cactus;
        }
        set
        {
            cactus = value;
            if (cactus > 9999)
                Cactus = 9999;
        }
    }
    public int Water
    {
        get
        {
            return water;
        }
        set
        {
            water = value;
            if (water > 9999)
                Water = 9999;
        }
    }
    public int Equip
    {
        get
        {
            return equip;
        }
        set
        {
            equip = value;
            if (equip > 9999)
                Equip = 9999;
        }
    }

    /// <summary>
    /// Out-of-range input is not cut to the nearest bound here. Anything above 9999, or at or below
    /// zero, becomes 9999, so a stored 0000 loads as 9999.
    /// </summary>
    public static int LifeLimit
    {
        get
        {
            return lifeLimit;
        }
        set
        {

            if (value > 9999 || value <= 0)
                value = 9999;
            lifeLimit = value;
        }
    }
    /// <summary>
    /// Armor through PhysicalResistance use the LifeLimit rule, except that 0 is allowed. A
    /// negative value becomes 9999, not 0, and 0 to 9999 is stored as given.
    /// </summary>
    public static int Armor
    {
        get
        {
            return armor;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            armor = value;
        }
    }
    public static int ElementalMystery
    {
        get
        {
            return elementalMystery;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            elementalMystery = value;
        }
    }
    public static int PhysicalStrength
    {
        get
        {
            return physicalStrength;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            physicalStrength = value;
        }
    }
    public static int MaximumPhysicalStrength
    {
        get
        {
            return maximumPhysicalStrength;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            maximumPhysicalStrength = value;
        }
    }
    public static int MovingSpeed
    {
        get
        {
            return movingSpeed;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            movingSpeed = value;
        }
    }
    public static int CriticalHitRate
    {
        get
        {
            return criticalHitRate;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            criticalHitRate = value;
        }
    }
    public static int CriticalDamage
    {
        get
        {
            return criticalDamage;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            criticalDamage = value;
        }
    }
    public static int Reply
    {
        get
        {
            return reply;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            reply = value;
        }
    }
    public static int TreatmentBonus
    {
        get
        {
            return treatmentBonus;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            treatmentBonus = value;
        }
    }
    public static int TreatedBonus
    {
        get
        {
            return treatedBonus;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            treatedBonus = value;
        }
    }
    public static int ChargeEfficiencyOfElements
    {
        get
        {
            return chargeEfficiencyOfElements;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            chargeEfficiencyOfElements = value;
        }
    }
    public static int CoolingReduction
    {
        get
        {
            return coolingReduction;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            coolingReduction = value;
        }
    }
    public static int ShieldValue
    {
        get
        {
            return shieldValue;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            shieldValue = value;
        }
    }
    public static int PhysicalDamageBonus
    {
        get
        {
            return physicalDamageBonus;
        }
        set
        {

            if (value > 9999 || value < 0)
                value = 9999;
            physicalDamageBonus = value;
        }
    }
    public static int PhysicalResistance
    {
        get
        {
            return physicalResistance;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            physicalResistance = value;
        }
    }






    /// <summary>
    /// These are plain public static fields with no checks, so any value can be written.
    /// InitializationData never sets them, so they keep 0 unless other code assigns them.
    /// </summary>
    public static int ElementAddition1 = 0;
    public static int ElementResistance1 = 0;
    public static int ElementAddition2 = 0;
    public static int ElementResistance2 = 0;
    public static int ElementAddition3 = 0;
    public static int ElementResistance3 = 0;
    public static int ElementAddition4 = 0;
    public static int ElementResistance4 = 0;
    public static int ElementAddition5 = 0;
    public static int ElementResistance5 = 0;
    public static int ElementAddition6 = 0;
    public static int ElementResistance6 = 0;
    public static int ElementAddition7 = 0;
    public static int ElementResistance7 = 0;
    public static int ElementAddition8 = 0;
    public static int ElementResistance8 = 0;
    public static int ElementAddition9 = 0;
    public static int ElementResistance9 = 0;
    public static int ElementAddition0 = 0;
    public static int ElementResistance0 = 0;
    public static int ElementAddition10 = 0;
    public static int ElementResistance10 = 0;
    public static int ElementAddition11 = 0;
    public static int ElementResistance11 = 0;

    /// <summary>
    /// Stays null until ArmsData is first assigned in InitializationData. Reading ArmsData before
    /// that throws NullReferenceException.
    /// </summary>
    public static StringBuilder armsData;               //武器组合数据
    /// <summary>
    /// These public fields can be written directly, which skips the Arms1 to Arms7 rule that turns
    /// anything but 1 or 9 into 9. InitializationData writes them this way, so any single digit
    /// from TextPData is kept.
    /// </summary>
    public static int arms1 = 0;
    public static int arms2 = 0;
    public static int arms3 = 0;
    public static int arms4 = 0;
    public static int arms5 = 0;
    public static int arms6 = 0;
    public static int arms7 = 0;
    /// <summary>
    /// Also public, so direct writes skip the 0 to 999 check that the ArmsS1 to ArmsS7 setters
    /// apply.
    /// </summary>
    public static int armsS1 = 0;
    public static int armsS2 = 0;
    public static int armsS3 = 0;
    public static int armsS4 = 0;
    public static int armsS5 = 0;
    public static int armsS6 = 0;
    public static int armsS7 = 0;

    public string ArmsData
    {
        get
        {
            // Builds a new string from the builder on every read.
            return armsData.ToString();
        }
        set
        {
            // Replaces the builder instead of editing it, so any code still holding the old
            // armsData object keeps the old text.
            armsData = new StringBuilder(value);
        }
    }
    /// <summary>
    /// Keeps only 1 and 9; any other value, such as 0 or 5, is stored as 9. Arms2 to Arms7 follow
    /// the same rule.
    /// </summary>
    public int Arms1
    {
        get
        {
            return arms1;
        }
        set
        {
            arms1 = value;
            // Checks the incoming value. The first assignment has already stored it, so it is
            // replaced only when it is neither 1 nor 9.
            if (value != 1 && value != 9)
            {
                arms1 = 9;
            }
        }
    }
    public int Arms2
    {
        get
        {
            return arms2;
        }
        set
        {
            arms2 = value;
            if (value != 1 && value != 9)
            {
                arms2 = 9;
            }
        }
    }
    public int Arms3
    {
        get
        {
            return arms3;
        }
        set
        {
            arms3 = value;
            if (value != 1 && value != 9)
            {
                arms3 = 9;
            }
        }
    }
    public int Arms4
    {
        get
        {
            return arms4;
        }
        set
        {
            arms4 = value;
            if (value != 1 && value != 9)
            {
                arms4 = 9;
            }
        }
    }
    public int Arms5
    {
        get
        {
            return arms5;
        }
        set
        {
            arms5 = value;
            if (value != 1 && value != 9)
            {
                arms5 = 9;
            }
        }

    }
    public int Arms6
    {
        get
        {
            return arms6;
        }
        set
        {
            arms6 = value;
            if (value != 1 && value != 9)
            {
                arms6 = 9;
            }
        }
    }
    public int Arms7
    {
        get
        {
            return arms7;
        }
        set
        {
            arms7 = value;
            if (value != 1 && value != 9)
            {
                arms7 = 9;
            }
        }
    }
    /// <summary>
    /// Values outside 0 to 999 are ignored, not clamped, so the previous value stays. For example,
    /// setting 1000 or -1 leaves armsS1 as it was. ArmsS2 to ArmsS7 behave the same.
    /// </summary>
    public int ArmsS1
    {
        get
        {
            return armsS1;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS1 = value;
            }
        }
    }
    public int ArmsS2
    {
        get
        {
            return armsS2;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS2 = value;
            }
        }
    }
    public int ArmsS3
    {
        get
        {
            return armsS3;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS3 = value;
            }
        }
    }
    public int ArmsS4
    {
        get
        {
            return armsS4;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS4 = value;
            }
        }
    }
    public int ArmsS5
    {
        get
        {
            return armsS5;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS5 = value;
            }
        }
    }
    public int ArmsS6
    {
        get
        {
            return armsS6;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS6 = value;
            }
        }
    }
    public int ArmsS7
    {
        get
        {
            return armsS7;
        }
        set
        {
            if (value <= 999 && value >= 0)
            {
                armsS7 = value;
            }
        }
    }


    /// <summary>
    /// The b fields are declared in groups, but InitializationData loads them in numeric order from
    /// TextData, Bn at offset 275 + 5 × n: B6 at 305, B64 at 595 and B123 at 890.
    /// </summary>
    private static int b6;
    private static int b7;
    private static int b8;
    private static int b9;
    private static int b10;
    private static int b11;
    private static int b12;
    private static int b13;
    private static int b15;
    private static int b17;
    private static int b64;
    private static int b65;
    private static int b108;
    private static int b117;

    private static int b14;
    private static int b16;
    private static int b19;
    private static int b22;
    private static int b24;
    private static int b26;
    private static int b28;
    private static int b29;
    private static int b30;
    private static int b31;
    private static int b32;
    private static int b33;
    private static int b34;
    private static int b36;
    private static int b37;
    private static int b38;
    private static int b39;
    private static int b40;
    private static int b41;
    private static int b58;
    private static int b59;
    private static int b60;
    private static int b61;
    private static int b62;

    private static int b18;
    private static int b20;
    private static int b21;
    private static int b23;
    private static int b25;
    private static int b27;
    private static int b35;
    private static int b63;
    private static int b66;
    private static int b69;
    private static int b71;
    private static int b72;
    private static int b73;
    private static int b76;
    private static int b77;
    private static int b78;
    private static int b79;
    private static int b80;
    private static int b81;
    private static int b82;
    private static int b87;
    private static int b88;
    private static int b89;
    private static int b90;
    private static int b91;
    private static int b93;
    private static int b94;
    private static int b107;
    private static int b122;

    private static int b42;
    private static int b43;
    private static int b44;
    private static int b45;
    private static int b46;
    private static int b47;
    private static int b48;
    private static int b49;
    private static int b50;
    private static int b51;
    private static int b52;
    private static int b53;
    private static int b54;
    private static int b55;
    private static int b56;
    private static int b57;

    private static int b67;
    private static int b68;
    private static int b70;
    private static int b74;
    private static int b75;
    private static int b83;
    private static int b84;
    private static int b85;
    private static int b86;
    private static int b92;
    private static int b95;
    private static int b96;
    private static int b97;
    private static int b98;
    private static int b99;
    private static int b100;
    private static int b101;
    private static int b102;
    private static int b103;
    private static int b104;
    private static int b105;
    private static int b106;
    private static int b109;
    private static int b110;
    private static int b111;
    private static int b112;
    private static int b113;
    private static int b114;
    private static int b115;
    private static int b116;
    private static int b118;
    private static int b119;
    private static int b120;
    private static int b121;
    private static int b123;

    /// <summary>
    /// Every B property stores 0 to 9999 as given and turns anything above 9999 or below 0 into
    /// 9999. Loaded fields are four characters wide, so on load only a negative text such as -001
    /// reaches that rule.
    /// </summary>
    public int B6
    {
        get
        {
            return b6;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b6 = value;
        }
    }
    public int B7
    {
        get
        {
            return b7;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b7 = value;
        }
    }
    public int B8
    {
        get
        {
            return b8;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b8 = value;
        }
    }
    public int B9
    {
        get
        {
            return b9;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b9 = value;
        }
    }
    public int B10
    {
        get
        {
            return b10;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b10 = value;
        }
    }
    public int B11
    {
        get
        {
            return b11;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b11 = value;
        }
    }
    public int B12
    {
        get
        {
            return b12;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b12 = value;
        }
    }
    public int B13
    {
        get
        {
            return b13;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b13 = value;
        }
    }
    public int B15
    {
        get
        {
            return b15;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b15 = value;
        }
    }
    public int B17
    {
        get
        {
            return b17;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b17 = value;
        }
    }
    public int B64
    {
        get
        {
            return b64;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b64 = value;
        }
    }
    public int B65
    {
        get
        {
            return b65;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b65 = value;
        }
    }
    public int B108
    {
        get
        {
            return b108;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b108 = value;
        }
    }
    public int B117
    {
        get
        {
            return b117;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b117 = value;
        }
    }
    public int B14
    {
        get
        {
            return b14;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b14 = value;
        }
    }
    public int B16
    {
        get
        {
            return b16;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b16 = value;
        }
    }
    public int B19
    {
        get
        {
            return b19;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b19 = value;
        }
    }
    public int B22
    {
        get
        {
            return b22;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b22 = value;
        }
    }
    public int B24
    {
        get
        {
            return b24;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b24 = value;
        }
    }
    public int B26
    {
        get
        {
            return b26;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b26 = value;
        }
    }
    public int B28
    {
        get
        {
            return b28;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b28 = value;
        }
    }
    public int B29
    {
        get
        {
            return b29;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b29 = value;
        }
    }
    public int B30
    {
        get
        {
            return b30;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b30 = value;
        }
    }
    public int B31
    {
        get
        {
            return b31;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b31 = value;
        }
    }
    public int B32
    {
        get
        {
            return b32;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b32 = value;
        }
    }
    public int B33
    {
        get
        {
            return b33;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b33 = value;
        }
    }
    public int B34
    {
        get
        {
            return b34;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b34 = value;
        }
    }
    public int B36
    {
        get
        {
            return b36;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b36 = value;
        }
    }
    public int B37
    {
        get
        {
            return b37;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b37 = value;
        }
    }
    public int B38
    {
        get
        {
            return b38;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b38 = value;
        }
    }
    public int B39
    {
        get
        {
            return b39;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b39 = value;
        }
    }
    public int B40
    {
        get
        {
            return b40;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b40 = value;
        }
    }
    public int B41
    {
        get
        {
            return b41;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b41 = value;
        }
    }
    public int B58
    {
        get
        {
            return b58;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b58 = value;
        }
    }
    public int B59
    {
        get
        {
            return b59;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b59 = value;
        }
    }
    public int B60
    {
        get
        {
            return b60;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b60 = value;
        }
    }
    public int B61
    {
        get
        {
            return b61;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b61 = value;
        }
    }
    public int B62
    {
        get
        {
            return b62;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b62 = value;
        }
    }

    public int B18
    {
        get
        {
            return b18;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b18 = value;
        }
    }
    public int B20
    {
        get
        {
            return b20;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b20 = value;
        }
    }
    public int B21
    {
        get
        {
            return b21;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b21 = value;
        }
    }
    public int B23
    {
        get
        {
            return b23;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b23 = value;
        }
    }
    public int B25
    {
        get
        {
            return b25;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b25 = value;
        }
    }
    public int B27
    {
        get
        {
            return b27;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b27 = value;
        }
    }
    public int B35
    {
        get
        {
            return b35;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b35 = value;
        }
    }
    public int B63
    {
        get
        {
            return b63;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b63 = value;
        }
    }
    public int B66
    {
        get
        {
            return b66;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b66 = value;
        }
    }
    public int B69
    {
        get
        {
            return b69;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b69 = value;
        }
    }
    public int B71
    {
        get
        {
            return b71;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b71 = value;
        }
    }
    public int B72
    {
        get
        {
            return b72;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b72 = value;
        }
    }
    public int B73
    {
        get
        {
            return b73;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b73 = value;
        }
    }
    public int B76
    {
        get
        {
            return b76;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b76 = value;
        }
    }
    public int B77
    {
        get
        {
            return b77;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b77 = value;
        }
    }
    public int B78
    {
        get
        {
            return b78;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b78 = value;
        }
    }
    public int B79
    {
        get
        {
            return b79;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b79 = value;
        }
    }
    public int B80
    {
        get
        {
            return b80;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b80 = value;
        }
    }
    public int B81
    {
        get
        {
            return b81;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b81 = value;
        }
    }
    public int B82
    {
        get
        {
            return b82;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b82 = value;
        }
    }
    public int B87
    {
        get
        {
            return b87;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b87 = value;
        }
    }
    public int B88
    {
        get
        {
            return b88;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b88 = value;
        }
    }
    public int B89
    {
        get
        {
            return b89;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b89 = value;
        }
    }
    public int B90
    {
        get
        {
            return b90;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b90 = value;
        }
    }
    public int B91
    {
        get
        {
            return b91;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b91 = value;
        }
    }
    public int B93
    {
        get
        {
            return b93;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b93 = value;
        }
    }
    public int B94
    {
        get
        {
            return b94;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b94 = value;
        }
    }
    public int B107
    {
        get
        {
            return b107;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b107 = value;
        }
    }
    public int B122
    {
        get
        {
            return b122;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b122 = value;
        }
    }

    public int B42
    {
        get
        {
            return b42;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b42 = value;
        }
    }
    public int B43
    {
        get
        {
            return b43;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b43 = value;
        }
    }
    public int B44
    {
        get
        {
            return b44;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b44 = value;
        }
    }
    public int B45
    {
        get
        {
            return b45;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b45 = value;
        }
    }
    public int B46
    {
        get
        {
            return b46;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b46 = value;
        }
    }
    public int B47
    {
        get
        {
            return b47;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b47 = value;
        }
    }
    public int B48
    {
        get
        {
            return b48;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b48 = value;
        }
    }
    public int B49
    {
        get
        {
            return b49;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b49 = value;
        }
    }
    public int B50
    {
        get
        {
            return b50;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b50 = value;
        }
    }
    public int B51
    {
        get
        {
            return b51;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b51 = value;
        }
    }
    public int B52
    {
        get
        {
            return b52;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b52 = value;
        }
    }
    public int B53
    {
        get
        {
            return b53;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b53 = value;
        }
    }
    public int B54
    {
        get
        {
            return b54;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b54 = value;
        }
    }
    public int B55
    {
        get
        {
            return b55;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b55 = value;
        }
    }
    public int B56
    {
        get
        {
            return b56;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b56 = value;
        }
    }
    public int B57
    {
        get
        {
            return b57;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b57 = value;
        }
    }

    public int B67
    {
        get
        {
            return b67;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b67 = value;
        }
    }
    public int B68
    {
        get
        {
            return b68;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b68 = value;
        }
    }           
    public int B70
    {
        get
        {
            return b70;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b70 = value;
        }
    }
    public int B74
    {
        get
        {
            return b74;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b74 = value;
        }
    }
    public int B75
    {
        get
        {
            return b75;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b75 = value;
        }
    }
    public int B83
    {
        get
        {
            return b83;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b83 = value;
        }
    }
    public int B84
    {
        get
        {
            return b84;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b84 = value;
        }
    }
    public int B85
    {
        get
        {
            return b85;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b85 = value;
        }
    }
    public int B86
    {
        get
        {
            return b86;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b86 = value;
        }
    }
    public int B92
    {
        get
        {
            return b92;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b92 = value;
        }
    }
    public int B95
    {
        get
        {
            return b95;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b95 = value;
        }
    }
    public int B96
    {
        get
        {
            return b96;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b96 = value;
        }
    }
    public int B97
    {
        get
        {
            return b97;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b97 = value;
        }
    }
    public int B98
    {
        get
        {
            return b98;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b98 = value;
        }
    }
    public int B99
    {
        get
        {
            return b99;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b99 = value;
        }
    }
    public int B100
    {
        get
        {
            return b100;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b100 = value;
        }
    }
    public int B101
    {
        get
        {
            return b101;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b101 = value;
        }
    }
    public int B102
    {
        get
        {
            return b102;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b102 = value;
        }
    }
    public int B103
    {
        get
        {
            return b103;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b103 = value;
        }
    }
    public int B104
    {
        get
        {
            return b104;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b104 = value;
        }
    }
    public int B105
    {
        get
        {
            return b105;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b105 = value;
        }
    }
    public int B106
    {
        get
        {
            return b106;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b106 = value;
        }
    }
    public int B109
    {
        get
        {
            return b109;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b109 = value;
        }
    }
    public int B110
    {
        get
        {
            return b110;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b110 = value;
        }
    }
    public int B111
    {
        get
        {
            return b111;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b111 = value;
        }
    }
    public int B112
    {
        get
        {
            return b112;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b112 = value;
        }
    }
    public int B113
    {
        get
        {
            return b113;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b113 = value;
        }
    }
    public int B114
    {
        get
        {
            return b114;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b114 = value;
        }
    }
    public int B115
    {
        get
        {
            return b115;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b115 = value;
        }
    }
    public int B116
    {
        get
        {
            return b116;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b116 = value;
        }
    }
    public int B118
    {
        get
        {
            return b118;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b118 = value;
        }
    }
    public int B119
    {
        get
        {
            return b119;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b119 = value;
        }
    }
    public int B120
    {
        get
        {
            return b120;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b120 = value;
        }
    }
    public int B121
    {
        get
        {
            return b121;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b121 = value;
        }
    }
    public int B123
    {
        get
        {
            return b123;
        }
        set
        {
            if (value > 9999 || value < 0)
                value = 9999;
            b123 = value;
        }
    }



    /// <summary>
    /// InitializationData and EquipmentData compare its decimal text with the first five characters
    /// of each record. It stays 0 until Start sets it.
    /// </summary>
    private static int versionNumber;            //版本标识
    public static int VersionNumber
    {
        get
        {
            return versionNumber;
        }
        set
        {
            versionNumber = value;
        }
    }


    /// <summary>
    /// Unity calls Start once before this component's first frame update. The order matters: Save
    /// writes inside the Data folder that CreateFolder makes, and each record check compares
    /// against VersionNumber. With VersionNumber still 0, the TextPData, TextMapData and
    /// EquipmentData prefixes could never match, and those files would be overwritten with
    /// defaults.
    /// </summary>
    void Start()
    {
        CreateFolder("Data");  //创建Assets————Data文件（不存在的话
        VersionNumber = 10001; //版本号需与txt内一致的信息，可以作为版本控制关键字
        InitializationData();  //初始化数据
    }

    /// <summary>
    /// Loads all saved state. Defaults are set first, then each record is checked and replaced by a
    /// default if needed, then fixed-width fields are parsed through the property setters so their
    /// rules apply. A record shorter than the offsets read from it throws
    /// ArgumentOutOfRangeException, and non-digit text in a field throws FormatException.
    /// </summary>
    public void InitializationData()   //初始化数据           
    {
        //脚本初始化值---------
        LV = 1; PW = 1; SP = 1; DE = 1; Li_Static = 100; EN = 100; CSC = 10; CSV = 1; ASp = 1;


        //数据初始化赋值
        TextData = Read("TextData.txt");
        // TextData is reset when its first five characters differ from the version and the
        // text does not start with "10" (a missing file reads "00000"). A "10" record is parsed as it is.
        if (TextData.Substring(0, 5) != VersionNumber.ToString() && TextData.Substring(0, 2) != "10")
        {
            // ResetGameData only rewrites the file, so the record is read back from disk. The new
            // text is not checked against the version again before parsing.
            ResetGameData();//恢复出厂设置
            TextData = Read("TextData.txt");
        }
        TextPData = Read("TextPData.txt");
        // Unlike TextData, there is no allowance for a 10 prefix here: anything but an exact
        // version match is replaced.
        if (TextPData.Substring(0, 5) != VersionNumber.ToString())
        {
            // Writes the 40-character default record: the version, X1001, then six X9000 groups.
            // Parsed below, it gives arms1 = 1 and ArmsS1 = 1, and arms2 to arms7 = 9 with ArmsS2
            // to ArmsS7 = 0.
            Save("TextPData.txt",
                VersionNumber.ToString()+"X1001X9000X9000X9000X9000X9000X9000");
            TextPData = Read("TextPData.txt");
        }
        TextMapData = Read("TextMapData.txt");
        if (TextMapData.Substring(0, 5) != VersionNumber.ToString())
        {
            // In the default map, after the version, X and T come first, then block characters A,
            // B, C and D at indices 9, 19, 29 and 39, each followed by runs of F and 1. D is the
            // last character.
            Save("TextMapData.txt",
                VersionNumber.ToString()+"XT11AF11111111BF11111111CF11111111D");
            TextMapData = Read("TextMapData.txt");
        }
        // TextData layout: LV is three digits at 6, then four-digit values every five characters
        // starting with PW at 10, and the single character between values is skipped. Offset 40 is
        // never read.
        LV = int.Parse(TextData.Substring(6, 3));
        // Parsed after LV, so the stored PW replaces whatever LV / 10 the LV setter wrote for a
        // level of 10 or more.
        PW = int.Parse(TextData.Substring(10, 4));
        SP = int.Parse(TextData.Substring(15, 4));
        DE = int.Parse(TextData.Substring(20, 4));
        Li_Static = int.Parse(TextData.Substring(25, 4));
        EN = int.Parse(TextData.Substring(30, 4));
        CSC = int.Parse(TextData.Substring(35, 4));
        ASp = int.Parse(TextData.Substring(45, 4));

        // The equipment slots continue the five-character stride from offset 50.
        Arms = int.Parse(TextData.Substring(50, 4));
        Helmet = int.Parse(TextData.Substring(55, 4));
        Breastplate = int.Parse(TextData.Substring(60, 4));
        Legarmour = int.Parse(TextData.Substring(65, 4));
        Shose = int.Parse(TextData.Substring(70, 4));

        // Resource counts use offsets 75 to 100 in declaration order.
        Coconut = int.Parse(TextData.Substring(75, 4));
        Wood = int.Parse(TextData.Substring(80, 4));
        Mineral = int.Parse(TextData.Substring(85, 4));
        Cactus = int.Parse(TextData.Substring(90, 4));
        Water = int.Parse(TextData.Substring(95, 4));
        Equip = int.Parse(TextData.Substring(100, 4));

        // Offsets 105 to 180 feed the static attributes in declaration order. Offsets 185 to 300
        // are not read, and the B block begins at 305.
        LifeLimit = int.Parse(TextData.Substring(105, 4));
        Armor = int.Parse(TextData.Substring(110, 4));
        ElementalMystery = int.Parse(TextData.Substring(115, 4));
        PhysicalStrength = int.Parse(TextData.Substring(120, 4));
        MaximumPhysicalStrength = int.Parse(TextData.Substring(125, 4));
        MovingSpeed = int.Parse(TextData.Substring(130, 4));
        CriticalHitRate = int.Parse(TextData.Substring(135, 4));
        CriticalDamage = int.Parse(TextData.Substring(140, 4));
        Reply = int.Parse(TextData.Substring(145, 4));
        TreatmentBonus = int.Parse(TextData.Substring(150, 4));
        TreatedBonus = int.Parse(TextData.Substring(155, 4));
        ChargeEfficiencyOfElements = int.Parse(TextData.Substring(160, 4));
        CoolingReduction = int.Parse(TextData.Substring(165, 4));
        ShieldValue = int.Parse(TextData.Substring(170, 4));
        PhysicalDamageBonus = int.Parse(TextData.Substring(175, 4));
        PhysicalResistance = int.Parse(TextData.Substring(180, 4));

        B6 = int.Parse(TextData.Substring(305, 4));
        B7 = int.Parse(TextData.Substring(310, 4));
        B8 = int.Parse(TextData.Substring(315, 4));
        B9 = int.Parse(TextData.Substring(320, 4));
        B10 = int.Parse(TextData.Substring(325, 4));
        B11 = int.Parse(TextData.Substring(330, 4));
        B12 = int.Parse(TextData.Substring(335, 4));
        B13 = int.Parse(TextData.Substring(340, 4));
        B14 = int.Parse(TextData.Substring(345, 4));
        B15 = int.Parse(TextData.Substring(350, 4));
        B16 = int.Parse(TextData.Substring(355, 4));
        B17 = int.Parse(TextData.Substring(360, 4));
        B18 = int.Parse(TextData.Substring(365, 4));
        B19 = int.Parse(TextData.Substring(370, 4));
        B20 = int.Parse(TextData.Substring(375, 4));
        B21 = int.Parse(TextData.Substring(380, 4));
        B22 = int.Parse(TextData.Substring(385, 4));
        B23 = int.Parse(TextData.Substring(390, 4));
        B24 = int.Parse(TextData.Substring(395, 4));
        B25 = int.Parse(TextData.Substring(400, 4));
        B26 = int.Parse(TextData.Substring(405, 4));
        B27 = int.Parse(TextData.Substring(410, 4));
        B28 = int.Parse(TextData.Substring(415, 4));
        B29 = int.Parse(TextData.Substring(420, 4));
        B30 = int.Parse(TextData.Substring(425, 4));
        B31 = int.Parse(TextData.Substring(430, 4));
        B32 = int.Parse(TextData.Substring(435, 4));
        B33 = int.Parse(TextData.Substring(440, 4));
        B34 = int.Parse(TextData.Substring(445, 4));
        B35 = int.Parse(TextData.Substring(450, 4));
        B36 = int.Parse(TextData.Substring(455, 4));
        B37 = int.Parse(TextData.Substring(460, 4));
        B38 = int.Parse(TextData.Substring(465, 4));
        B39 = int.Parse(TextData.Substring(470, 4));
        B40 = int.Parse(TextData.Substring(475, 4));
        B41 = int.Parse(TextData.Substring(480, 4));
        B42 = int.Parse(TextData.Substring(485, 4));
        B43 = int.Parse(TextData.Substring(490, 4));
        B44 = int.Parse(TextData.Substring(495, 4));
        B45 = int.Parse(TextData.Substring(500, 4));
        B46 = int.Parse(TextData.Substring(505, 4));
        B47 = int.Parse(TextData.Substring(510, 4));
        B48 = int.Parse(TextData.Substring(515, 4));
        B49 = int.Parse(TextData.Substring(520, 4));
        B50 = int.Parse(TextData.Substring(525, 4));
        B51 = int.Parse(TextData.Substring(530, 4));
        B52 = int.Parse(TextData.Substring(535, 4));
        B53 = int.Parse(TextData.Substring(540, 4));
        B54 = int.Parse(TextData.Substring(545, 4));
        B55 = int.Parse(TextData.Substring(550, 4));
        B56 = int.Parse(TextData.Substring(555, 4));
        B57 = int.Parse(TextData.Substring(560, 4));
        B58 = int.Parse(TextData.Substring(565, 4));
        B59 = int.Parse(TextData.Substring(570, 4));
        B60 = int.Parse(TextData.Substring(575, 4));
        B61 = int.Parse(TextData.Substring(580, 4));
        B62 = int.Parse(TextData.Substring(585, 4));
        B63 = int.Parse(TextData.Substring(590, 4));
        B64 = int.Parse(TextData.Substring(595, 4));
        B65 = int.Parse(TextData.Substring(600, 4));
        B66 = int.Parse(TextData.Substring(605, 4));
        B67 = int.Parse(TextData.Substring(610, 4));
        B68 = int.Parse(TextData.Substring(615, 4));
        B69 = int.Parse(TextData.Substring(620, 4));
        B70 = int.Parse(TextData.Substring(625, 4));
        B71 = int.Parse(TextData.Substring(630, 4));
        B72 = int.Parse(TextData.Substring(635, 4));
        B73 = int.Parse(TextData.Substring(640, 4));
        B74 = int.Parse(TextData.Substring(645, 4));
        B75 = int.Parse(TextData.Substring(650, 4));
        B76 = int.Parse(TextData.Substring(655, 4));
        B77 = int.Parse(TextData.Substring(660, 4));
        B78 = int.Parse(TextData.Substring(665, 4));
        B79 = int.Parse(TextData.Substring(670, 4));
        B80 = int.Parse(TextData.Substring(675, 4));
        B81 = int.Parse(TextData.Substring(680, 4));
        B82 = int.Parse(TextData.Substring(685, 4));
        B83 = int.Parse(TextData.Substring(690, 4));
        B84 = int.Parse(TextData.Substring(695, 4));
        B85 = int.Parse(TextData.Substring(700, 4));
        B86 = int.Parse(TextData.Substring(705, 4));
        B87 = int.Parse(TextData.Substring(710, 4));
        B88 = int.Parse(TextData.Substring(715, 4));
        B89 = int.Parse(TextData.Substring(720, 4));
        B90 = int.Parse(TextData.Substring(725, 4));
        B91 = int.Parse(TextData.Substring(730, 4));
        B92 = int.Parse(TextData.Substring(735, 4));
        B93 = int.Parse(TextData.Substring(740, 4));
        B94 = int.Parse(TextData.Substring(745, 4));
        B95 = int.Parse(TextData.Substring(750, 4));
        B96 = int.Parse(TextData.Substring(755, 4));
        B97 = int.Parse(TextData.Substring(760, 4));
        B98 = int.Parse(TextData.Substring(765, 4));
        B99 = int.Parse(TextData.Substring(770, 4));
        B100 = int.Parse(TextData.Substring(775, 4));
        B101 = int.Parse(TextData.Substring(780, 4));
        B102 = int.Parse(TextData.Substring(785, 4));
        B103 = int.Parse(TextData.Substring(790, 4));
        B104 = int.Parse(TextData.Substring(795, 4));
        B105 = int.Parse(TextData.Substring(800, 4));
        B106 = int.Parse(TextData.Substring(805, 4));
        B107 = int.Parse(TextData.Substring(810, 4));
        B108 = int.Parse(TextData.Substring(815, 4));
        B109 = int.Parse(TextData.Substring(820, 4));
        B110 = int.Parse(TextData.Substring(825, 4));
        B111 = int.Parse(TextData.Substring(830, 4));
        B112 = int.Parse(TextData.Substring(835, 4));
        B113 = int.Parse(TextData.Substring(840, 4));
        B114 = int.Parse(TextData.Substring(845, 4));
        B115 = int.Parse(TextData.Substring(850, 4));
        B116 = int.Parse(TextData.Substring(855, 4));
        B117 = int.Parse(TextData.Substring(860, 4));
        B118 = int.Parse(TextData.Substring(865, 4));
        B119 = int.Parse(TextData.Substring(870, 4));
        B120 = int.Parse(TextData.Substring(875, 4));
        B121 = int.Parse(TextData.Substring(880, 4));
        B122 = int.Parse(TextData.Substring(885, 4));
        B123 = int.Parse(TextData.Substring(890, 4));


        // Keeps characters 0 to 27 of TextPData. With the default record this stops partway into
        // the fifth group, so groups six and seven are held only in the fields parsed below.
        ArmsData = TextPData.Substring(0, 28);
        // Each group starts at 5, 10, and so on up to 35. The character there is skipped, the next
        // digit goes straight into armsN, and the following three digits go through ArmsSN, whose
        // range check on load rejects only a negative text such as -01.
        arms1 = int.Parse(TextPData.Substring(6, 1));
        ArmsS1 = int.Parse(TextPData.Substring(7, 3));
        arms2 = int.Parse(TextPData.Substring(11, 1));
        ArmsS2 = int.Parse(TextPData.Substring(12, 3));
        arms3 = int.Parse(TextPData.Substring(16, 1));
        ArmsS3 = int.Parse(TextPData.Substring(17, 3));
        arms4 = int.Parse(TextPData.Substring(21, 1));
        ArmsS4 = int.Parse(TextPData.Substring(22, 3));
        arms5 = int.Parse(TextPData.Substring(26, 1));
        ArmsS5 = int.Parse(TextPData.Substring(27, 3));
        arms6 = int.Parse(TextPData.Substring(31, 1));
        ArmsS6 = int.Parse(TextPData.Substring(32, 3));
        arms7 = int.Parse(TextPData.Substring(36, 1));
        ArmsS7 = int.Parse(TextPData.Substring(37, 3));


        // The Experience setter runs ExperienceIncrease(0). With a loaded LV of 0 the threshold is
        // (1 + 0) × 0 = 0, so LV rises to 1 and 0 is stored. With LV 1 or more, 0 is stored and LV
        // stays the same.
        Experience = 0;//初始化 防止经验为空-----//刷新经验条数据
        ExperienceIncrease(Experience);

        

        AC = 0;
        // Runs last and reads its own file, so E1 to E50 are filled from EquipmentData.txt
        // whatever happened with the three records above.
        EquipmentData();//读取装备数据




    }
    //恢复出厂设置
    public static void ResetGameData()
    {
        // Overwrites only TextData.txt in the Data folder. TextPData, TextMapData, EquipmentData
        // and every in-memory field keep their values until InitializationData reads the files
        // again.
        Save_Static("TextData.txt", "1000090019000190001900019010090100900109010090001700017000170001700017000170001700017000170001700017000190100900019000190100901009010090010901509000190100901009001090000901009000090000900009001090000900109000090010900009001090000900109000090010900009001090000900109000090010900009001090000900109000090010100002000030000400005000060000700008000090000700001000020000300004000050000600007000080000900007000010000200003000040000500006000070000800009000070000100002000030000400005000060000700008000090000700001000020000300004000050000600007000080000900007000010000200003000040000500006000070000800009000070000100002000030000400005000060000700008000090000700001000020000300004000050000600007000080000900007000010000200003000040000500006000070000800009000070000100002000030000400005000060000700008000090000700001000020000300004000050000600007000080000900007000010000200003000040000500006000070000800009000070000");
    }
    /// <summary>
    /// Splits EquipmentData.txt into up to 50 strings for E1 to E50. Spaces are removed first, then
    /// text is collected one character at a time. Each slash closes the current piece and also
    /// skips the character after it, so a separator takes two characters. The first piece, the
    /// version, is dropped, pieces 1 to 50 go to ToEquipmentById, and text after the last separator
    /// is never stored.
    /// </summary>
    public void EquipmentData()
    {
        
        // Read returns only the first line, or 00000 when the file is missing, and 00000 fails the
        // version test below so the default record is built.
        String equipmentData = Read("EquipmentData.txt").Replace(" ", "");
        // Logs the whole record on every load, and again after a default is written.
        Debug.Log(equipmentData);
        //初始化
        if (equipmentData.Substring(0, 5) != VersionNumber.ToString())
        {
        // Default record: the version, a separator, one item string 0001ZY0001ZA123, then 25
        // groups of four slashes. Traced through the loop, E1 gets 0001ZY0001ZA123 and E2 to E50
        // get null, because each group of four slashes closes two empty pieces.
        equipmentData =
          VersionNumber.ToString()+
          "//" +
          "0001ZY" + "0001ZA" + "123" +
          "////" +"////" +"////" +"////" +"////" +
          "////" +"////" +"////" +"////" +"////" +
          "////" +"////" +"////" +"////" +"////" +
          "////" +"////" +"////" +"////" +"////" +
          "////" +"////" +"////" +"////" +"////";

            // Saves the default so the next load passes the version test. The loop below parses
            // the in-memory string, not the file.
            Save("EquipmentData.txt",equipmentData);
            Debug.Log(equipmentData);
        }
        //文字处理
        int equipmentId = 0;
        string equipmentChar=null;
        string equipmentString = null;
        for (int i = 0; i < equipmentData.Length; i++)
        {
            // Takes one character as a string so that it can be compared with slash and appended.
            equipmentChar = equipmentData.Substring(i, 1);
            if ((equipmentChar == "/"))//是否为分隔符
            {
                // Pieces 1 to 50 are stored, and an empty piece passes null, which clears that
                // slot. Once equipmentId passes 50, separators only advance the count and later
                // text is never stored.
                if(equipmentId > 0 && equipmentId<51)
                {
                    ToEquipmentById(equipmentId, equipmentString);
                    equipmentString = null;
                }
                else if(equipmentId == 0)//版本号检测 不需要继续执行
                {
                    // Piece 0 is the version text, which has already been checked, so it is
                    // discarded.
                    equipmentString = null;
                }
                // Skips the character after the slash, which is normally its partner. A single
                // slash therefore swallows the next real character: after the version separator,
                // AB/CD// gives E1 = AB and E2 = D.
                i++;
                // Counts the separators seen, so it is also the number of the next piece.
                equipmentId++;
            }
            else if(equipmentString != null)
            {
                // Pieces are capped at 100 characters, and any further characters before the next
                // separator are dropped.
                if (equipmentString.Length<100)
                {
                    equipmentString += equipmentChar;
                }
            }
            else if (equipmentString == null)
            {
                // Concatenating null with a string yields that string, so this starts a new piece
                // with its first character.
                equipmentString += equipmentChar;
            }
            else
            {
                equipmentString = "";
                return;
            }
        }
    }
    /// <summary>
    /// Maps piece numbers 1 to 50 onto E1 to E50. Any other number falls to default and is ignored.
    /// </summary>
    public void ToEquipmentById(int i, string EData)
    {
        switch (i)
        {
            case 1:
                E1 = EData;
                break;
            case 2:
                E2 = EData;
                break;
            case 3:
                E3 = EData;
                break;
            case 4:
                E4 = EData;
                break;
            case 5:
                E5 = EData;
                break;
            case 6:
                E6 = EData;
                break;
            case 7:
                E7 = EData;
                break;
            case 8:
                E8 = EData;
                break;
            case 9:
                E9 = EData;
                break;
            case 10:
                E10 = EData;
                break;
            case 11:
                E11 = EData;
                break;
            case 12:
                E12 = EData;
                break;
            case 13:
                E13 = EData;
                break;
            case 14:
                E14 = EData;
                break;
            case 15:
                E15 = EData;
                break;
            case 16:
                E16 = EData;
                break;
            case 17:
                E17 = EData;
                break;
            case 18:
                E18 = EData;
                break;
            case 19:
                E19 = EData;
                break;
            case 20:
                E20 = EData;
                break;
            case 21:
                E21 = EData;
                break;
            case 22:
                E22 = EData;
                break;
            case 23:
                E23 = EData;
                break;
            case 24:
                E24 = EData;
                break;
            case 25:
                E25 = EData;
                break;
            case 26:
                E26 = EData;
                break;
            case 27:
                E27 = EData;
                break;
            case 28:
                E28 = EData;
                break;
            case 29:
                E29 = EData;
                break;
            case 30:
                E30 = EData;
                break;
            case 31:
                E31 = EData;
                break;
            case 32:
                E32 = EData;
                break;
            case 33:
                E33 = EData;
                break;
            case 34:
                E34 = EData;
                break;
            case 35:
                E35 = EData;
                break;
            case 36:
                E36 = EData;
                break;
            case 37:
                E37 = EData;
                break;
            case 38:
                E38 = EData;
                break;
            case 39:
                E39 = EData;
                break;
            case 40:
                E40 = EData;
                break;
            case 41:
                E41 = EData;
                break;
            case 42:
                E42 = EData;
                break;
            case 43:
                E43 = EData;
                break;
            case 44:
                E44 = EData;
                break;
            case 45:
                E45 = EData;
                break;
            case 46:
                E46 = EData;
                break;
            case 47:
                E47 = EData;
                break;
            case 48:
                E48 = EData;
                break;
            case 49:
                E49 = EData;
                break;
            case 50:
                E50 = EData;
                break;
            default:
                break;
        }
    }

    //创建文件夹  
    public void CreateFolder(string path)     
    {
        // The folder is created under Application.persistentDataPath, which Save, Read and their
        // static copies reach through the fixed /Data/ sub-path. If the folder already exists, the
        // method only logs.
        if (Directory.Exists(Application.persistentDataPath + "/" + path))
        {
            Debug.Log("文件夹已存在:" + path);
            return;
        }
        Directory.CreateDirectory(Application.persistentDataPath + "/" + path);
    }
    //保存文件
    public void Save(string path, string information)
    {
        // FileMode.Create truncates an existing file, so each call replaces the whole record. Only
        // FileNotFoundException is caught and logged. Other IO errors, such as
        // DirectoryNotFoundException when the Data folder does not exist, reach the caller.
        try
        {
            StreamWriter writer = new StreamWriter(//创建武器文书档案
              new FileStream(Application.persistentDataPath + "/Data/" + path, FileMode.Create));
            writer.Write(information);//将装备的信息放到Weapon写文件的缓冲区
            // Closing the StreamWriter flushes the buffered text and also closes the FileStream it
            // wraps.
            writer.Close();


            writer.Dispose();//清除用到的资源


        }
        catch (FileNotFoundException e)
        {
            Debug.Log(e);
        }
    }
    //读取文档
    public string Read(string path)
    {
        // Returns only the first line, so records must stay on one line. A missing file gives
        // 00000, five characters that never equal the version, so each caller's Substring(0, 5)
        // check works and takes the default path. For an empty existing file, ReadLine returns
        // null.
        if (File.Exists(Application.persistentDataPath + "/Data/" + path))
        {
            StreamReader reader = new StreamReader(
             new FileStream(Application.persistentDataPath + "/Data/" + path, FileMode.Open));
            String line = reader.ReadLine();
            reader.Close();

            reader.Dispose();//清除用到的资源

            return line;
        }
        else
        {
            return "00000";
        }
    }

    //保存文件 静
    public static void Save_Static(string path, string information)
    {
        // Static copy of Save for static callers such as ResetGameData and MapBlock_Save, with the
        // same overwrite and exception behaviour.
        try
        {
            StreamWriter writer = new StreamWriter(//创建武器文书档案
              new FileStream(Application.persistentDataPath + "/Data/" + path, FileMode.Create));
            writer.Write(information);//将装备的信息放到Weapon写文件的缓冲区
            writer.Close();


            writer.Dispose();//清除用到的资源


        }
        catch (FileNotFoundException e)
        {
            Debug.Log(e);
        }
    }
    //读取文档 静
    public static string Read_Static(string path)
    {
        // Static copy of Read with the same first-line and 00000 rules. MapBlock_Save uses it to
        // reload TextMapData.
        if (File.Exists(Application.persistentDataPath + "/Data/" + path))
        {
            StreamReader reader = new StreamReader(
             new FileStream(Application.persistentDataPath + "/Data/" + path, FileMode.Open));
            String line = reader.ReadLine();
            reader.Close();

            reader.Dispose();//清除用到的资源

            return line;
        }
        else
        {
            return "00000";
        }
    }

    //读地图块 返回状态布尔值
    public static bool MapBlock_Read(string block)
    {
        // Decides on the first character equal to block, including characters in the version
        // prefix. block must be a single character to match at all, and when nothing matches the
        // result is false. With the default map, block A is found at index 9 followed by F, so the
        // result is false; any character other than T after the match also counts as false.
        for (int i = 0; i < TextMapData.Length; i++)//记载
        {
            if (TextMapData.Substring(i, 1) == block)
            {
                // If block is the last character, Substring(i + 1, 1) throws, because there is nothing
                // after it.
                if (TextMapData.Substring(i + 1, 1) == "T")//第二位为T
                {
                    return true;
                }
                else//第二位为F
                {
                    return false;
                }
            }

        }
        return false;//不存在
    }
    //存地图块
    public static void MapBlock_Save(string block, string state)
    {
        // Example on the default map: saving A with state T builds the text up to and including A,
        // adds T, then the rest with its leading F trimmed, so AF11111111B becomes AT11111111B. A
        // state of any length replaces the whole T and F run that follows the block.
        try
        {
            for (int i = 0; i < TextMapData.Length; i++)//记载
            {
                // Every match saves from the unchanged TextMapData. When block appears more than once,
                // only the change at the last match is left in the file. The new state replaces
                // the T or F states that follow block (a block with none, as D at the end, gets one).
                if (TextMapData.Substring(i, 1) == block)
                {
                    //根据不同的需要改变头部信息 数据如 头部信息1T……1F……
                    Save_Static("TextMapData.txt", TextMapData.Substring(0, i + 1) + state + TextMapData.Substring(i + 1).TrimStart('T', 'F'));
                }
            }
            // Reloads the file so that TextMapData matches what was written. If nothing matched,
            // nothing was saved, and this rereads the unchanged file.
            TextMapData = Read_Static("TextMapData.txt");
        }
        catch
        {
            // Any exception is logged, including a NullReferenceException when TextMapData has not
            // been loaded. The reload is then skipped, so TextMapData keeps its previous text even
            // if a save already reached the file.
            Debug.Log("地图块储存错误");
        }
    }


    /// <summary>
    /// The threshold is (1 + 2 × LV) × LV: 3 at LV 1, 10 at LV 2, 21 at LV 3. Reaching it raises LV
    /// by exactly one and returns 0, discarding any surplus, so LV 1 with 25 experience ends at LV
    /// 2 with 0. Negative input returns 0, and anything else below the threshold is returned
    /// unchanged.
    /// </summary>
    private int ExperienceIncrease(int Ex)
    {
        int levelUpExperience = (1 + LV + LV) * LV;//计算升级经验
        if (Ex >= levelUpExperience)//是否升级
        {
            // Goes through the LV setter, so reaching level 10 or more also rewrites PW as LV /
            // 10.
            LV += 1;//升级
            return 0;
        }
        else if (Ex < 0)
            return 0;
        else
            return Ex;
    }



    //主角死亡处理
    private void GameYouDead()
    {
        // GameObject.Find returns null when no active object has this name. The chained call then
        // throws, and the reset and quit below do not run.
        GameObject.Find("TextMessage1").GetComponent<TextMessage>().GameOver(1);
        ResetGameData();//恢复初始经验
        // Invoke looks the method up by name on this component, so renaming InvokeGameExitQuit
        // breaks the delayed quit. The 3-second delay runs in scaled time and does not elapse
        // while Time.timeScale is 0.
        Invoke("InvokeGameExitQuit", 3);
    }

    private void InvokeGameExitQuit()
    {
        GameExitQuit();
    }

    private void GameExitQuit()
    {
        // Application.Quit is ignored in the Unity Editor, so there the log and the StartScene
        // load still take effect.
        Application.Quit();//退出游戏
        Debug.Log("游戏退出");
        SceneManager.LoadSceneAsync("StartScene");//进入相应场景
    }

    /// <summary>
    /// Shows a message when the TextMessage1 object and its component are found, and swallows any
    /// error from that lookup. The return to StartScene is scheduled three seconds later whether or
    /// not the message was shown.
    /// </summary>
    public void GameNetLose()
    {
        try
        {
            GameObject.Find("TextMessage1").GetComponent<TextMessage>().MessageUpdate("掉出连接");
        }
        catch
        {

        }
        Invoke("GameToStartScene", 3);
    }

    private void GameToStartScene()
    {
        // LoadSceneAsync loads StartScene in single mode by default, replacing the open scenes.
        // The scene must be included in the build for the load to succeed.
        SceneManager.LoadSceneAsync("StartScene");
    }















    //扩展装备----------------------------------
    private static string e1;
    /// <summary>
    /// E1 to E50 hold the pieces that EquipmentData splits from EquipmentData.txt, up to 100
    /// characters each, and a slot whose piece was empty holds null. Setting them changes memory
    /// only and does not write the file.
    /// </summary>
    public static string E1
    {
        get
        {
            return e1;
        }
        set
        {
            e1 = value;
        }
    }
    private static string e2;
    public static string E2
    {
        get
        {
            return e2;
        }
        set
        {
            e2 = value;
        }
    }
    private static string e3;
    public static string E3
    {
        get
        {
            return e3;
        }
        set
        {
            e3 = value;
        }
    }
    private static string e4;
    public static string E4
    {
        get
        {
            return e4;
        }
        set
        {
            e4 = value;
        }
    }
    private static string e5;
    public static string E5
    {
        get
        {
            return e5;
        }
        set
        {
            e5 = value;
        }
    }
    private static string e6;
    public static string E6
    {
        get
        {
            return e6;
        }
        set
        {
            e6 = value;
        }
    }
    private static string e7;
    public static string E7
    {
        get
        {
            return e7;
        }
        set
        {
            e7 = value;
        }
    }
    private static string e8;
    public static string E8
    {
        get
        {
            return e8;
        }
        set
        {
            e8 = value;
        }
    }
    private static string e9;
    public static string E9
    {
        get
        {
            return e9;
        }
        set
        {
            e9 = value;
        }
    }
    private static string e10;
    public static string E10
    {
        get
        {
            return e10;
        }
        set
        {
            e10 = value;
        }
    }
    private static string e11;
    public static string E11
    {
        get
        {
            return e11;
        }
        set
        {
            e11 = value;
        }
    }
    private static string e12;
    public static string E12
    {
        get
        {
            return e12;
        }
        set
        {
            e12 = value;
        }
    }
    private static string e13;
    public static string E13
    {
        get
        {
            return e13;
        }
        set
        {
            e13 = value;
        }
    }
    private static string e14;
    public static string E14
    {
        get
        {
            return e14;
        }
        set
        {
            e14 = value;
        }
    }
    private static string e15;
    public static string E15
    {
        get
        {
            return e15;
        }
        set
        {
            e15 = value;
        }
    }
    private static string e16;
    public static string E16
    {
        get
        {
            return e16;
        }
        set
        {
            e16 = value;
        }
    }
    private static string e17;
    public static string E17
    {
        get
        {
            return e17;
        }
        set
        {
            e17 = value;
        }
    }
    private static string e18;
    public static string E18
    {
        get
        {
            return e18;
        }
        set
        {
            e18 = value;
        }
    }
    private static string e19;
    public static string E19
    {
        get
        {
            return e19;
        }
        set
        {
            e19 = value;
        }
    }
    private static string e20;
    public static string E20
    {
        get
        {
            return e20;
        }
        set
        {
            e20 = value;
        }
    }
    private static string e21;
    public static string E21
    {
        get
        {
            return e21;
        }
        set
        {
            e21 = value;
        }
    }
    private static string e22;
    public static string E22
    {
        get
        {
            return e22;
        }
        set
        {
            e22 = value;
        }
    }
    private static string e23;
    public static string E23
    {
        get
        {
            return e23;
        }
        set
        {
            e23 = value;
        }
    }
    private static string e24;
    public static string E24
    {
        get
        {
            return e24;
        }
        set
        {
            e24 = value;
        }
    }
    private static string e25;
    public static string E25
    {
        get
        {
            return e25;
        }
        set
        {
            e25 = value;
        }
    }
    private static string e26;
    public static string E26
    {
        get
        {
            return e26;
        }
        set
        {
            e26 = value;
        }
    }
    private static string e27;
    public static string E27
    {
        get
        {
            return e27;
        }
        set
        {
            e27 = value;
        }
    }
    private static string e28;
    public static string E28
    {
        get
        {
            return e28;
        }
        set
        {
            e28 = value;
        }
    }
    private static string e29;
    public static string E29
    {
        get
        {
            return e29;
        }
        set
        {
            e29 = value;
        }
    }
    private static string e30;
    public static string E30
    {
        get
        {
            return e30;
        }
        set
        {
            e30 = value;
        }
    }
    private static string e31;
    public static string E31
    {
        get
        {
            return e31;
        }
        set
        {
            e31 = value;
        }
    }
    private static string e32;
    public static string E32
    {
        get
        {
            return e32;
        }
        set
        {
            e32 = value;
        }
    }
    private static string e33;
    public static string E33
    {
        get
        {
            return e33;
        }
        set
        {
            e33 = value;
        }
    }
    private static string e34;
    public static string E34
    {
        get
        {
            return e34;
        }
        set
        {
            e34 = value;
        }
    }
    private static string e35;
    public static string E35
    {
        get
        {
            return e35;
        }
        set
        {
            e35 = value;
        }
    }
    private static string e36;
    public static string E36
    {
        get
        {
            return e36;
        }
        set
        {
            e36 = value;
        }
    }
    private static string e37;
    public static string E37
    {
        get
        {
            return e37;
        }
        set
        {
            e37 = value;
        }
    }
    private static string e38;
    public static string E38
    {
        get
        {
            return e38;
        }
        set
        {
            e38 = value;
        }
    }
    private static string e39;
    public static string E39
    {
        get
        {
            return e39;
        }
        set
        {
            e39 = value;
        }
    }
    private static string e40;
    public static string E40
    {
        get
        {
            return e40;
        }
        set
        {
            e40 = value;
        }
    }
    private static string e41;
    public static string E41
    {
        get
        {
            return e41;
        }
        set
        {
            e41 = value;
        }
    }
    private static string e42;
    public static string E42
    {
        get
        {
            return e42;
        }
        set
        {
            e42 = value;
        }
    }
    private static string e43;
    public static string E43
    {
        get
        {
            return e43;
        }
        set
        {
            e43 = value;
        }
    }
    private static string e44;
    public static string E44
    {
        get
        {
            return e44;
        }
        set
        {
            e44 = value;
        }
    }
    private static string e45;
    public static string E45
    {
        get
        {
            return e45;
        }
        set
        {
            e45 = value;
        }
    }
    private static string e46;
    public static string E46
    {
        get
        {
            return e46;
        }
        set
        {
            e46 = value;
        }
    }
    private static string e47;
    public static string E47
    {
        get
        {
            return e47;
        }
        set
        {
            e47 = value;
        }
    }
    private static string e48;
    public static string E48
    {
        get
        {
            return e48;
        }
        set
        {
            e48 = value;
        }
    }
    private static string e49;
    public static string E49
    {
        get
        {
            return e49;
        }
        set
        {
            e49 = value;
        }
    }
    private static string e50;
    public static string E50
    {
        get
        {
            return e50;
        }
        set
        {
            e50 = value;
        }
    }
}
