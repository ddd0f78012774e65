/*
 * Turns UI and item keys into display text for the language code held in the inherited static
 * LanguageC. GetLanguagesVlaue sets that code, and LanguagesText reads it again on every call, so
 * a change takes effect at the next lookup. Both tables are string switches over the same key set.
 * A key not found, or a language code outside 0 to 2, gives an empty string rather than an error.
 */
using UnityEngine;
using UnityEngine.UI;

//语言包
public class Languages : DataSet
{
    void Start()
    {

    }
    /// <summary>
    /// Only 0, 1 and 2 change the setting; any other number returns early and keeps the previous
    /// language. Nothing is written to disk here, so the code reaches SetData.txt only when one of
    /// the save methods runs.
    /// </summary>
    public void GetLanguagesVlaue(int language)
    {
        switch (language)
        {
            default:
                return;
            case 0:
                LanguageC = 0;
                break;//英
            case 1:
                LanguageC = 1;
                break;//中
            case 2:
                LanguageC = 2;
                break;//日
        }
    }
    /// <summary>
    /// Codes 1 and 2 both read the Chinese table, so code 2 shows Chinese text. Any other code
    /// returns an empty string for every key.
    /// </summary>
    public string LanguagesText(string key)//把目标转换为当前语言的字符
    {
        switch (DataSet.LanguageC)
        {
            case 0:
                return LanguageOfEnglish(key);//英
            case 1:
                return LanguageOfChina(key);//中
            case 2:
                return LanguageOfChina(key);//中
            default:
                return "";
        }
    }
    /// <summary>
    /// The match is exact and case-sensitive. An unknown or misspelt key returns an empty string,
    /// so it shows as blank text instead of throwing.
    /// </summary>
    public string LanguageOfEnglish(string key)//英文
    {
        switch (key)
        {
            // S keys label the basic settings page. S2 and S3 pack several labels into one string,
            // and the number of line breaks sets the spacing between them.
            case "S0": return "Back";
            case "S1": return "Basic";
            case "S2": return "Audio\n\n\nFPs\n\n\nLanguages";
            case "S3": return "Background Music\n\nSound Of Objects";
            case "S4": return "Confirm";

           

            // MPS keys give the labels for the address, port, account, password and user name
            // values that NetSetSave saves.
            case "MPS0": return "Back";
            case "MPS1": return "IP:";
            case "MPS2": return "Port:";
            case "MPS3": return "Account:";
            case "MPS4": return "Password:";
            case "MPS5": return "UserName:";
            case "MPS6": return "Start";

        //MainUI
            case "M0": return "Attack";
            // The xN suffix marks a sub-entry of a numbered key, as with the seven sword names
            // under M9.
            case "M0x0": return "Welcome to Sword is World!";
            case "M1": return "SpeedUp";
            case "M2": return "Exit";
            case "M3": return "Save";
            case "M4": return "Continue";
            case "M5": return "Helmet";
            case "M6": return "Breastplate";
            case "M7": return "LegArmour";
            case "M8": return "Shose";
            case "M9": return "Weapon";
            // M9x1 to M9x7 appear in the same order in both tables, so a given suffix names the
            // same sword in each language.
            case "M9x1": return "WoodenSword";
            case "M9x2": return "BronzeSword";
            case "M9x3": return "IronSword";
            case "M9x4": return "SilverSword";
            case "M9x5": return "GoldenSword";
            case "M9x6": return "PlatinumSword";
            case "M9x7": return "WorldSword";
            // M10 and M11 each return five labels, one per line, and the Chinese table keeps the
            // same five lines in the same order.
            case "M10": return "Lv:\nPower:\nSpeed:\nLife:\nLifeLimit:";
            case "M11": return "Armor:\nCritical Hit Rate:\nCritical Damage:\nEnergy:\nEx:";
            // M12 to M17 name item categories, M18 to M21 item actions and M22 to M25 panels.
            case "M12": return "Stone";
            case "M13": return "Botany";
            case "M14": return "Food";
            case "M15": return "Dye";
            case "M16": return "Mineral";
            case "M17": return "Other";
            case "M18": return "Use";
            case "M19": return "Process";
            case "M20": return "Discard";
            case "M21": return "Submit";
            case "M22": return "Bag";
            case "M23": return "State";
            case "M24": return "Craft";
            case "M25": return "Notice";

            // The win and lose messages are keyed by their English text rather than by a code.
            case "YouWin": return "YouWin";
            case "YouDead": return "YouDead";

            // These settings headings are keyed by name. The key here is FPS in capitals, and
            // because case matters, fps or FPs would return empty text.
            case "CurrentSet": return "Current Set";
            case "DownWhite": return "Click the blank position to return";
            case "PictureQuality": return "Picture Quality";
            case "FPS": return "FPs";
            case "ButtonModel": return "Button Model";
            case "AudioSize": return "Audio Size";
            case "BackgroundMusic": return "Background Music";
            case "SoundOfObject": return "Sound Of Object";
            case "VoiceEffects": return "Voice Effects";


        //方块
            case "MB0001": return "Coconut";
            case "MB0002": return "Wood";
            case "MB0003": return "Mineral";
            case "MB0004": return "Cactus";
            case "MB0005": return "Water";
            case "MB0006": return "Earth";
            case "MB0007": return "GrassEarth";
            case "MB0008": return "PloughTheSoil";
            case "MB0009": return "Stone";
            case "MB0010": return "Sand";
            case "MB0011": return "Gravel";
            case "MB0012": return "RedSand";
            case "MB0013": return "Clay";
            case "MB0014": return "Leaf";
            case "MB0015": return "RichSoil";
            case "MB0016": return "Sapling";
            case "MB0017": return "Honeycomb";
            case "MB0018": return "Honey";
            case "MB0019": return "WheatSeed";
            case "MB0020": return "Straw";
            case "MB0021": return "Wheat";
            case "MB0022": return "CarrotSeed";
            case "MB0023": return "Carrot";
            case "MB0024": return "WhiteRadishSeed";
            case "MB0025": return "WhiteRadish";
            case "MB0026": return "PumpkinSeed";
            case "MB0027": return "Pumpkin";
            case "MB0028": return "Grass";
            case "MB0029": return "Fern";
            case "MB0030": return "RedCoral";
            case "MB0031": return "PinkCoral";
            case "MB0032": return "BlueCoral";
            case "MB0033": return "YellowCoral";
            case "MB0034": return "GrayCoral";
            case "MB0035": return "Kelp";
            case "MB0036": return "SeaGrass";
            case "MB0037": return "YellwoFlower";
            case "MB0038": return "RedFlower";
            case "MB0039": return "BlueFlower";
            case "MB0040": return "WhiteFlower";
            case "MB0041": return "SunFlower";
            case "MB0042": return "YellowDye";
            case "MB0043": return "RedDye";
            case "MB0044": return "BlueDye";
            case "MB0045": return "WhiteDye";
            case "MB0046": return "BlackDye";
            // Ores MB0047 to MB0052 come before the refined metals MB0053 to MB0057 in both
            // tables, in the same metal order.
            case "MB0047": return "CopperOre";
            case "MB0048": return "IronOre";
            case "MB0049": return "SilverOre";
            case "MB0050": return "GoldOre";
            case "MB0051": return "PlatinumOre";
            case "MB0052": return "DiamondOre";
            case "MB0053": return "Iron";
            case "MB0054": return "Silver";
            case "MB0055": return "Gold";
            case "MB0056": return "Platinum";
            case "MB0057": return "Diamond";
            case "MB0058": return "Cirrus";
            case "MB0059": return "TreeBranch";
            case "MB0060": return "Candock";
            case "MB0061": return "Bamboo";
            case "MB0062": return "BambooLeaf";
            case "MB0063": return "BambooShoots";
            case "MB0064": return "Snow";
            case "MB0065": return "Ice";
            case "MB0066": return "OldIce";
            case "MB0067": return "Snowball";
            case "MB0068": return "FrozenSnowFlake";
            case "MB0069": return "Chicken";
            case "MB0070": return "Feather";
            case "MB0071": return "Egg";
            case "MB0072": return "CookedChicken";
            case "MB0073": return "Beef";
            case "MB0074": return "Leather";
            case "MB0075": return "OxHorn";
            case "MB0076": return "CookedBeef";
            case "MB0077": return "Pork";
            case "MB0078": return "CookedPork";
            case "MB0079": return "RabbitMeat";
            case "MB0080": return "CookedRabbitMeat";
            case "MB0081": return "FishMeat";
            case "MB0082": return "CookedFishMeat";
            case "MB0083": return "GrassCarp";
            case "MB0084": return "SwordFish";
            case "MB0085": return "Shark";
            case "MB0086": return "Puffer";
            case "MB0087": return "BrownMushroom";
            case "MB0088": return "RedMushroom";
            case "MB0089": return "GreenMushroom";
            case "MB0090": return "Sugarcane";
            case "MB0091": return "Sugar";
            case "MB0092": return "Bone";
            case "MB0093": return "Mutton";
            case "MB0094": return "CookedMutton";
            case "MB0095": return "Wool";
            case "MB0096": return "Coal";
            case "MB0097": return "Charcoal";
            case "MB0098": return "SlimeBall";
            case "MB0099": return "Torch";
            case "MB0100": return "Paper";
            case "MB0101": return "Book";
            case "MB0102": return "MagicBook";
            case "MB0103": return "Line";
            case "MB0104": return "Reed";
            case "MB0105": return "ReedMat";
            case "MB0106": return "Flint";
            case "MB0107": return "Liquor";
            case "MB0108": return "Manure";
            case "MB0109": return "Lantern";
            case "MB0110": return "Rail";
            case "MB0111": return "PowerUnit";
            case "MB0112": return "Bomb";
            case "MB0113": return "FireWorks";
            case "MB0114": return "BottledMilk";
            case "MB0115": return "MetalBucket";
            case "MB0116": return "GlassBottle";
            case "MB0117": return "Glass";
            case "MB0118": return "Scissor";
            case "MB0119": return "Flintstone";
            case "MB0120": return "Rope";
            case "MB0121": return "WaterBottle";
            case "MB0122": return "Bread";
            case "MB0123": return "FishingPole";

            //装备
            case "ME0001": return "Helmet\r\n-Wooden";
            case "ME0002": return "Breastplate\r\n-Wooden";
            case "ME0003": return "LegArmour\r\n-Wooden";
            case "ME0004": return "Shose\r\n-Wooden";
            // Reached for any key not listed above, and returns empty text.
            default: return "";
            
        }
    }
    /// <summary>
    /// Carries the same keys as LanguageOfEnglish, so a key that resolves in one table also
    /// resolves here; this table serves language codes 1 and 2.
    /// </summary>
    public string LanguageOfChina(string key)//中文
    {
        switch (key)
        {

            case "S0": return "返回";
            case "S1": return "基础";
            // These strings use fewer line breaks than the English ones, so the Chinese labels sit
            // closer together.
            case "S2": return "声音\n\n帧率\n\n语言";
            case "S3": return "背景音乐\n项目音效";
            case "S4": return "确认";

            case "MPS0": return "返回";
            case "MPS1": return "IP地址:";
            case "MPS2": return "端口号:";
            case "MPS3": return "账号:";
            case "MPS4": return "密码:";
            case "MPS5": return "用户名:";
            case "MPS6": return "Start";

        //MainUI
            case "M0": return "攻击";
            case "M0x0": return "欢迎来到剑与世界";
            case "M1": return "速度+";
            case "M2": return "退出";
            case "M3": return "保存";
            case "M4": return "继续";
            case "M5": return "头盔";
            case "M6": return "胸甲";
            case "M7": return "腿甲";
            case "M8": return "鞋子";
            case "M9": return "武器";
            case "M9x1": return "木剑";
            case "M9x2": return "铜剑";
            case "M9x3": return "铁剑";
            case "M9x4": return "银剑";
            case "M9x5": return "金剑";
            case "M9x6": return "铂金剑";
            case "M9x7": return "世界剑";
            case "M10": return "等级:\n力量:\n速度:\n生命:\n最大生命:";
            case "M11": return "护甲:\n暴击率:\n暴击伤害:\n能量:\n经验:";
            case "M12": return "方块";
            case "M13": return "植物";
            case "M14": return "食物";
            case "M15": return "染料";
            case "M16": return "矿物";
            case "M17": return "其他";
            case "M18": return "使用";
            case "M19": return "加工";
            case "M20": return "丢弃";
            case "M21": return "提交";
            case "M22": return "背包";
            case "M23": return "状态";
            case "M24": return "合成";
            case "M25": return "通知";

            case "YouWin": return "你赢了";
            case "YouDead": return "你死了";

            // The spaces between characters are part of the returned text, and removing them
            // changes how wide these headings appear.
            case "CurrentSet": return "当 前 设 置";
            case "DownWhite": return "点击空白位置返回";
            case "PictureQuality": return "画 面 质 量";
            case "FPS": return "帧 率";
            case "ButtonModel": return "按 键 模 式";
            case "AudioSize": return "声 音 大 小";
            case "BackgroundMusic": return "背 景 音 乐";
            case "SoundOfObject": return "项 目 音 效";
            case "VoiceEffects": return "语 音 效 果";

//方块
            case "MB0001": return "椰子";
            case "MB0002": return "木头";
            case "MB0003": return "矿物";
            case "MB0004": return "仙人掌";
            case "MB0005": return "水";
            case "MB0006": return "泥土";
            case "MB0007": return "草块";
            case "MB0008": return "耕作泥土";
            case "MB0009": return "石头";
            case "MB0010": return "沙子";
            case "MB0011": return "沙砾";
            case "MB0012": return "红沙";
            case "MB0013": return "粘土";
            case "MB0014": return "树叶";
            case "MB0015": return "肥沃土壤";
            case "MB0016": return  "树苗";
            case "MB0017": return  "蜂巢";
            case "MB0018": return  "蜂蜜";
            case "MB0019": return  "小麦种子";
            case "MB0020": return  "稻草";
            case "MB0021": return  "小麦";
            case "MB0022": return "胡萝卜种子";
            case "MB0023": return  "胡萝卜";
            case "MB0024": return  "白萝卜种子";
            case "MB0025": return  "白萝卜";
            case "MB0026": return  "南瓜种子";
            case "MB0027": return  "南瓜";
            case "MB0028": return  "草";
            case "MB0029": return  "蕨类植物";
            case "MB0030": return  "红珊瑚";
            case "MB0031": return  "粉珊瑚";
            case "MB0032": return  "蓝珊瑚";
            case "MB0033": return  "黄珊瑚";
            case "MB0034": return  "灰珊瑚";
            case "MB0035": return  "海带";
            case "MB0036": return  "海草";
            case "MB0037": return  "黄花";
            case "MB0038": return  "红花";
            case "MB0039": return  "蓝花";
            case "MB0040": return  "白花";
            case "MB0041": return  "向日葵花";
            case "MB0042": return  "黄染料";
            case "MB0043": return  "红染料";
            case "MB0044": return  "蓝染料";
            case "MB0045": return  "白染料";
            case "MB0046": return  "黑染料";
            case "MB0047": return  "铜矿石";
            case "MB0048": return  "铁矿石";
            case "MB0049": return  "银矿石";
            case "MB0050": return  "金矿石";
            case "MB0051": return  "铂金矿石";
            case "MB0052": return  "钻石原矿";
            case "MB0053": return  "铁";
            case "MB0054": return  "银";
            case "MB0055": return  "金";
            case "MB0056": return  "铂金";
            case "MB0057": return  "钻石";
            case "MB0058": return  "藤蔓";
            case "MB0059": return  "树枝";
            case "MB0060": return  "睡莲";
            case "MB0061": return  "竹子";
            case "MB0062": return  "竹叶";
            case "MB0063": return  "竹笋";
            case "MB0064": return  "雪";
            case "MB0065": return  "冰";
            case "MB0066": return  "老冰";
            case "MB0067": return  "雪球";
            case "MB0068": return  "凝结的雪花";
            case "MB0069": return "鸡肉";
            case "MB0070": return "羽毛";
            case "MB0071": return "鸡蛋";
            case "MB0072": return "熟鸡肉";
            case "MB0073": return "牛肉";
            case "MB0074": return "皮革";
            case "MB0075": return "牛角";
            case "MB0076": return "熟牛肉";
            case "MB0077": return "猪肉";
            case "MB0078": return "熟猪肉";
            case "MB0079": return "兔肉";
            case "MB0080": return  "熟兔肉";
            case "MB0081": return  "鱼肉";
            case "MB0082": return  "熟鱼肉";
            case "MB0083": return  "草鱼";
            case "MB0084": return  "剑鱼";
            case "MB0085": return  "鲨鱼";
            case "MB0086": return "河豚";
            case "MB0087": return "棕色蘑菇";
            case "MB0088": return "红色蘑菇";
            case "MB0089": return "绿色蘑菇";
            case "MB0090": return "甘蔗";
            case "MB0091": return "糖";
            case "MB0092": return "骨头";
            case "MB0093": return "羊肉";
            case "MB0094": return "熟羊肉";
            case "MB0095": return "羊毛";
            case "MB0096": return "煤炭";
            case "MB0097": return "木炭";
            case "MB0098": return "粘液球";
            case "MB0099": return "火把";
            case "MB0100": return "纸";
            case "MB0101": return "书";
            case "MB0102": return "魔法书";
            case "MB0103": return "线";
            case "MB0104": return "芦苇";
            case "MB0105": return "草席";
            case "MB0106": return "燧石";
            case "MB0107": return "酒"; 
            case "MB0108": return "肥料";
            case "MB0109": return "灯";
            case "MB0110": return "轨道";
            case "MB0111": return "动力装置";
            case "MB0112": return "炸弹";
            case "MB0113": return "烟花";
            case "MB0114": return "桶装牛奶";
            case "MB0115": return "铁桶";
            case "MB0116": return "玻璃瓶";
            case "MB0117": return "玻璃";
            case "MB0118": return "剪刀";
            case "MB0119": return "打火石";
            case "MB0120": return "绳子"; 
            case "MB0121": return "水瓶";       
            case "MB0122": return "面包";
            case "MB0123": return "钓鱼竿";

         //装备
            case "ME0001": return "头盔\r\n-木制品";
            case "ME0002": return "胸甲\r\n-木制品";
            case "ME0003": return "腿甲\r\n-木制品";
            case "ME0004": return "鞋子\r\n-木制品";
            // An unknown key returns empty text here too.
            default: return "";
            
        }
    }
}
