/*
 * Packs the player's item stocks into one string per category and draws that string into a fixed
 * grid of 25 UI slots. It can also add to or subtract from any single stock by a four-digit id.
 * Each Sort method clears BagII and BagCount. It then appends a ten-character entry for every
 * nonzero stock in its category and calls one of the BagDataDisplay overloads. Each entry is the
 * digit 1, a four-digit id, the digit 9 and a four-digit count. BagDataDisplay first blanks all 25
 * slots through BagChange0. Then, according to PageChoice, it fills slots from entries 0–24 or
 * from entries 25 onward, reading each id and count back at fixed character offsets. The stock ids
 * 0001 to 0123 each belong to exactly one of the six stock Sort methods, while EquipmentSort
 * builds its entries from the Data.E strings. BagGoodsReduce and BagGoodsIncrease change one stock
 * and then call ButtonColourChange on the BagTypeAndPage component of the "Scroll View" object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads and changes the stock fields (B6 … B123, Coconut, Wood, Mineral, Cactus, Water) and calls
/// LanguagesText, none of which are declared in this class. Because the packed list lives in static
/// fields, every BagGoods instance shares it. Whatever Sort call ran last, from any instance, is
/// what every later display call reads.
/// </summary>
public class BagGoods : Languages { 
    
   	/// <summary>
   	/// Packed list for the current category, holding BagCount entries of ten characters, with entry
   	/// k starting at offset k*10. Within an entry, character 0 is '1', characters 1–4 are the id,
   	/// character 5 is '9' and characters 6–9 are the count or number. It stays null when a Sort
   	/// finds nothing to append.
   	/// </summary>
   	private static string bagII;
    /// <summary>
    /// Number of entries appended to bagII by the last Sort call. The display loops use it as the
    /// bound for how many entries they read, so it must never exceed the number of complete
    /// ten-character entries in bagII.
    /// </summary>
    private static int bagCount;
	public static uint TypeChoice;
	/// <summary>
	/// Selects the page to draw. With 1, entries 0–24 go to slots 0–24; with 2, entries 25 onward
	/// go to slots 0 upward. Any other value leaves every slot blank after BagChange0 has cleared
	/// them.
	/// </summary>
	public static uint PageChoice;
	private GameObject Page1;

	/// <summary>
	/// Instance property over the static field, so a value set through one instance is the value
	/// seen through every other instance.
	/// </summary>
	public string BagII { get => bagII; set => bagII = value; }
	/// <summary>
	/// Same sharing as BagII; the Sort methods keep it equal to the number of entries they append.
	/// </summary>
	public int BagCount { get => bagCount; set => bagCount = value; }

	private void Start()
	{
		
	}

	private void Update()
	{
		
	}

	/// <summary>
	/// Builds the packed list for this category and draws it on the current page. Each entry is the
	/// decimal text of 1000000000 + id*100000 + 90000 + count. For example, B6 = 12 gives
	/// 1000690012, which splits into "1", "0006", "9", "0012". Entries follow case order, not id
	/// order, so Wood (id 0002) is always the last entry. Iterations after case 14 match no case
	/// and append nothing, so at most 15 entries result.
	/// </summary>
	public void StoneSort()
	{
		// Clearing first matters because the field is static and would otherwise still hold the
		// previous category's list. Later cases append with +=, which also works on null, since C#
		// string concatenation treats null as empty.
		BagII = null;
		BagCount = 0;
		// The loop and switch visit the cases in ascending order, so the order of the cases fixes
		// the order of entries and thus the slot each item lands in.
		for (int i = 0; i < 26; i++)
        {
			switch (i)
			{
				case 0:
					// A zero stock is skipped, so an empty item takes no slot. Only counts from 0
					// to 9999 round-trip through the packed form. For instance, -5 gives
					// 1000689995, which the display reads as count 9995. A count of 10000 gives
					// 1000700000, which reads as id 0007 with count 0000.
					if (B6 != 0)
					{
						// Plain assignment here and += in the later cases give the same text,
						// because BagII was set to null just above.
						BagII = (1000690000 + B6).ToString();
						BagCount += 1;
					}
					break;
				case 1:
					if (B7 != 0)
					{
						BagII += (1000790000 + B7).ToString();
						BagCount += 1;
					}
					break;
				case 2:
					if (B8 != 0)
					{
						BagII += (1000890000 + B8).ToString();
						BagCount += 1;
					}
					break;
				case 3:
					if (B9 != 0)
					{
						BagII += (1000990000 + B9).ToString();
						BagCount += 1;
					}
					break;
				case 4:
					if (B10 != 0)
					{
						BagII += (1001090000 + B10).ToString();
						BagCount += 1;
					}
					break;
				case 5:
					if (B11 != 0)
					{
						BagII += (1001190000 + B11).ToString();
						BagCount += 1;
					}
					break;
				case 6:
					if (B12 != 0)
					{
						BagII += (1001290000 + B12).ToString();
						BagCount += 1;
					}
					break;
				case 7:
					if (B13 != 0)
					{
						BagII += (1001390000 + B13).ToString();
						BagCount += 1;
					}
					break;
                // B14 and B16 are packed by BotanySort, so this category goes from B13 straight to
                // B15 and then to B17.
                case 8:
					if (B15 != 0)
					{
						BagII += (1001590000 + B15).ToString();
						BagCount += 1;
					}
					break;
				case 9:
					if (B17 != 0)
					{
						BagII += (1001790000 + B17).ToString();
						BagCount += 1;
					}
					break;

				// Ids above 0063 use the same pattern: B64 = 3 gives 1006490003, so the id field
				// reads "0064".
				case 10:
					if (B64 != 0)
					{
						BagII += (1006490000 + B64).ToString();
						BagCount += 1;
					}
					break;
				case 11:
					if (B65 != 0)
					{
						BagII += (1006590000 + B65).ToString();
						BagCount += 1;
					}
					break;
				case 12:
					if (B108 != 0)
					{
						// Three-digit ids still fill the four-digit field. For example, B108 = 7
						// gives 1010890007, whose id field reads "0108".
						BagII += (1010890000 + B108).ToString();
						BagCount += 1;
					}
					break;

				case 13:
					if (B117 != 0)
					{
						BagII += (1011790000 + B117).ToString();
						BagCount += 1;
					}
					break;
				case 14:
					if (Wood != 0)
					{
						// Wood's entry uses the same arithmetic with id 0002, so BagDataDisplay
						// reads it back exactly like the B-numbered stocks.
						BagII += (1000290000 + Wood).ToString();
						BagCount += 1;
					}
					break;
			}
          
        }
		// Calls the item overload, which loads sprites from Images/Items and looks up names under
		// the "MB" prefix.
		BagDataDisplay();
	}
    /// <summary>
    /// Same packing as StoneSort, applied to this category's 25 stocks, one per loop iteration,
    /// ending with Cactus as id 0004. With at most 25 entries the list always fits on page 1, so
    /// page 2 shows only blank slots for this category.
    /// </summary>
    public void BotanySort()
    {
		BagII = null;
		BagCount = 0;
		// Twenty-five iterations for twenty-five cases, so every case is visited once in order.
		for (int i = 0; i < 25; i++)
		{
            switch (i)
            {
                case 0:
                    if (B14 != 0)
                    {
						BagII = (1001490000 + B14).ToString();
                        BagCount += 1;
                    }
                    break;
                case 1:
                    if (B16 != 0)
                    {
                        BagII += (1001690000 + B16).ToString();
                        BagCount += 1;
                    }
                    break;
                case 2:
                    if (B19 != 0)
                    {
                        BagII += (1001990000 + B19).ToString();
                        BagCount += 1;
                    }
                    break;
                case 3:
                    if (B22 != 0)
                    {
                        BagII += (1002290000 + B22).ToString();
                        BagCount += 1;
                    }
                    break;
                case 4:
                    if (B24 != 0)
                    {
                        BagII += (1002490000 + B24).ToString();
                        BagCount += 1;
                    }
                    break;
                case 5:
                    if (B26 != 0)
                    {
                        BagII += (1002690000 + B26).ToString();
                        BagCount += 1;
                    }
                    break;
                case 6:
                    if (B28 != 0)
                    {
                        BagII += (1002890000 + B28).ToString();
                        BagCount += 1;
                    }
                    break;
                case 7:
                    if (B29 != 0)
                    {
                        BagII += (1002990000 + B29).ToString();
                        BagCount += 1;
                    }
                    break;
                case 8:
                    if (B30 != 0)
                    {
                        BagII += (1003090000 + B30).ToString();
                        BagCount += 1;
                    }
                    break;
                case 9:
                    if (B31 != 0)
                    {
                        BagII += (1003190000 + B31).ToString();
                        BagCount += 1;
                    }
                    break;
                case 10:
                    if (B32 != 0)
                    {
                        BagII += (1003290000 + B32).ToString();
                        BagCount += 1;
                    }
                    break;
                case 11:
                    if (B33 != 0)
                    {
                        BagII += (1003390000 + B33).ToString();
                        BagCount += 1;
                    }
                    break;
                case 12:
                    if (B34 != 0)
                    {
                        BagII += (1003490000 + B34).ToString();
                        BagCount += 1;
                    }
                    break;
                case 13:
                    if (B36 != 0)
                    {
                        BagII += (1003690000 + B36).ToString();
                        BagCount += 1;
                    }
                    break;
                case 14:
                    if (B37 != 0)
                    {
                        BagII += (1003790000 + B37).ToString();
                        BagCount += 1;
                    }
                    break;
                case 15:
                    if (B38 != 0)
                    {
                        BagII += (1003890000 + B38).ToString();
                        BagCount += 1;
                    }
                    break;
                case 16:
                    if (B39 != 0)
                    {
                        BagII += (1003990000 + B39).ToString();
                        BagCount += 1;
                    }
                    break;
                case 17:
                    if (B40 != 0)
                    {
                        BagII += (1004090000 + B40).ToString();
                        BagCount += 1;
                    }
                    break;
                case 18:
                    if (B41 != 0)
                    {
                        BagII += (1004190000 + B41).ToString();
                        BagCount += 1;
                    }
                    break;

                case 19:
                    // B58–B62 follow B41 directly here; the ids between them are packed by other
                    // Sort methods.
                    if (B58 != 0)
                    {
                        BagII += (1005890000 + B58).ToString();
                        BagCount += 1;
                    }
                    break;
                case 20:
                    if (B59 != 0)
                    {
                        BagII += (1005990000 + B59).ToString();
                        BagCount += 1;
                    }
                    break;
                case 21:
                    if (B60 != 0)
                    {
                        BagII += (1006090000 + B60).ToString();
                        BagCount += 1;
                    }
                    break;
                case 22:
                    if (B61 != 0)
                    {
                        BagII += (1006190000 + B61).ToString();
                        BagCount += 1;
                    }
                    break;
                case 23:
                    if (B62 != 0)
                    {
                        BagII += (1006290000 + B62).ToString();
                        BagCount += 1;
                    }
                    break;
                case 24:
                    if (Cactus != 0)
                    {
                        // Cactus, id 0004, is the last entry; for example, Cactus = 20 gives
                        // "1000490020".
                        BagII += (1000490000 + Cactus).ToString();
                        BagCount += 1;
                    }
                    break;
            }
        }
		BagDataDisplay();
	}
	/// <summary>
	/// Packs up to 30 stocks, the ids not handled by the other categories, ending with Coconut as
	/// id 0001. With more than 25 nonzero stocks, the entries past 24 move to page 2. For example,
	/// 27 nonzero stocks put entries 0–24 on page 1 and entries 25 and 26 into slots 0 and 1 of
	/// page 2.
	/// </summary>
	public void FoodSort()
	{
        BagII = null;
        BagCount = 0;
        // Thirty iterations for thirty cases, one per stock.
        for (int i = 0; i < 30; i++)
        {
            switch (i)
            {
                case 0:
                    if (B18 != 0)
                    {
                        BagII = (1001890000 + B18).ToString();
                        BagCount += 1;
                    }
                    break;
				case 1:
					if (B20 != 0)
					{
						BagII += (1002090000 + B20).ToString();
						BagCount += 1;
					}
					break;
				case 2:
					if (B21 != 0)
					{
						BagII += (1002190000 + B21).ToString();
						BagCount += 1;
					}
					break;
				case 3:
					if (B23 != 0)
					{
						BagII += (1002390000 + B23).ToString();
						BagCount += 1;
					}
					break;
				case 4:
					if (B25 != 0)
					{
						BagII += (1002590000 + B25).ToString();
						BagCount += 1;
					}
					break;
				case 5:
					if (B27 != 0)
					{
						BagII += (1002790000 + B27).ToString();
						BagCount += 1;
					}
					break;
				case 6:
					if (B35 != 0)
					{
						BagII += (1003590000 + B35).ToString();
						BagCount += 1;
					}
					break;
				case 7:
					if (B63 != 0)
					{
						BagII += (1006390000 + B63).ToString();
						BagCount += 1;
					}
					break;
				case 8:
					if (B66 != 0)
					{
						BagII += (1006690000 + B66).ToString();
						BagCount += 1;
					}
					break;
				case 9:
					if (B69 != 0)
					{
						BagII += (1006990000 + B69).ToString();
						BagCount += 1;
					}
					break;
				case 10:
					if (B71 != 0)
					{
						BagII += (1007190000 + B71).ToString();
						BagCount += 1;
					}
					break;
				case 11:
					if (B72 != 0)
					{
						BagII += (1007290000 + B72).ToString();
						BagCount += 1;
					}
					break;
				case 12:
					if (B73 != 0)
					{
						BagII += (1007390000 + B73).ToString();
						BagCount += 1;
					}
					break;
				case 13:
					if (B76 != 0)
					{
						BagII += (1007690000 + B76).ToString();
						BagCount += 1;
					}
					break;
				case 14:
					if (B77 != 0)
					{
						BagII += (1007790000 + B77).ToString();
						BagCount += 1;
					}
					break;
				case 15:
					if (B78 != 0)
					{
						BagII += (1007890000 + B78).ToString();
						BagCount += 1;
					}
					break;
				case 16:
					if (B79 != 0)
					{
						BagII += (1007990000 + B79).ToString();
						BagCount += 1;
					}
					break;
				case 17:
					if (B80 != 0)
					{
						BagII += (1008090000 + B80).ToString();
						BagCount += 1;
					}
					break;
				case 18:
					if (B81 != 0)
					{
						BagII += (1008190000 + B81).ToString();
						BagCount += 1;
					}
					break;
				case 19:
					if (B82 != 0)
					{
						BagII += (1008290000 + B82).ToString();
						BagCount += 1;
					}
					break;
				case 20:
					if (B87 != 0)
					{
						BagII += (1008790000 + B87).ToString();
						BagCount += 1;
					}
					break;
				case 21:
					if (B88 != 0)
					{
						BagII += (1008890000 + B88).ToString();
						BagCount += 1;
					}
					break;
				case 22:
					if (B89 != 0)
					{
						BagII += (1008990000 + B89).ToString();
						BagCount += 1;
					}
					break;
				case 23:
					if (B90 != 0)
					{
						BagII += (1009090000 + B90).ToString();
						BagCount += 1;
					}
					break;
				case 24:
					if (B91 != 0)
					{
						BagII += (1009190000 + B91).ToString();
						BagCount += 1;
					}
					break;
				case 25:
					if (B93 != 0)
					{
						BagII += (1009390000 + B93).ToString();
						BagCount += 1;
					}
					break;
				case 26:
					if (B94 != 0)
					{
						BagII += (1009490000 + B94).ToString();
						BagCount += 1;
					}
					break;
				case 27:
					if (B107 != 0)
					{
						BagII += (1010790000 + B107).ToString();
						BagCount += 1;
					}
					break;
				
				case 28:
					if (B122 != 0)
					{
						// B122 is packed here while its neighbours B121 and B123 are packed by
						// OtherSort, so the categories do not follow contiguous id ranges.
						BagII += (1012290000 + B122).ToString();
						BagCount += 1;
					}
					break;
				case 29:
                    if (Coconut != 0)
                    {
                        // Coconut is always appended last, so whenever it is nonzero and there are
                        // more than 25 entries it lands on page 2.
                        BagII += (1000190000 + Coconut).ToString();
                        BagCount += 1;
                    }
                    break;
            }
        }
		BagDataDisplay();
	}
    /// <summary>
    /// Packs the five stocks with ids 0042–0046 in id order, so at most five slots are filled and
    /// page 2 is always blank for this category.
    /// </summary>
    public void DyeSort()
    {
        BagII = null;
        BagCount = 0;
        for (int i = 0; i < 5; i++)
        {
            switch (i)
            {
                case 0:
                    if (B42 != 0)
                    {
                        BagII = (1004290000 + B42).ToString();
                        BagCount += 1;
                    }
                    break;
				case 1:
					if (B43 != 0)
					{
						BagII += (1004390000 + B43).ToString();
						BagCount += 1;
					}
					break;
				case 2:
					if (B44 != 0)
					{
						BagII += (1004490000 + B44).ToString();
						BagCount += 1;
					}
					break;
				case 3:
					if (B45 != 0)
					{
						BagII += (1004590000 + B45).ToString();
						BagCount += 1;
					}
					break;
				case 4:
                    if (B46 != 0)
                    {
                        BagII += (1004690000 + B46).ToString();
                        BagCount += 1;
                    }
                    break;
            }
        }
		BagDataDisplay();
	}
	/// <summary>
	/// Packs ids 0047–0057 in order and then Mineral as id 0003. The loop runs 25 times but only
	/// cases 0–11 exist, so at most 12 entries are appended.
	/// </summary>
	public void MineralSort()
	{
        BagII = null;
        BagCount = 0;

        for (int i = 0; i < 25; i++)
        {
            switch (i)
            {
                case 0:
                    if (B47 != 0)
                    {
                        BagII = (1004790000 + B47).ToString();
                        BagCount += 1;
                    }
                    break;
				case 1:
					if (B48 != 0)
					{
						BagII += (1004890000 + B48).ToString();
						BagCount += 1;
					}
					break;
				case 2:
					if (B49 != 0)
					{
						BagII += (1004990000 + B49).ToString();
						BagCount += 1;
					}
					break;
				case 3:
					if (B50 != 0)
					{
						BagII += (1005090000 + B50).ToString();
						BagCount += 1;
					}
					break;
				case 4:
					if (B51 != 0)
					{
						BagII += (1005190000 + B51).ToString();
						BagCount += 1;
					}
					break;
				case 5:
					if (B52 != 0)
					{
						BagII += (1005290000 + B52).ToString();
						BagCount += 1;
					}
					break;
				case 6:
					if (B53 != 0)
					{
						BagII += (1005390000 + B53).ToString();
						BagCount += 1;
					}
					break;
				case 7:
					if (B54 != 0)
					{
						BagII += (1005490000 + B54).ToString();
						BagCount += 1;
					}
					break;
				case 8:
					if (B55 != 0)
					{
						BagII += (1005590000 + B55).ToString();
						BagCount += 1;
					}
					break;
				case 9:
					if (B56 != 0)
					{
						BagII += (1005690000 + B56).ToString();
						BagCount += 1;
					}
					break;
				case 10:
					if (B57 != 0)
					{
						BagII += (1005790000 + B57).ToString();
						BagCount += 1;
					}
					break;
				case 11:
                    if (Mineral != 0)
                    {
                        // Mineral's entry is 1000390000 + Mineral; for example, 40 gives
                        // "1000390040", read back as id 0003 with count 40.
                        BagII += (1000390000 + Mineral).ToString();
                        BagCount += 1;
                    }
                    break;
            }
        }
		BagDataDisplay();
	}
	/// <summary>
	/// Packs the largest stock category, up to 36 entries ending with Water as id 0005. With all 36
	/// nonzero, page 1 shows entries 0–24 and page 2 shows entries 25–35 in slots 0–10.
	/// </summary>
	public void OtherSort()
	{
        BagII = null;
        BagCount = 0;
        // Thirty-six iterations, one per case.
        for (int i = 0; i < 36; i++)
        {
            switch (i)
            {
                case 0:
                    if (B67 != 0)
                    {
                        BagII = (1006790000 + B67).ToString();
                        BagCount += 1;
                    }
                    break;
				case 1:
					if (B68 != 0)
					{
						BagII += (1006890000 + B68).ToString();
						BagCount += 1;
					}
					break;
				case 2:
					if (B70 != 0)
					{
						BagII += (1007090000 + B70).ToString();
						BagCount += 1;
					}
					break;
				case 3:
					if (B74 != 0)
					{
						BagII += (1007490000 + B74).ToString();
						BagCount += 1;
					}
					break;
				case 4:
					if (B75 != 0)
					{
						BagII += (1007590000 + B75).ToString();
						BagCount += 1;
					}
					break;
				case 5:
					if (B83 != 0)
					{
						BagII += (1008390000 + B83).ToString();
						BagCount += 1;
					}
					break;
				case 6:
					if (B84 != 0)
					{
						BagII += (1008490000 + B84).ToString();
						BagCount += 1;
					}
					break;
				case 7:
					if (B85 != 0)
					{
						BagII += (1008590000 + B85).ToString();
						BagCount += 1;
					}
					break;
				case 8:
					if (B86 != 0)
					{
						BagII += (1008690000 + B86).ToString();
						BagCount += 1;
					}
					break;
				case 9:
					if (B92 != 0)
					{
						BagII += (1009290000 + B92).ToString();
						BagCount += 1;
					}
					break;
				case 10:
					if (B95 != 0)
					{
						BagII += (1009590000 + B95).ToString();
						BagCount += 1;
					}
					break;
				case 11:
					if (B96 != 0)
					{
						BagII += (1009690000 + B96).ToString();
						BagCount += 1;
					}
					break;
				case 12:
					if (B97 != 0)
					{
						BagII += (1009790000 + B97).ToString();
						BagCount += 1;
					}
					break;
				case 13:
					if (B98 != 0)
					{
						BagII += (1009890000 + B98).ToString();
						BagCount += 1;
					}
					break;
				case 14:
					if (B99 != 0)
					{
						BagII += (1009990000 + B99).ToString();
						BagCount += 1;
					}
					break;
				case 15:
					if (B100 != 0)
					{
						BagII += (1010090000 + B100).ToString();
						BagCount += 1;
					}
					break;
				case 16:
					if (B101 != 0)
					{
						BagII += (1010190000 + B101).ToString();
						BagCount += 1;
					}
					break;
				case 17:
					if (B102 != 0)
					{
						BagII += (1010290000 + B102).ToString();
						BagCount += 1;
					}
					break;
				case 18:
					if (B103 != 0)
					{
						BagII += (1010390000 + B103).ToString();
						BagCount += 1;
					}
					break;
				case 19:
					if (B104 != 0)
					{
						BagII += (1010490000 + B104).ToString();
						BagCount += 1;
					}
					break;
				case 20:
					if (B105 != 0)
					{
						BagII += (1010590000 + B105).ToString();
						BagCount += 1;
					}
					break;
				case 21:
					if (B106 != 0)
					{
						BagII += (1010690000 + B106).ToString();
						BagCount += 1;
					}
					break;
				case 22:
					if (B109 != 0)
					{
						BagII += (1010990000 + B109).ToString();
						BagCount += 1;
					}
					break;
				case 23:
					if (B110 != 0)
					{
						BagII += (1011090000 + B110).ToString();
						BagCount += 1;
					}
					break;
				case 24:
					if (B111 != 0)
					{
						BagII += (1011190000 + B111).ToString();
						BagCount += 1;
					}
					break;
				case 25:
					if (B112 != 0)
					{
						BagII += (1011290000 + B112).ToString();
						BagCount += 1;
					}
					break;
				case 26:
					if (B113 != 0)
					{
						BagII += (1011390000 + B113).ToString();
						BagCount += 1;
					}
					break;
				case 27:
					if (B114 != 0)
					{
						BagII += (1011490000 + B114).ToString();
						BagCount += 1;
					}
					break;
				case 28:
					if (B115 != 0)
					{
						BagII += (1011590000 + B115).ToString();
						BagCount += 1;
					}
					break;
				case 29:
					if (B116 != 0)
					{
						BagII += (1011690000 + B116).ToString();
						BagCount += 1;
					}
					break;
				case 30:
					if (B118 != 0)
					{
						BagII += (1011890000 + B118).ToString();
						BagCount += 1;
					}
					break;
				case 31:
					if (B119 != 0)
					{
						BagII += (1011990000 + B119).ToString();
						BagCount += 1;
					}
					break;
				case 32:
					if (B120 != 0)
					{
						BagII += (1012090000 + B120).ToString();
						BagCount += 1;
					}
					break;
				case 33:
					if (B121 != 0)
					{
						BagII += (1012190000 + B121).ToString();
						BagCount += 1;
					}
					break;
				case 34:
					if (B123 != 0)
					{
						BagII += (1012390000 + B123).ToString();
						BagCount += 1;
					}
					break;
				case 35:
                    if (Water != 0)
                    {
                        // Water, id 0005, is the final entry and so is the last one drawn on page
                        // 2 when the list exceeds 25 entries.
                        BagII += (1000590000 + Water).ToString();
                        BagCount += 1;
                    }
                    break;
            }
        }
		BagDataDisplay();
	}
    /// <summary>
    /// Builds the equipment list from Data.E1 to Data.E50, in that order. Each non-null string
    /// contributes "1", its characters 0–3, "9" and its characters 6–9, and characters 4 and 5 are
    /// dropped. For example, the string "0012340005" becomes "1001290005", which the equipment
    /// display reads as id 0012 and shows as "+5".
    /// </summary>
    public void EquipmentSort()
    {
        BagII = null;
        BagCount = 0;
        // Fifty iterations, with Data.E1 at i = 0 through Data.E50 at i = 49. Each string is
        // handled inside its own try, so one bad string affects only its own entry.
        for (int i = 0; i < 50; i++)
        {
            // A non-null string shorter than ten characters makes Substring throw before the
            // assignment runs. The catch then leaves BagII and BagCount as they were, and the loop
            // goes on to the next string.
            try
            {
                switch (i)
                {
                    case 0:
                        if (Data.E1 != null)
                        {
                            // string.Concat with object arguments turns the ints 1 and 9 into the
                            // characters '1' and '9', matching the marker digits the stock Sort
                            // methods get from their arithmetic. BagII may still be null on the
                            // first match, which Concat treats as empty.
                            BagII = string.Concat(BagII, 1, Data.E1.Substring(0, 4), 9, Data.E1.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 1:
                        if (Data.E2 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E2.Substring(0, 4), 9, Data.E2.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 2:
                        if (Data.E3 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E3.Substring(0, 4), 9, Data.E3.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 3:
                        if (Data.E4 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E4.Substring(0, 4), 9, Data.E4.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 4:
                        if (Data.E5 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E5.Substring(0, 4), 9, Data.E5.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 5:
                        if (Data.E6 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E6.Substring(0, 4), 9, Data.E6.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 6:
                        if (Data.E7 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E7.Substring(0, 4), 9, Data.E7.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 7:
                        if (Data.E8 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E8.Substring(0, 4), 9, Data.E8.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 8:
                        if (Data.E9 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E9.Substring(0, 4), 9, Data.E9.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 9:
                        if (Data.E10 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E10.Substring(0, 4), 9, Data.E10.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 10:
                        if (Data.E11 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E11.Substring(0, 4), 9, Data.E11.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 11:
                        if (Data.E12 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E12.Substring(0, 4), 9, Data.E12.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 12:
                        if (Data.E13 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E13.Substring(0, 4), 9, Data.E13.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 13:
                        if (Data.E14 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E14.Substring(0, 4), 9, Data.E14.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 14:
                        if (Data.E15 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E15.Substring(0, 4), 9, Data.E15.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 15:
                        if (Data.E16 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E16.Substring(0, 4), 9, Data.E16.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 16:
                        if (Data.E17 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E17.Substring(0, 4), 9, Data.E17.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 17:
                        if (Data.E18 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E18.Substring(0, 4), 9, Data.E18.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 18:
                        if (Data.E19 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E19.Substring(0, 4), 9, Data.E19.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 19:
                        if (Data.E20 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E20.Substring(0, 4), 9, Data.E20.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 20:
                        if (Data.E21 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E21.Substring(0, 4), 9, Data.E21.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 21:
                        if (Data.E22 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E22.Substring(0, 4), 9, Data.E22.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 22:
                        if (Data.E23 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E23.Substring(0, 4), 9, Data.E23.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 23:
                        if (Data.E24 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E24.Substring(0, 4), 9, Data.E24.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 24:
                        if (Data.E25 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E25.Substring(0, 4), 9, Data.E25.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 25:
                        if (Data.E26 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E26.Substring(0, 4), 9, Data.E26.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 26:
                        if (Data.E27 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E27.Substring(0, 4), 9, Data.E27.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 27:
                        if (Data.E28 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E28.Substring(0, 4), 9, Data.E28.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 28:
                        if (Data.E29 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E29.Substring(0, 4), 9, Data.E29.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 29:
                        if (Data.E30 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E30.Substring(0, 4), 9, Data.E30.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 30:
                        if (Data.E31 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E31.Substring(0, 4), 9, Data.E31.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 31:
                        if (Data.E32 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E32.Substring(0, 4), 9, Data.E32.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 32:
                        if (Data.E33 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E33.Substring(0, 4), 9, Data.E33.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 33:
                        if (Data.E34 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E34.Substring(0, 4), 9, Data.E34.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 34:
                        if (Data.E35 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E35.Substring(0, 4), 9, Data.E35.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 35:
                        if (Data.E36 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E36.Substring(0, 4), 9, Data.E36.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 36:
                        if (Data.E37 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E37.Substring(0, 4), 9, Data.E37.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 37:
                        if (Data.E38 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E38.Substring(0, 4), 9, Data.E38.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 38:
                        if (Data.E39 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E39.Substring(0, 4), 9, Data.E39.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 39:
                        if (Data.E40 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E40.Substring(0, 4), 9, Data.E40.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 40:
                        if (Data.E41 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E41.Substring(0, 4), 9, Data.E41.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 41:
                        if (Data.E42 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E42.Substring(0, 4), 9, Data.E42.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 42:
                        if (Data.E43 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E43.Substring(0, 4), 9, Data.E43.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 43:
                        if (Data.E44 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E44.Substring(0, 4), 9, Data.E44.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 44:
                        if (Data.E45 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E45.Substring(0, 4), 9, Data.E45.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 45:
                        if (Data.E46 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E46.Substring(0, 4), 9, Data.E46.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 46:
                        if (Data.E47 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E47.Substring(0, 4), 9, Data.E47.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 47:
                        if (Data.E48 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E48.Substring(0, 4), 9, Data.E48.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 48:
                        if (Data.E49 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E49.Substring(0, 4), 9, Data.E49.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                    case 49:
                        if (Data.E50 != null)
                        {
                            BagII = string.Concat(BagII, 1, Data.E50.Substring(0, 4), 9, Data.E50.Substring(6, 4));
                            BagCount += 1;
                        }
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logs Data.E2, the loop index and the exception text, then continues the loop
                // without adding an entry for index i.
                Debug.Log(Data.E2 +""+ i + "装备显示出现错误："+e);
            }

        }
        // Logs the whole packed list, which is null when no equipment string was non-null.
        Debug.Log(BagII);
        // Passing an int selects the equipment overload, which loads from Images/Equipments, uses
        // the "ME" name prefix and shows the number with a leading '+'. Fifty strings give at most
        // 50 entries, which fill pages 1 and 2 exactly.
        BagDataDisplay(0);
    }
    /// <summary>
    /// Draws item entries from BagII into the slot objects named Image{i}B, Text{i}N and Text{i}C
    /// after all 25 slots have been cleared. BagII must hold at least as many ten-character entries
    /// as the page reads, or Substring throws. Each slot object must be found by GameObject.Find,
    /// which returns null for a missing or inactive object.
    /// </summary>
    public void BagDataDisplay()
    {
		// Clearing first means that slots past the last entry drawn below stay blank instead of
		// still showing the previous category or page.
		if (BagChange0())
		{
			if (PageChoice == 1)
			{
				// Page 1 draws the smaller of BagCount and 25 entries. With BagCount 0 nothing is
				// drawn, and BagII, null in that case, is never read.
				if (BagCount <= 25)
				{
					if (BagCount != 0)
					{
						for (int i = 0; i < BagCount; i++)
						{
							// For entry i, the id sits at characters i*10+1 to i*10+4. For i = 3
							// that is characters 31–34, giving a path such as
							// "Images/Items/B0006".
							Sprite sprite = (Sprite)Resources.Load("Images/Items/B" + BagII.Substring(i * 10 + 1, 4), typeof(Sprite));
							GameObject.Find("Image" + (i).ToString() + "B").GetComponent<Image>().sprite = sprite;
							// The displayed name is whatever LanguagesText returns for the key
							// "MB" followed by the id, for example "MB0006".
							GameObject.Find("Text" + (i).ToString() + "N").GetComponent<Text>().text = LanguagesText("MB" + BagII.Substring(i * 10 + 1, 4));
							// int.Parse drops the leading zeros of the count field, so "0012" is
							// shown as "12".
							GameObject.Find("Text" + (i).ToString() + "C").GetComponent<Text>().text = int.Parse(BagII.Substring(i * 10 + 6, 4)).ToString();
						}
					}
				}
				else
				{
					// Reached only with more than 25 entries, so page 1 draws the first 25 and
					// leaves the rest for page 2.
					if (BagCount != 0)
					{
						for (int i = 0; i < 25; i++)
						{
							Sprite sprite = (Sprite)Resources.Load("Images/Items/B" + BagII.Substring(i * 10 + 1, 4), typeof(Sprite));
							GameObject.Find("Image" + (i).ToString() + "B").GetComponent<Image>().sprite = sprite;
							GameObject.Find("Text" + i + "N").GetComponent<Text>().text = LanguagesText("MB" + BagII.Substring(i * 10 + 1, 4));
							GameObject.Find("Text" + i + "C").GetComponent<Text>().text = int.Parse(BagII.Substring(i * 10 + 6, 4)).ToString();
						}
					}
				}
			}
			else if (PageChoice == 2)
			{
				// Page 2 draws only when there are more than 25 entries, putting entry 25+i into
				// slot i. With 30 entries, slots 0–4 are filled and slots 5–24 stay blank from
				// BagChange0.
				if (BagCount > 25)
				{
					if (BagCount != 0)
					{
						// Loops over BagCount - 25 entries, so the slot index starts again at 0
						// while the string offset starts at entry 25.
						for (int i = 0; i < (BagCount - 25); i++)
						{
							// Entry 25 starts at offset 250, so its id is characters 251–254 and
							// its count characters 256–259.
							Sprite sprite = (Sprite)Resources.Load("Images/Items/B" + BagII.Substring((i + 25) * 10 + 1, 4), typeof(Sprite));
							GameObject.Find("Image" + (i).ToString() + "B").GetComponent<Image>().sprite = sprite;
							GameObject.Find("Text" + (i).ToString() + "N").GetComponent<Text>().text = LanguagesText("MB" + BagII.Substring((i + 25) * 10 + 1, 4));
							GameObject.Find("Text" + (i).ToString() + "C").GetComponent<Text>().text = int.Parse(BagII.Substring((i + 25) * 10 + 6, 4)).ToString();
						}
					}
				}
			}
		}
    }
    /// <summary>
    /// Same paging as the parameterless overload, applied to equipment entries. Sprites come from
    /// Images/Equipments/E plus the id, names come from the key "ME" plus the id, and the number is
    /// shown with '+' in front. For example, "0003" is shown as "+3". EquipmentSort reaches this
    /// overload by passing 0.
    /// </summary>
    public void BagDataDisplay(int a )
	{
		if (BagChange0())
		{
			if (PageChoice == 1)
			{
				if (BagCount <= 25)
				{
					if (BagCount != 0)
					{
						for (int i = 0; i < BagCount; i++)
						{
							// With i = 0 the id is characters 1–4, so "1001290005" loads
							// "Images/Equipments/E0012".
							Sprite sprite = (Sprite)Resources.Load("Images/Equipments/E" + BagII.Substring(i * 10 + 1, 4), typeof(Sprite));
							GameObject.Find("Image" + (i).ToString() + "B").GetComponent<Image>().sprite = sprite;
							GameObject.Find("Text" + (i).ToString() + "N").GetComponent<Text>().text = LanguagesText("ME" + BagII.Substring(i * 10 + 1, 4));
							GameObject.Find("Text" + (i).ToString() + "C").GetComponent<Text>().text = "+" + int.Parse(BagII.Substring(i * 10 + 6, 4)).ToString();

						}
					}
				}
				else
				{
					// Always true in this branch, because the outer test has already ruled out
					// counts of 25 or fewer, so exactly the first 25 entries are drawn.
					if (BagCount > 25)
					{

						for (int i = 0; i < 25; i++)
						{
							Sprite sprite = (Sprite)Resources.Load("Images/Equipments/E" + BagII.Substring(i * 10 + 1, 4), typeof(Sprite));
							GameObject.Find("Image" + (i).ToString() + "B").GetComponent<Image>().sprite = sprite;
							GameObject.Find("Text" + (i).ToString() + "N").GetComponent<Text>().text = LanguagesText("ME" + BagII.Substring(i * 10 + 1, 4));
							GameObject.Find("Text" + (i).ToString() + "C").GetComponent<Text>().text = "+" + int.Parse(BagII.Substring(i * 10 + 6, 4)).ToString();

						}
					}
				}
			}
			else if (PageChoice == 2)
			{
				if (BagCount > 25)
				{
					if (BagCount != 0)
					{
						// With the full 50 equipment entries, this loop runs 25 times and fills
						// every slot of page 2.
						for (int i = 0; i < (BagCount - 25); i++)
						{
							Sprite sprite = (Sprite)Resources.Load("Images/Equipments/E" + BagII.Substring((i + 25) * 10 + 1, 4), typeof(Sprite));
							GameObject.Find("Image" + (i).ToString() + "B").GetComponent<Image>().sprite = sprite;
							GameObject.Find("Text" + (i).ToString() + "N").GetComponent<Text>().text = LanguagesText("ME" + BagII.Substring((i + 25) * 10 + 1, 4));
							GameObject.Find("Text" + (i).ToString() + "C").GetComponent<Text>().text = "+" + int.Parse(BagII.Substring((i + 25) * 10 + 6, 4)).ToString();
						}
					}
				}
			
			}
		}
    }
	/// <summary>
	/// Resets each of the 25 slots to the B0000 item sprite and empty name and count texts. Both
	/// display overloads draw only after this returns true, so drawing always starts from a fully
	/// blank grid. If a slot object cannot be found, GetComponent is called on null and throws
	/// before any drawing happens.
	/// </summary>
	private bool BagChange0()
	{
		for (int i = 0; i < 25; i++)
		{
			GameObject.Find("Image" + i + "B").GetComponent<Image>().sprite = (Sprite)Resources.Load("Images/Items/B0000", typeof(Sprite));
			GameObject.Find("Text" + (i).ToString() + "N").GetComponent<Text>().text = "";
			GameObject.Find("Text" + (i).ToString() + "C").GetComponent<Text>().text = "";
			// Returning inside the loop at i == 24 means true comes back only after the last of
			// the 25 slots has been cleared.
			if (i == 24)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Subtracts Count from the stock named by itemId. itemId must be a zero-padded four-digit id from
	/// "0001" to "0123", the same form as the id in the packed entries. Any other string changes no
	/// stock. No lower bound is applied, so the result can go below zero.
	/// </summary>
	public void BagGoodsReduce(string itemId, int Count)
	{
		// Ids 0001–0005 map to Coconut, Wood, Mineral, Cactus and Water, and from 0006 up, id n
		// maps to field Bn. These are the same four digits each Sort method places in that stock's
		// entry; for example, "0006" adjusts B6, which StoneSort packs as 1000690000 + B6.
		switch (itemId)
		{
			case "0001":
				// Coconut, id 0001, is the last entry FoodSort appends.
				Coconut -= Count;
				break;
			case "0002":
				// Wood, id 0002, is the last entry StoneSort appends.
				Wood -= Count;
				break;
			case "0003":
				// Mineral, id 0003, is packed last by MineralSort.
				Mineral -= Count;
				break;
			case "0004":
				// Cactus, id 0004, is packed last by BotanySort.
				Cactus -= Count;
				break;
			case "0005":
				// Water, id 0005, is packed last by OtherSort.
				Water -= Count;
				break;
			case "0006":
				// From here on each case string is the zero-padded number of the field it changes,
				// as in "0006" for B6.
				B6 -= Count;
				break;
			case "0007":
				B7 -= Count;
				break;
			case "0008":
				B8 -= Count;
				break;
			case "0009":
				B9 -= Count; 
				break;
			case "0010":
				B10 -= Count; 
				break;
			case "0011":
				B11 -= Count; 
				break;
			case "0012":
				B12 -= Count; 
				break;
			case "0013":
				B13 -= Count; 
				break;
			case "0014":
				B14-= Count; 
				break;
			case "0015":
				B15-= Count; 
				break;
			case "0016":
				B16-= Count; 
				break;
			case "0017":
				B17-= Count; 
				break;
			case "0018":
				B18-= Count; 
				break;
			case "0019":
				B19-= Count;
				break;
			case "0020":
				B20-= Count;
				break;
			case "0021":
				B21-= Count;
				break;
			case "0022":
				B22-= Count;
				break;
			case "0023":
				B23-= Count;
				break;
			case "0024":
				B24-= Count;
				break;
			case "0025":
				B25-= Count;
				break;
			case "0026":
				B26-= Count;
				break;
			case "0027":
				B27-= Count;
				break;
			case "0028":
				B28-= Count;
				break;
			case "0029":
				B29-= Count;
				break;
			case "0030":
				B30-= Count;
				break;
			case "0031":
				B31-= Count;
				break;
			case "0032":
				B32-= Count;
				break;
			case "0033":
				B33-= Count;
				break;
			case "0034":
				B34-= Count;
				break;
			case "0035":
				B35-= Count;
				break;
			case "0036":
				B36-= Count;
				break;
			case "0037":
				B37-= Count;
				break;
			case "0038":
				B38-= Count;
				break;
			case "0039":
				B39-= Count;
				break;
			case "0040":
				B40-= Count;
				break;
			case "0041":
				B41-= Count;
				break;
			case "0042":
				// Ids 0042–0046 make up the whole of the DyeSort category.
				B42-= Count;
				break;
			case "0043":
				B43-= Count;
				break;
			case "0044":
				B44-= Count;
				break;
			case "0045":
				B45-= Count;
				break;
			case "0046":
				B46-= Count;
				break;
			case "0047":
				// Ids 0047–0057 belong to MineralSort together with Mineral.
				B47-= Count;
				break;
			case "0048":
				B48-= Count;
				break;
			case "0049":
				B49-= Count;
				break;
			case "0050":
				B50-= Count;
				break;
			case "0051":
				B51-= Count;
				break;
			case "0052":
				B52-= Count;
				break;
			case "0053":
				B53-= Count;
				break;
			case "0054":
				B54-= Count;
				break;
			case "0055":
				B55-= Count;
				break;
			case "0056":
				B56-= Count;
				break;
			case "0057":
				B57-= Count;
				break;
			case "0058":
				B58-= Count;
				break;
			case "0059":
				B59-= Count;
				break;
			case "0060":
				B60-= Count;
				break;
			case "0061":
				B61-= Count;
				break;
			case "0062":
				B62-= Count;
				break;
			case "0063":
				B63-= Count;
				break;
			case "0064":
				B64-= Count;
				break;
			case "0065":
				B65-= Count;
				break;
			case "0066":
				B66-= Count;
				break;
			case "0067":
				B67-= Count;
				break;
			case "0068":
				B68-= Count;
				break;
			case "0069":
				B69-= Count;
				break;
			case "0070":
				B70-= Count;
				break;
			case "0071":
				B71-= Count;
				break;
			case "0072":
				B72-= Count;
				break;
			case "0073":
				B73-= Count;
				break;
			case "0074":
				B74-= Count;
				break;
			case "0075":
				B75-= Count;
				break;
			case "0076":
				B76-= Count;
				break;
			case "0077":
				B77-= Count;
				break;
			case "0078":
				B78-= Count;
				break;
			case "0079":
				B79-= Count;
				break;
			case "0080":
				B80-= Count;
				break;
			case "0081":
				B81-= Count;
				break;
			case "0082":
				B82-= Count;
				break;
			case "0083":
				// Ids 0083–0086 are packed by OtherSort, between B75 and B92.
				B83-= Count;
				break;
			case "0084":
				B84-= Count;
				break;
			case "0085":
				B85-= Count;
				break;
			case "0086":
				B86-= Count;
				break;
			case "0087":
				B87-= Count;
				break;
			case "0088":
				B88-= Count;
				break;
			case "0089":
				B89-= Count;
				break;
			case "0090":
				B90-= Count;
				break;
			case "0091":
				B91-= Count;
				break;
			case "0092":
				B92-= Count;
				break;
			case "0093":
				B93-= Count;
				break;
			case "0094":
				B94-= Count;
				break;
			case "0095":
				B95-= Count;
				break;
			case "0096":
				B96-= Count;
				break;
			case "0097":
				B97-= Count;
				break;
			case "0098":
				B98-= Count;
				break;
			case "0099":
				B99-= Count;
				break;
			case "0100":
				B100-= Count;
				break;
			case "0101":
				B101-= Count;
				break;
			case "0102":
				B102-= Count;
				break;
			case "0103":
				B103-= Count;
				break;
			case "0104":
				B104-= Count;
				break;
			case "0105":
				B105-= Count;
				break;
			case "0106":
				B106-= Count;
				break;
			case "0107":
				B107-= Count;
				break;
			case "0108":
				B108-= Count;
				break;
			case "0109":
				B109-= Count;
				break;
			case "0110":
				B110-= Count;
				break;
			case "0111":
				B111-= Count;
				break;
			case "0112":
				B112-= Count;
				break;
			case "0113":
				B113-= Count;
				break;
			case "0114":
				B114-= Count;
				break;
			case "0115":
				B115-= Count;
				break;
			case "0116":
				B116-= Count;
				break;
			case "0117":
				B117-= Count;
				break;
			case "0118":
				B118-= Count;
				break;
			case "0119":
				B119-= Count;
				break;
			case "0120":
				B120-= Count;
				break;
			case "0121":
				B121-= Count;
				break;
			case "0122":
				B122-= Count;
				break;
			case "0123":
				// Highest id handled here; B123 is the last numbered stock OtherSort packs, just
				// before Water.
				B123-= Count;
				break;
		}
		// Runs for every call, including an unknown itemId, so the category buttons are refreshed
		// after each change attempt. This requires a "Scroll View" object that has BagTypeAndPage.
		GameObject.Find("Scroll View").GetComponent<BagTypeAndPage>().ButtonColourChange();
	}
	/// <summary>
	/// Adds Count to the stock named by itemId, using the same id table as BagGoodsReduce. Totals
	/// above 9999 no longer fit the four-digit count field that the Sort methods pack.
	/// </summary>
	public void BagGoodsIncrease(string itemId, int Count) 
	{

		// Uses the same case table as BagGoodsReduce, so one id string reaches the same stock in
		// both methods. For example, increasing "0006" by 3 when B6 is 12 gives 15, which
		// StoneSort then packs as 1000690015.
		switch (itemId)
        {
            case "0001":
                // Coconut is id 0001 here as in BagGoodsReduce and FoodSort.
                Coconut += Count;
                break;
            case "0002":
                // Wood is id 0002, matching its StoneSort entry 1000290000 + Wood.
                Wood += Count;
                break;
            case "0003":
                Mineral += Count;
                break;
            case "0004":
                Cactus += Count;
                break;
            case "0005":
                Water += Count;
                break;
            case "0006":
                // From id 0006 upward, each case adds to the field with the same number.
                B6 += Count;
                break;
            case "0007":
                B7 += Count;
                break;
            case "0008":
                B8 += Count;
                break;
            case "0009":
                B9 += Count;
                break;
            case "0010":
                B10 += Count;
                break;
            case "0011":
                B11 += Count;
                break;
            case "0012":
                B12 += Count;
                break;
            case "0013":
                B13 += Count;
                break;
            case "0014":
                B14 += Count;
                break;
            case "0015":
                B15 += Count;
                break;
            case "0016":
                B16 += Count;
                break;
            case "0017":
                B17 += Count;
                break;
            case "0018":
                B18 += Count;
                break;
            case "0019":
                B19 += Count;
                break;
            case "0020":
                B20 += Count;
                break;
            case "0021":
                B21 += Count;
                break;
            case "0022":
                B22 += Count;
                break;
            case "0023":
                B23 += Count;
                break;
            case "0024":
                B24 += Count;
                break;
            case "0025":
                B25 += Count;
                break;
            case "0026":
                B26 += Count;
                break;
            case "0027":
                B27 += Count;
                break;
            case "0028":
                B28 += Count;
                break;
            case "0029":
                B29 += Count;
                break;
            case "0030":
                B30 += Count;
                break;
            case "0031":
                B31 += Count;
                break;
            case "0032":
                B32 += Count;
                break;
            case "0033":
                B33 += Count;
                break;
            case "0034":
                B34 += Count;
                break;
            case "0035":
                B35 += Count;
                break;
            case "0036":
                B36 += Count;
                break;
            case "0037":
                B37 += Count;
                break;
            case "0038":
                B38 += Count;
                break;
            case "0039":
                B39 += Count;
                break;
            case "0040":
                B40 += Count;
                break;
            case "0041":
                B41 += Count;
                break;
            case "0042":
                B42 += Count;
                break;
            case "0043":
                B43 += Count;
                break;
            case "0044":
                B44 += Count;
                break;
            case "0045":
                B45 += Count;
                break;
            case "0046":
                // B46 is the last stock DyeSort packs, so increasing it from 0 adds a fifth dye
                // entry at most.
                B46 += Count;
                break;
            case "0047":
                B47 += Count;
                break;
            case "0048":
                B48 += Count;
                break;
            case "0049":
                B49 += Count;
                break;
            case "0050":
                B50 += Count;
                break;
            case "0051":
                B51 += Count;
                break;
            case "0052":
                B52 += Count;
                break;
            case "0053":
                B53 += Count;
                break;
            case "0054":
                B54 += Count;
                break;
            case "0055":
                B55 += Count;
                break;
            case "0056":
                B56 += Count;
                break;
            case "0057":
                B57 += Count;
                break;
            case "0058":
                B58 += Count;
                break;
            case "0059":
                B59 += Count;
                break;
            case "0060":
                B60 += Count;
                break;
            case "0061":
                B61 += Count;
                break;
            case "0062":
                B62 += Count;
                break;
            case "0063":
                B63 += Count;
                break;
            case "0064":
                B64 += Count;
                break;
            case "0065":
                B65 += Count;
                break;
            case "0066":
                B66 += Count;
                break;
            case "0067":
                B67 += Count;
                break;
            case "0068":
                B68 += Count;
                break;
            case "0069":
                B69 += Count;
                break;
            case "0070":
                B70 += Count;
                break;
            case "0071":
                B71 += Count;
                break;
            case "0072":
                B72 += Count;
                break;
            case "0073":
                B73 += Count;
                break;
            case "0074":
                B74 += Count;
                break;
            case "0075":
                B75 += Count;
                break;
            case "0076":
                B76 += Count;
                break;
            case "0077":
                B77 += Count;
                break;
            case "0078":
                B78 += Count;
                break;
            case "0079":
                B79 += Count;
                break;
            case "0080":
                B80 += Count;
                break;
            case "0081":
                B81 += Count;
                break;
            case "0082":
                B82 += Count;
                break;
            case "0083":
                B83 += Count;
                break;
            case "0084":
                B84 += Count;
                break;
            case "0085":
                B85 += Count;
                break;
            case "0086":
                B86 += Count;
                break;
            case "0087":
                B87 += Count;
                break;
            case "0088":
                B88 += Count;
                break;
            case "0089":
                B89 += Count;
                break;
            case "0090":
                B90 += Count;
                break;
            case "0091":
                B91 += Count;
                break;
            case "0092":
                B92 += Count;
                break;
            case "0093":
                B93 += Count;
                break;
            case "0094":
                B94 += Count;
                break;
            case "0095":
                B95 += Count;
                break;
            case "0096":
                B96 += Count;
                break;
            case "0097":
                B97 += Count;
                break;
            case "0098":
                B98 += Count;
                break;
            case "0099":
                B99 += Count;
                break;
            case "0100":
                B100 += Count;
                break;
            case "0101":
                B101 += Count;
                break;
            case "0102":
                B102 += Count;
                break;
            case "0103":
                B103 += Count;
                break;
            case "0104":
                B104 += Count;
                break;
            case "0105":
                B105 += Count;
                break;
            case "0106":
                B106 += Count;
                break;
            case "0107":
                B107 += Count;
                break;
            case "0108":
                B108 += Count;
                break;
            case "0109":
                B109 += Count;
                break;
            case "0110":
                B110 += Count;
                break;
            case "0111":
                B111 += Count;
                break;
            case "0112":
                B112 += Count;
                break;
            case "0113":
                B113 += Count;
                break;
            case "0114":
                B114 += Count;
                break;
            case "0115":
                B115 += Count;
                break;
            case "0116":
                B116 += Count;
                break;
            case "0117":
                B117 += Count;
                break;
            case "0118":
                B118 += Count;
                break;
            case "0119":
                B119 += Count;
                break;
            case "0120":
                B120 += Count;
                break;
            case "0121":
                B121 += Count;
                break;
            case "0122":
                B122 += Count;
                break;
            case "0123":
                // B123 is the highest id this method recognises; "0124" and above match no case.
                B123 += Count;
                break;
        }
		// Runs whether or not the id matched. The stock change here does not touch BagII or
		// BagCount, which this class sets only in its Sort methods.
		GameObject.Find("Scroll View").GetComponent<BagTypeAndPage>().ButtonColourChange();
	}
}
