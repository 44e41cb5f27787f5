/*
 * Holds one mission's static definition, copied from a parsed MissionEntry row in the constructor
 * and exposed only through getters. The name and description fields hold key suffixes: the
 * localized accessors prepend a fixed prefix and look the result up through Localization on every
 * call. Conditions, requirements and rewards are parsed once at construction, and each getter
 * returns that same list instance, so callers share it.
 */
using System.Collections.Generic;

public class MissionPrototype
{
    public const string LOCAL_NAME_KEY_PREFIX = "Mission_";
    public const string LOCAL_DESC_KEY_PREFIX = "MissionDesc_";

    private int m_id;
    private string m_icon;
    private string m_name;
    private string m_description;
    private int m_difficulty;

    private List<PropertyCondition> m_conditions;
    private List<PropertyRequirement> m_requirements;
    private List<PropertyReward> m_rewards;
    private bool m_isServerCheck;

    public MissionPrototype(MissionEntry m)
    {
        m_id = m.id;
        m_icon = m.icon;
        m_name = m.name;
        m_description = m.description;
        m_difficulty = m.difficulty;

        m_conditions = m.ParseConditions();
        m_requirements = m.ParseRequirements();
        m_rewards = m.ParseRewards();
        m_isServerCheck = m.IsServerCheck();
    }

    public int GetId()
    {
        return m_id;
    }

    public string GetIcon()
    {
        return m_icon;
    }

    public string LocalizedName()
    {
        // For example, a name of "Win3" looks up the key "Mission_Win3".
        string key = LOCAL_NAME_KEY_PREFIX + m_name;
        return Localization.Localize(key);
    }

    public string LocalizedDesc()
    {
        string key = LOCAL_DESC_KEY_PREFIX + m_description;
        return Localization.Localize(key);
    }

    public int GetDifficulty()
    {
        return m_difficulty;
    }

    public List<PropertyCondition> GetConditions()
    {
        return m_conditions;
    }

    public List<PropertyRequirement> GetRequirements()
    {
        return m_requirements;
    }

    public List<PropertyReward> GetRewards()
    {
        return m_rewards;
    }

    public bool IsServerCheck()
    {
        return m_isServerCheck;
    }
}
