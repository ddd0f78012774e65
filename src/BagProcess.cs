/*
 * Runs a forge with ten item slots. Items are held as numeric ids in static fields, shown as
 * sprites, and returned to the bag one at a time through the per-slot return methods.
 * ProcessGenerateUp starts a run only when the forge is idle. FixedUpdate then fills the progress
 * bar over 100 physics steps and calls ProcessGenerateUp again. That second call sorts the slot
 * ids, joins them into a recipe key and, on a match, empties the slots and adds the product to
 * counters inherited from BagGoods. The slot contents, key and forge state are static, so every
 * instance of this component shares one forge.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagProcess : BagGoods
{
    /// <summary>
    /// Backing field for ProcessGoodsC. It is static, so the count is shared by all instances, and
    /// the slot return methods write it directly.
    /// </summary>
    private static int processGoodsC;
    /// <summary>
    /// 将物品加进锻造台
    /// </summary>
    protected static int ProcessGoods1, ProcessGoods2, ProcessGoods3, ProcessGoods4, ProcessGoods5, ProcessGoods6, ProcessGoods7, ProcessGoods8, ProcessGoods9, ProcessGoods10;
    /// <summary>
    /// Set to 1 by BagProcessAwake; nothing else in this class reads it or gives it another value.
    /// </summary>
    public static int ProcessOrBagProcess;
    /// <summary>
    /// Any value below 0 or above 20 is stored as 0. For example, assigning 21 or -1 leaves the
    /// count at 0.
    /// </summary>
    public int ProcessGoodsC { get => processGoodsC; set { if (value < 0 || value > 20) { value = 0; } processGoodsC = value; } }
    /// <summary>
    /// 已经加进锻造台的物体
    /// </summary>
    public GameObject ImageProcess1, ImageProcess2, ImageProcess3, ImageProcess4, ImageProcess5, ImageProcess6, ImageProcess7, ImageProcess8, ImageProcess9, ImageProcess10;
    /// <summary>
    /// 加载判断
    /// </summary>
    private static string ProcessOut;
    /// <summary>
    /// ProcessValue counts the progress bar's fixed steps from 0 to 100. ProcessState is the forge
    /// state: 0 idle, 1 running, 2 finished and waiting to apply the recipe.
    /// </summary>
    private static int ProcessValue, ProcessState;


    // Start is called before the first frame update
    void Start()
    {
        // Empties every slot when the component starts, then redraws the ten images so each shows
        // the sprite loaded for id 0.
        ProcessGoods1 = 0; ProcessGoods2 = 0; ProcessGoods3 = 0; ProcessGoods4 = 0; ProcessGoods5 = 0;
        ProcessGoods6 = 0; ProcessGoods7 = 0; ProcessGoods8 = 0; ProcessGoods9 = 0; ProcessGoods10 = 0;
        ProcessUpDate();

    }
    /// <summary>
    /// 背包被点击时候执行
    /// </summary>
    public void BagProcessAwake()
    {
        // Counts occupied slots; an empty slot holds 0 and an occupied one holds an item id.
        int count = 0;
        if (ProcessGoods1 != 0) { count++; }
        if (ProcessGoods2 != 0) { count++; }
        if (ProcessGoods3 != 0) { count++; }
        if (ProcessGoods4 != 0) { count++; }
        if (ProcessGoods5 != 0) { count++; }
        if (ProcessGoods6 != 0) { count++; }
        if (ProcessGoods7 != 0) { count++; }
        if (ProcessGoods8 != 0) { count++; }
        if (ProcessGoods9 != 0) { count++; }
        if (ProcessGoods10 != 0) { count++; }
        ProcessGoodsC = count;
        // Stores the occupied count plus six: 0 becomes 6, 3 becomes 9 and 10 becomes 16. Every
        // count from 0 to 10 has a branch, and each result stays inside the setter's 0 to 20
        // range, so none is reset to 0.
        if (ProcessGoodsC == 0)
        {
            ProcessGoodsC = 6;
        }
        else
        if (ProcessGoodsC == 1)
        {
            ProcessGoodsC = 7;
        }
        else
        if (ProcessGoodsC == 2)
        {
            ProcessGoodsC = 8;
        }
        else
        if (ProcessGoodsC == 3)
        {
            ProcessGoodsC = 9;
        }
        else
        if (ProcessGoodsC == 4)
        {
            ProcessGoodsC = 10;
        }
        else
        if (ProcessGoodsC == 5)
        {
            ProcessGoodsC = 11;
        }
        else
        if (ProcessGoodsC == 6)
        {
            ProcessGoodsC = 12;
        }
        else
        if (ProcessGoodsC == 7)
        {
            ProcessGoodsC = 13;
        }
        else
        if (ProcessGoodsC == 8)
        {
            ProcessGoodsC = 14;
        }
        else
        if (ProcessGoodsC == 9)
        {
            ProcessGoodsC = 15;
        }
        else
        if (ProcessGoodsC == 10)
        {
            ProcessGoodsC = 16;
        }
        // GameObject.Find returns only active objects, so RawImageConfirm must be active when this
        // runs; otherwise Find yields null and this line throws.
        GameObject.Find("RawImageConfirm").gameObject.SetActive(false);
        ProcessOrBagProcess = 1;
    }
    /// <summary>
    /// 当锻造台与背包都为空格时候，执行这个
    /// </summary>
    public void AwakeThisUp()
    {
        int count = 0;
        if (ProcessGoods1 != 0) { count++; }
        if (ProcessGoods2 != 0) { count++; }
        if (ProcessGoods3 != 0) { count++; }
        if (ProcessGoods4 != 0) { count++; }
        if (ProcessGoods5 != 0) { count++; }
        if (ProcessGoods6 != 0) { count++; }
        if (ProcessGoods7 != 0) { count++; }
        if (ProcessGoods8 != 0) { count++; }
        if (ProcessGoods9 != 0) { count++; }
        if (ProcessGoods10 != 0) { count++; }
    }
    /// <summary>
    /// Empties all slots, zeroes the count and redraws the images. Each matched recipe calls this
    /// before adding its product, so the inputs are consumed.
    /// </summary>
    private void ClearAllProcess()
    {
        ProcessGoods1 = 0; ProcessGoods2 = 0; ProcessGoods3 = 0; ProcessGoods4 = 0; ProcessGoods5 = 0;
        ProcessGoods6 = 0; ProcessGoods7 = 0; ProcessGoods8 = 0; ProcessGoods9 = 0; ProcessGoods10 = 0;
        ProcessGoodsC = 0;
        ProcessUpDate();
    }
    /// <summary>
    /// 锻造台点击的时候，显示对应的图片
    /// </summary>
    public void ProcessUpDate()
    {
        // Adding 10000 and dropping the first digit pads the id to four digits. For example, id 47
        // gives 10047, then 0047, and the path Images/Items/B0047. This holds for ids 0 to 9999,
        // and all ten slots use the same rule.
        Sprite s1 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods1).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess1.GetComponent<Image>().sprite = s1;
        Sprite s2 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods2).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess2.GetComponent<Image>().sprite = s2;
        Sprite s3 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods3).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess3.GetComponent<Image>().sprite = s3;
        Sprite s4 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods4).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess4.GetComponent<Image>().sprite = s4;
        Sprite s5 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods5).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess5.GetComponent<Image>().sprite = s5;
        Sprite s6 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods6).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess6.GetComponent<Image>().sprite = s6;
        Sprite s7 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods7).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess7.GetComponent<Image>().sprite = s7;
        Sprite s8 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods8).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess8.GetComponent<Image>().sprite = s8;
        Sprite s9 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods9).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess9.GetComponent<Image>().sprite = s9;
        Sprite s10 = Resources.Load("Images/Items/B" + (10000 + ProcessGoods10).ToString().Substring(1, 4), typeof(Sprite)) as Sprite;
        ImageProcess10.GetComponent<Image>().sprite = s10;
    }
    /// <summary>
    /// 锻造台的按钮，物品返回
    /// </summary>
    public void ImageProcess1Up()
    {
        // Gives slot 1's item back to the bag as one unit of its four-digit id, empties the slot,
        // lowers the count and redraws. An empty slot is left alone.
        if (ProcessGoods1 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods1).ToString().Substring(1, 4), 1);
            ProcessGoods1 = 0;
            // Decrements the field rather than the property, so the property's 0 to 20 check is
            // not applied here.
            processGoodsC--;
            ProcessUpDate();
        }
    }
    /// <summary>
    /// Slots 2 to 10 repeat slot 1's steps, each on its own field.
    /// </summary>
    public void ImageProcess2Up()
    {
        if (ProcessGoods2 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods2).ToString().Substring(1, 4), 1);
            ProcessGoods2 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess3Up()
    {
        if (ProcessGoods3 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods3).ToString().Substring(1, 4), 1);
            ProcessGoods3 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess4Up()
    {
        if (ProcessGoods4 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods4).ToString().Substring(1, 4), 1);
            ProcessGoods4 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess5Up()
    {
        if (ProcessGoods5 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods5).ToString().Substring(1, 4), 1);
            ProcessGoods5 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess6Up()
    {
        if (ProcessGoods6 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods6).ToString().Substring(1, 4), 1);
            ProcessGoods6 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess7Up()
    {
        if (ProcessGoods7 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods7).ToString().Substring(1, 4), 1);
            ProcessGoods7 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess8Up()
    {
        if (ProcessGoods8 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods8).ToString().Substring(1, 4), 1);
            ProcessGoods8 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess9Up()
    {
        if (ProcessGoods9 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods9).ToString().Substring(1, 4), 1);
            ProcessGoods9 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ImageProcess10Up()
    {
        if (ProcessGoods10 != 0)
        {
            BagGoodsIncrease((10000 + ProcessGoods10).ToString().Substring(1, 4), 1);
            ProcessGoods10 = 0;
            processGoodsC--;
            ProcessUpDate();
        }
    }
    public void ProcessGenerateUp()
    {
        // A start request is honoured only when the forge is idle, so calling this while state is
        // 1 does nothing. FixedUpdate sets state 2 and calls this method straight away to apply
        // the recipe.
        if (ProcessState == 0)
        {
            // State 1 makes FixedUpdate advance the bar from the next physics step. The key is
            // built now, so slot changes during the run do not change which recipe is applied.
            ProcessState = 1;
            {
                // Copies the ten slot fields into an array so they can be sorted without
                // reordering the slots themselves.
                int[] ProcessNew = new int[10];
                // Copies all ten slots; empty ones are 0.
                for (int count = 0; count < 10; count++)
                {
                    switch (count)
                    {
                        case 0: ProcessNew[count] = ProcessGoods1; break;
                        case 1: ProcessNew[count] = ProcessGoods2; break;
                        case 2: ProcessNew[count] = ProcessGoods3; break;
                        case 3: ProcessNew[count] = ProcessGoods4; break;
                        case 4: ProcessNew[count] = ProcessGoods5; break;
                        case 5: ProcessNew[count] = ProcessGoods6; break;
                        case 6: ProcessNew[count] = ProcessGoods7; break;
                        case 7: ProcessNew[count] = ProcessGoods8; break;
                        case 8: ProcessNew[count] = ProcessGoods9; break;
                        case 9: ProcessNew[count] = ProcessGoods10; break;
                    }
                }
                // Sorting ascending makes the key independent of which slot holds which item, and
                // it moves the zeros of empty slots to the front.
                sort(ProcessNew, 0, ProcessNew.Length - 1);
                // Joins the ids' decimal digits with no separator. For example, items 98 and 81
                // with eight empty slots sort to eight zeros, 81 and 98, giving 000000008198.
                ProcessOut = ProcessNew[0].ToString() + ProcessNew[1].ToString() + ProcessNew[2].ToString() + ProcessNew[3].ToString() + ProcessNew[4].ToString() +
                    ProcessNew[5].ToString() + ProcessNew[6].ToString() + ProcessNew[7].ToString() + ProcessNew[8].ToString() + ProcessNew[9].ToString();
                // Trimming leading zeros drops the empty slots, so the example above becomes 8198,
                // which matches a recipe below. Because ids are joined without separators,
                // different item sets can give one key: 298 comes from a lone item 298 or from
                // items 2 and 98.
                ProcessOut = ProcessOut.TrimStart('0');
                // With every slot empty the whole string is trimmed away, so the key becomes 0,
                // which matches no case.
                if (ProcessOut == "") { ProcessOut = "0"; }
            }
        }
        else
        if (ProcessState == 2)
        {
            // Returns the forge to idle before the recipe is applied, so a new run can start
            // whether or not the key matches.
            ProcessState = 0;
            {
                // Each case empties the slots and raises one inherited counter by a fixed amount.
                // A key with no case leaves the slots and their items as they are.
                switch (ProcessOut)
                {
                    case ("298"):
                        {
                            ClearAllProcess();
                            B99 = B99 + 2;
                        }
                        break;
                    // Ten items with id 2 upgrade all four gear entries. An entry that is missing
                    // or does not start with its own prefix is reset to level 0001.
                    case ("2222222222"):
                        {
                            // Slots are emptied first; then each of the four entries is either
                            // upgraded or reset.
                            ClearAllProcess();
                            {
                                if (Data.E1 != null && Data.E1.Substring(0, 4) == "0001")
                                {
                                    // The level is parsed, incremented and padded back to four
                                    // digits. For example, "0001ZY0003" becomes "0001ZY0004".
                                    Data.E1 = "0001ZY" + (int.Parse(Data.E1.Substring(6, 4)) + 1).ToString("D4");
                                }
                                else
                                {
                                    Data.E1 = "0001ZY0001";
                                }
                            }
                            {
                                // Same rule as E1, using prefix 0002. For example, 0002ZY0009
                                // becomes 0002ZY0010.
                                if (Data.E2 != null && Data.E2.Substring(0, 4) == "0002")
                                {
                                    Data.E2 = "0002ZY" + (int.Parse(Data.E2.Substring(6, 4)) + 1).ToString("D4");
                                }
                                else
                                {
                                    Data.E2 = "0002ZY0001";
                                }
                            }
                            {
                                if (Data.E3 != null && Data.E3.Substring(0, 4) == "0003")
                                {
                                    Data.E3 = "0003ZY" + (int.Parse(Data.E3.Substring(6, 4)) + 1).ToString("D4");
                                }
                                else
                                {
                                    Data.E3 = "0003ZY0001";
                                }
                            }
                            {
                                if (Data.E4 != null && Data.E4.Substring(0, 4) == "0004")
                                {
                                    Data.E4 = "0004ZY" + (int.Parse(Data.E4.Substring(6, 4)) + 1).ToString("D4");
                                }
                                else
                                {
                                    Data.E4 = "0004ZY0001";
                                }
                            }
                        }
                        break;
                    case ("479999999999"):
                        {
                            ClearAllProcess();
                            Mineral = Mineral + 1;
                        }
                        break;
                    case ("489999999999"):
                        {
                            ClearAllProcess();
                            B53 = B53 + 1;
                        }
                        break;
                    case ("499999999999"):
                        {
                            ClearAllProcess();
                            B54 = B54 + 1;
                        }
                        break;
                    case ("509999999999"):
                        {
                            ClearAllProcess();
                            B55 = B55 + 1;
                        }
                        break;
                    case ("519999999999"):
                        {
                            ClearAllProcess();
                            B56 = B56 + 1;
                        }
                        break;
                    // Four items 28 sort and join to this key.
                    case ("28282828"):
                        {
                            ClearAllProcess();
                            B7 = B7 + 1;
                        }
                        break;
                    case ("61"):
                        {
                            ClearAllProcess();
                            B100 = B100 + 1;
                        }
                        break;
                    case ("74100100100100100"):
                        {
                            ClearAllProcess();
                            B101 = B101 + 1;
                        }
                        break;
                    case ("35354555657101"):
                        {
                            ClearAllProcess();
                            B102 = B102 + 1;
                        }
                        break;
                    case ("20"):
                        {
                            ClearAllProcess();
                            B21 = B21 + 3;
                        }
                        break;
                    case ("23"):
                        {
                            ClearAllProcess();
                            B22 = B22 + 3;
                        }
                        break;
                    case ("25"):
                        {
                            ClearAllProcess();
                            B24 = B24 + 3;
                        }
                        break;
                    case ("27"):
                        {
                            ClearAllProcess();
                            B26 = B26 + 3;
                        }
                        break;
                    case ("17115"):
                        {
                            ClearAllProcess();
                            B18 = B18 + 1;
                        }
                        break;
                    case ("95"):
                        {
                            ClearAllProcess();
                            B103 = B103 + 3;
                        }
                        break;
                    case ("104104104104"):
                        {
                            ClearAllProcess();
                            B105 = B105 + 1;
                        }
                        break;
                    case ("58585858"):
                        {
                            ClearAllProcess();
                            B120 = B120 + 1;
                        }
                        break;
                    // Adds to the same counter as the key 489999999999 above.
                    case ("3333"):
                        {
                            ClearAllProcess();
                            B53 = B53 + 1;
                        }
                        break;
                    case ("53535353"):
                        {
                            ClearAllProcess();
                            B54 = B54 + 1;
                        }
                        break;
                    case ("54545454"):
                        {
                            ClearAllProcess();
                            B55 = B55 + 1;
                        }
                        break;
                    case ("55555555"):
                        {
                            ClearAllProcess();
                            B56 = B56 + 1;
                        }
                        break;
                    // Twenty digits, as from ten items 56, one in every slot.
                    case ("56565656565656565656"):
                        {
                            ClearAllProcess();
                            B57 = B57 + 1;
                        }
                        break;
                    case ("83"):
                        {
                            ClearAllProcess();
                            B81 = B81 + 4;
                        }
                        break;
                    case ("8198"):
                        {
                            ClearAllProcess();
                            B82 = B82 + 1;
                        }
                        break;
                    // Unmatched keys fall here and nothing is consumed. Since the state is already
                    // idle, the player can change the slots and start again.
                    default:
                        {
                        }
                        break;
                }
                // Logs the key for every finished run, whether it matched or not.
                Debug.Log(ProcessOut);
            }
        }
    }
    private void FixedUpdate()
    {
        // Runs only while the forge is running. After the 100th step the bar is emptied, the state
        // moves to 2 and ProcessGenerateUp applies the recipe, which leaves the state at 0.
        if (ProcessState == 1)
        {
            ProcessValue = ProcessValue + 1;
            // Dividing by 100f gives a float fraction, so step 25 shows a quarter-full bar. The
            // bar is found by name on each step and must be active to be found.
            GameObject.Find("ScrollbarProcessDown").GetComponent<Scrollbar>().size = ProcessValue / 100f;
            // ProcessValue rises by exactly one per step from 0, so this test fires once per run.
            if (ProcessValue == 100)
            {
                ProcessState = 2;
                ProcessValue = 0;
                GameObject.Find("ScrollbarProcessDown").GetComponent<Scrollbar>().size = ProcessValue / 100f;
                ProcessGenerateUp();
            }
        }
    }
    /// <summary>
    /// 排序
    /// </summary>
    private static int sortUnit(int[] array, int low, int high)
    {
        // Partitions array[low..high] around its first element. The pivot is held aside, leaving a
        // hole at low. Values then fill the hole alternately from the right (the first value below
        // the pivot) and from the left (the first value above it). When the scans meet, the pivot
        // fills the last hole and its index is returned. For example, 3, 1, 2 becomes 2, 1, 3 and
        // the call returns 2.
        int pivot = array[low];    // 排序要素(起点)
                                   // ↑if文未生效时元素暂存区域
        while (low < high)
        {

            // 移动右边开始不满足条件的元素
            while (array[high] >= pivot && high > low) high--;
            // ↑执行后high指向array中从高位开始第一个小于要素的不满足元素
            array[low] = array[high];
            // ↑执行后high指向位置的元素临时填在low中(high上的元素暂存到了low的上式暂存器中)

            // 移动左边开始不满足条件的元素
            while (array[low] <= pivot && high > low) low++;
            // ↑执行后low指向if文中从低位开始第一个大于要素的不满足元素
            array[high] = array[low];
            // ↑执行后low指向位置的元素临时填在high中(low上的元素暂存到了high的上式暂存器中)
        }
        array[low] = pivot;    // low和high相等时赋值
                               // ↑执行后暂存器中要素值将重新刷回array中空出的low/high位置
        return high;    // 返回里面基准值要素的元素位置
    }
    /// <summary>
    /// Recursive in-place ascending quicksort over the inclusive range low..high. Ranges of zero or
    /// one element return at once, so sort(a, 0, a.Length - 1) needs no separate check for an empty
    /// array.
    /// </summary>
    public static void sort(int[] array, int low, int high)
    {
        if (low >= high)
        {
            return;
        }
        //执行区域划分
        int index = sortUnit(array, low, high);
        //执行分而治之
        sort(array, low, index - 1);
        // The pivot's index is already final, so both halves exclude it. Each call works on a
        // smaller range, so the recursion ends.
        sort(array, index + 1, high);
    }
}
