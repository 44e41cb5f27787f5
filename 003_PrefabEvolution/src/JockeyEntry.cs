/*
 * Maps each comma-separated line of a jockey-level table to one record, skipping the header line
 * and empty lines, and builds localized names from the level name.
 */
using System;
using FileHelpers;
using Debug = UnityEngine.Debug;

[IgnoreEmptyLines]
[DelimitedRecord(",")]
[IgnoreFirst]
public class JockeyEntry
{
    public int jockeyLevel;
    public int reward;
    public int cost;
    public string levelName;

    public string LocalizationName
    {
        get { return Localization.Localize(levelName); }
    }

    public string AchievementLocalization
    {
        get { return Localization.Localize(string.Format("Jockey_Achievement_Desc_{0}", GetSuffix()));}
    }

    /// <summary>
    /// "Level_Gold" gives "Gold". A name with no underscore, or with more than one, gives
    /// "Neophyte".
    /// </summary>
    private string GetSuffix()
    {
        string[] splitPart = levelName.Split('_');
        if (splitPart == null || splitPart.Length != 2)
        {
            return "Neophyte";
        }
        return splitPart[1];
    }
}
