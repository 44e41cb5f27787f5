/*
 * A CSV row for one achievement, read through FileHelpers: comma separated, with the header line
 * skipped and blank lines ignored. GetData turns the semicolon-separated relativeNumber field into
 * integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using System.Text.RegularExpressions;

[DelimitedRecord(","), IgnoreFirst, IgnoreEmptyLines()]
public class AchievementPrototype
{
    public int id;
    public int type;
    public string name;
    public int weight;
    public string conditions;
    public string relativeNumber;
    public int showSlider;
    public string reward;
    public string eventTrigger;


    public int[] GetData()
    {
        if (string.IsNullOrEmpty(relativeNumber))
            return null;

        // Pieces that are not all digits are dropped, so "10;x;-2;5" yields [10, 5]. Null or empty
        // input returns null instead of an empty array.
        string[] vStrParArray = relativeNumber.Split(';');

        int length = vStrParArray.Length;

        List<int> list = new List<int>();
        string pattern = @"^[0-9]+$";
        Regex regex = new Regex(pattern);
        for (int i = 0; i < length; i++)
        {
            
            if (regex.IsMatch(vStrParArray[i]))
            {
                list.Add(int.Parse(vStrParArray[i]));
            }
        }
        return list.ToArray();
    }
}
