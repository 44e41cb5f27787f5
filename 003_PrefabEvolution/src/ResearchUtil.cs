/*
 * Static helpers for UI text and sprites: currency labels colored by affordability, durations in
 * three styles, level tag sprites spread over a row of slots, a name line break and an inventory
 * sort order. The currency helpers read balances from PlayerDataMgr. Colors come from
 * ColorUtil.ColorToString wrapped in square brackets as label markup.
 */
#region Using Statements
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;
#endregion

public class ResearchUtil
{
    /// <summary>
    /// The label shows only the needed amount: green when the hard-currency balance covers it, red
    /// otherwise. The optional icon hides when nothing is needed. The result tells whether the
    /// balance suffices, and it is true for a need of 0 or less.
    /// </summary>
    public static bool RefreshHardCurrency(UILabel uiCurrency, int needCount, GameObject objCredit)
    {
        int curCount = PlayerDataMgr.Instance.HardCurrency;

        uiCurrency.text = FormatText2(curCount, needCount);
		if (objCredit != null)
		{
			bool visible = needCount > 0 ? true : false;
			objCredit.SetActive(visible);
		}

        return curCount >= needCount;
    }

    /// <summary>
    /// Same as RefreshHardCurrency, but for the soft-currency balance.
    /// </summary>
    public static bool RefreshSoftCurrency(UILabel uiCurrency, int needCount, GameObject objCrystal)
    {
        int curCount = PlayerDataMgr.Instance.SoftCurrency;

        uiCurrency.text = FormatText2(curCount, needCount);
		if (objCrystal != null)
		{
			bool visible = needCount > 0 ? true : false;
			objCrystal.SetActive(visible);
		}
		
        return curCount >= needCount;
    }

    /// <summary>
    /// Example: have 3, need 5 gives a red "3" followed by a white "/5"; have 5, need 5 gives "5/5"
    /// all in green.
    /// </summary>
    public static string FormatText(int have, int need)
    {
		string ret = have + "/" + need;
		if (have < need)
		{
			Color c1 = Color.red;
			Color c2 = Color.white;
			string s1 = "[" + ColorUtil.ColorToString(c1) + "]" + have;
			string s2 = "[" + ColorUtil.ColorToString(c2) + "]/" + need;
			ret = s1 + s2;
		}
		else
		{
			Color c = Color.green;
			ret = "[" + ColorUtil.ColorToString(c) + "]" + have + "/" + need;
		}
		
        return ret;
    }

    public static string FormatText1(int have, int need)
    {
        Color c = have >= need ? Color.green : Color.red;
        string str = "[" + ColorUtil.ColorToString(c) + "]" + have + "/" + need;
        return str;
    }

    public static string FormatText2(int have, int need)
    {
        Color c = have >= need ? Color.green : Color.red;
        // The N0 format groups digits, so 12345 shows as "12,345" under a comma-grouping culture.
        // The have count is not printed.
        return FormatText(String.Format("{0:N0}", need), c);
    }

    public static string FormatText(string text, Color color)
    {
        string str = "[" + ColorUtil.ColorToString(color) + "]" + text;
        return str;
    }

    public static string FormatTime(int seconds)
    {
        // Hours are unpadded while minutes and seconds get two digits: {1, 5, 9} from TimeUtil
        // gives "1:05:09".
        int[] HMS = TimeUtil.ConvertTimeToHMS(seconds);
        string ret = HMS[0].ToString() + ":"
         + HMS[1].ToString("00") + ":"
         + HMS[2].ToString("00");
        return ret;
    }

    /// <summary>
    /// Shows at most the two most significant units, and the second only when it is non-zero. For
    /// example, 2 days, 0 hours and 30 minutes prints only the days text. Zero seconds returns an
    /// empty string.
    /// </summary>
    public static string FormatTime1(int seconds)
    {
        int[] DHMS = TimeUtil.ConvertTimeToDHMS(seconds);

        int d = DHMS[0];
        int h = DHMS[1];
        int m = DHMS[2];
        int s = DHMS[3];

        string ret = string.Empty;

        if (d > 0)
        {
            if (h > 0)
            {
                ret = string.Format(Localization.Localize("Time_XDXH"), d, h);
            }
            else
            {
                ret = string.Format(Localization.Localize("Time_XD"), d);
            }
            return ret;
        }
        if (h > 0)
        {
            if (m > 0)
            {
                ret = string.Format(Localization.Localize("Time_XHXM"), h, m);
            }
            else
            {
                ret = string.Format(Localization.Localize("Time_XH"), h);
            }
            return ret;
        }
        if (m > 0)
        {
            if (s > 0)
            {
                ret = string.Format(Localization.Localize("Time_XMXS"), m, s);
            }
            else
            {
                ret = string.Format(Localization.Localize("Time_XM"), m);
            }
            return ret;
        }
        if (s > 0)
        {
            ret = string.Format(Localization.Localize("Time_XS"), s);
            return ret;
        }
        return ret;
    }

    public static string FormatTime2(int seconds)
    {
        int[] DHMS = TimeUtil.ConvertTimeToDHMS(seconds);
        string[] labels = new string[] {
            Localization.Localize("Time_DayShort"),
            Localization.Localize("Time_HourShort"),
            Localization.Localize("Time_MinuteShort"),
            Localization.Localize("Time_SecondShort")
        };
        int invalidValue = -1;
        int begin = invalidValue;
        // begin and end are the first and last non-zero units, and every unit between them is
        // printed, zeros included. For example, 0d 1h 0m 5s prints the hour, minute and second
        // parts. When all units are zero, only the last one is printed, as 0 with its label.
        for (int i = 0; i < DHMS.Length; ++i)
        {
            if (DHMS[i] > 0)
            {

                begin = i;
                break;
            }
        }
        int end = invalidValue;
        for (int i = DHMS.Length - 1; i >= 0; --i)
        {
            if (DHMS[i] > 0)
            {

                end = i;
                break;
            }
        }

        StringBuilder valueStr = new StringBuilder();
        if (begin == invalidValue || end == invalidValue)
        {
            int lastIndex = DHMS.Length - 1;
            valueStr.Append(DHMS[lastIndex] + labels[lastIndex]);
        }
        else
        {
            for (int i = begin; i <= end; ++i)
            {
                valueStr.Append(DHMS[i] + labels[i]);
            }
        }

        return valueStr.ToString();
    }

    #region sprite

    /// <summary>
    /// Level is clamped to the sprite count and split into n full rows plus a remainder a, with an
    /// exact multiple counting as a full last row. The first a slots take the current row's
    /// sprites; later slots take the previous row's, or are hidden on the first row. Example with
    /// grid 3: level 7 gives slot 0 spriteLevel[6] and slots 1–2 spriteLevel[4] and [5]. Level 2
    /// shows two slots and hides the third. grid must be non-zero.
    /// </summary>
    public static void SetTags(int level, int grid, string[] spriteLevel, UISprite[] uiTags)
    {
        int SpriteLevelCount = spriteLevel.Length;
        level = (level > SpriteLevelCount) ? SpriteLevelCount : level;

        int n = level / grid;
        int a = level % grid;

        if (a == 0 && n != 0)
        {
            a = grid;
            --n;
        }

        for (int i = 0; i < a; ++i)
        {

            uiTags[i].alpha = 1.0f;
            uiTags[i].spriteName = spriteLevel[n * grid + i];
        }

        for (int i = a; i < uiTags.Length; ++i)
        {
            if (n == 0 && a != grid)
            {
                uiTags[i].alpha = 0.0f;
            }
            else
            {
                uiTags[i].spriteName = spriteLevel[(n - 1) * grid + i];
            }
        }
    }

    /// <summary>
    /// Each slot holds a 1-based sprite number from FillArray: 0 hides the slot, and k shows
    /// spriteLevel[k - 1].
    /// </summary>
    public static void SetTags(UISprite[] uiTags, int level, string[] spriteLevel)
    {
        int SpriteLevelCount = spriteLevel.Length;
        level = (level > SpriteLevelCount) ? SpriteLevelCount : level;

        int[] array = new int[uiTags.Length];
        FillArray(array, level);

        for (int i = 0; i < uiTags.Length; ++i)
        {
            int flag = array[i] - 1;
            if (flag < 0)
            {
                uiTags[i].alpha = 0.0f;
            }
            else
            {
                uiTags[i].alpha = 1.0f;
                uiTags[i].spriteName = spriteLevel[flag];
            }
        }
    }

    /// <summary>
    /// Numbers 1..n are written round the slots in order, later ones overwriting earlier ones. For
    /// example, 3 slots with n 5 gives [4, 5, 3], and n 2 gives [1, 2, 0]. An empty array makes the
    /// division throw.
    /// </summary>
    private static void FillArray(int[] arr, int n)
    {
        int gridCount = arr.Length;
        int dieMax = n / gridCount;
        int rest = n % gridCount;
        int start = 1;
        for (int i = 0; i < gridCount; ++i)
        {

            arr[i] = 0;
        }
        for (int i = 0; i < dieMax; ++i)
        {
            for (int j = 0; j < gridCount; ++j)
            {


                arr[j] = start;
                ++start;
            }
        }
        for (int i = 0; i < rest; ++i)
        {

            arr[i] = start;
            ++start;
        }
    }

    #endregion

    #region null background

    public static string ProcessName(string name)
    {
        string nameWithReturn = name;
        // Only the first space becomes a newline, and only when it is not the last character:
        // "Heavy Laser Cannon" becomes "Heavy" over "Laser Cannon".
        int index = name.IndexOf(' ');
        if (index != -1 && index != name.Length - 1)
        {
            string s1 = nameWithReturn.Substring(0, index);
            string s2 = nameWithReturn.Substring(index + 1);
            nameWithReturn = s1 + "\n" + s2;
        }
        return nameWithReturn;
    }

    #endregion

    /// <summary>
    /// Returns -1, 0 or 1 for ascending order, with the signs swapped when ascending is false.
    /// </summary>
    public static int CompareNumber(int a, int b, bool ascending)
    {
        if (a == b)
        {
            return 0;
        }
        if (ascending)
        {
            if (a < b)
            {
                return -1;
            }
            if (a > b)
            {
                return 1;
            }
        }
        else
        {
            if (a < b)
            {
                return 1;
            }
            if (a > b)
            {
                return -1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Sorts by priorityInBag, then by tid, both ascending. List.Sort is not stable, so items equal
    /// in both may end up in any order.
    /// </summary>
    private static int SortInventory(InventoryItem a, InventoryItem b)
    {
        int compareRet = 0;
        int priorityA = a.Prototype.priorityInBag;
        int priorityB = b.Prototype.priorityInBag;
        compareRet = CompareNumber(priorityA, priorityB, true);
        if (compareRet != 0)
        {
            return compareRet;
        }

        int idA = a.Prototype.tid;
        int idB = b.Prototype.tid;
        compareRet = CompareNumber(idA, idB, true);

        return compareRet;
    }

    public static void SortInventories(List<InventoryItem> items)
    {
        if (items == null || items.Count < 2)
        {
            return;
        }
        items.Sort(SortInventory);
    }
}
