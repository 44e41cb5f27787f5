/*
 * Parses the mission config's text cells into condition, requirement and reward objects using
 * nested delimiters. Conditions split on '&', and each one is 'keyword;value;[comparator]'.
 * Requirements split on '$'. Each requirement splits on '#' into a variable part 'name;required'
 * followed by triggers, and each trigger splits on '@' into an operation 'event;op;[value];[var]'
 * and an optional condition list. Rewards split on '#', and each one is 'type;[value1];[value2]'.
 * Malformed pieces are logged and dropped, and empty input gives an empty list, so the public
 * methods never return null.
 */
using System.Collections.Generic;

public class PropertyParser
{
    private PropertyParser() {}

    public static List<PropertyCondition> ParseConditions(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new List<PropertyCondition>();
        }
        
        List<PropertyCondition> conditions = new List<PropertyCondition>();
        // Example: "Kills;10;>=&Level;5" gives two conditions, while an empty piece between two
        // '&' makes ParseCondition return null and is dropped.
        string[] conditionStrs = str.Split('&');
        foreach (var conditionStr in conditionStrs)
        {
            PropertyCondition condition = ParseCondition(conditionStr);
            if (condition == null)
                continue;

            conditions.Add(condition);
        }
        
        return conditions;
    }

    private static PropertyCondition ParseCondition(string conditionStr)
    {
        if (string.IsNullOrEmpty(conditionStr))
            return null;
        
        string[] properties = conditionStr.Split(';');
        // Exactly two or three fields are accepted: "Level;5" has two and passes, while
        // "Level;5;>;x" has four and is rejected.
        if (properties == null || properties.Length < 2 || properties.Length > 3)
        {
            CLog.LogError("Parse condition error: \"" + conditionStr + "\", invalid format. Should be \"keyword;value;[comparator]\"");
            return null;
        }
        
        // With no comparator field the text "=" is converted instead, so "Level;5" is treated the
        // same as "Level;5;=".
        string compareTypeStr = properties.Length < 3 ? "=" : properties[2];
        ComparatorType comparatorType = StringToEnum.StringToComparatorType(compareTypeStr);
        PropertyCondition condition = new PropertyCondition
        {
            keyword = properties[0],
            value = properties[1],
            comparatorType = comparatorType
        };
        
        return condition;
    }

    public static List<PropertyRequirement> ParseRequirements(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new List<PropertyRequirement>();
        }

        List<PropertyRequirement> requirements = new List<PropertyRequirement>();
        // Requirements use '$' as their separator because each requirement already uses '#' to
        // separate its triggers.
        string[] requirementsStrs = str.Split('$');
        foreach (var requirementStr in requirementsStrs)
        {
            PropertyRequirement requirement = ParseRequirement(requirementStr);
            if (requirement == null)
                continue;

            requirements.Add(requirement);
        }

        return requirements;
    }

    private static PropertyRequirement ParseRequirement(string requirementStr)
    {
        if (string.IsNullOrEmpty(requirementStr))
            return null;

        string[] properties = requirementStr.Split('#');
        // At least one trigger is needed, so a requirement written as "Kills;10" with no '#' is
        // logged and rejected.
        if (properties == null || properties.Length < 2)
        {
            CLog.LogError("Parse requirement error: \"" + requirementStr + "\", invalid format. Should be \"varInfo#triggers\"");
            return null;
        }

        // A malformed variable part gives a null varInfo here, and the requirement is still
        // returned.
        PropertyVarInfo varInfo = ParseVarInfo(properties[0]);
        List<PropertyTrigger> triggers = new List<PropertyTrigger>();
        // Every '#' field after the first is a trigger: "k;10#e1;op1#e2;op2" yields two triggers.
        for (int i = 1; i < properties.Length; i++)
        {
            PropertyTrigger trigger = ParseTrigger(properties[i]);
            if (trigger == null)
                continue;

            triggers.Add(trigger);
        }
        
        PropertyRequirement requirement = new PropertyRequirement
        {
            varInfo = varInfo,
            triggers = triggers
        };

        return requirement;
    }

    private static PropertyReward ParseReward(string rewardStr)
    {
        if (string.IsNullOrEmpty(rewardStr))
            return null;

        // One to three fields are accepted: "Item;1001;2" sets both values, while "XP;50" leaves
        // value2 null.
        string[] properties = rewardStr.Split(';');
        if (properties == null || properties.Length < 1 || properties.Length > 3)
        {
            CLog.LogError("Parse reward error: \"" + rewardStr + "\", invalid format. Should be \"rewardType;[value1];[value2]\"");
            return null;
        }

        PropertyReward reward = new PropertyReward();
        // Unknown type text becomes REWARD_INVALID rather than an error, so such a reward is still
        // kept in the list.
        reward.rewardType = PropertyReward.StringToRewardType(properties[0]);
        if (properties.Length > 1)
            reward.value1 = properties[1];
        if (properties.Length > 2)
            reward.value2 = properties[2];

        return reward;
    }

    public static List<PropertyReward> ParseRewards(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new List<PropertyReward>();
        }

        List<PropertyReward> rewards = new List<PropertyReward>();
        // Example: "SoftCurrency;100#Item;1001;2" yields a soft-currency reward followed by an
        // item reward.
        string[] rewardStrs = str.Split('#');
        foreach (var rewardStr in rewardStrs)
        {
            PropertyReward reward = ParseReward(rewardStr);
            if (reward == null)
                continue;

            rewards.Add(reward);
        }

        return rewards;
    }


    private static PropertyOperation ParseOperation(string operationStr)
    {
        if (string.IsNullOrEmpty(operationStr))
            return null;

        string[] properties = operationStr.Split(';');
        // Two to four fields are accepted: the event and the operation type are required, followed
        // by an optional value and an optional variable name.
        if (properties == null || properties.Length < 2 || properties.Length > 4)
        {
            CLog.LogError("Parse operation error: \"" + operationStr + "\", invalid format. Should be \"eventType;opType;[opValue]\"");
            return null;
        }
        
        // A missing value defaults to the text "0" and a missing variable to an empty string, so
        // neither field is left null.
        string opValue = (properties.Length > 2) ? properties[2] : "0";
        string opVar = (properties.Length > 3) ? properties[3] : string.Empty;
        PropertyOperation operation = new PropertyOperation
        {
            eventType = StringToEnum.StringToGameEvent(properties[0]),
            opType = StringToEnum.StringToOperationType(properties[1]),
            opValue = opValue,
            opVar = opVar
        };

        return operation;
    }

    private static PropertyTrigger ParseTrigger(string triggerStr)
    {
        if (string.IsNullOrEmpty(triggerStr))
            return null;

        // The first '@' piece is the operation and the second is the condition list, and any
        // further '@' pieces are ignored.
        string[] properties = triggerStr.Split('@');
        if (properties == null || properties.Length < 1)
        {
            CLog.LogWarning("Parse trigger error: \"" + triggerStr + "\", invalid format. Should be \"operation@[conditions]\"");
            return null;
        }

        // A trigger with no '@' gets a null condition string, which ParseConditions turns into an
        // empty list.
        string conditionsStr = (properties.Length > 1) ? properties[1] : null;
        PropertyTrigger trigger = new PropertyTrigger
        {
            operation = ParseOperation(properties[0]),
            conditions = ParseConditions(conditionsStr)
        };

        return trigger;
    }

    private static PropertyVarInfo ParseVarInfo(string varInfoStr)
    {
        if (string.IsNullOrEmpty(varInfoStr))
            return null;

        string[] properties = varInfoStr.Split(';');
        // Exactly two fields are accepted: "Kills;10" gives varName "Kills" and varRequired 10
        // through StringUtil.StringToInt.
        if (properties == null || properties.Length != 2)
        {
            CLog.LogError("Parse varInfo error: \"" + varInfoStr + "\", invalid format. Should be \"varName;varRequired\"");
            return null;
        }

        PropertyVarInfo info = new PropertyVarInfo
        {
            varName = properties[0],
            varRequired = StringUtil.StringToInt(properties[1]),
        };
        return info;
    }
}
