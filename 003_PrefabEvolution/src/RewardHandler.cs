/*
 * Dispatches a list of parsed rewards by type, one reward at a time in list order. GiveReward
 * routes soft currency, hard currency, item and XP rewards to their own helpers. Each helper reads
 * the integer values and writes them to the log in debug builds. REWARD_INVALID and any type
 * without a case pass through with no call.
 */
using com.belnera.smash.proto;


using System.Collections.Generic;

public class RewardHandler
{
    public RewardHandler()
    {
    }

    private static void GiveReward(PropertyReward reward)
    {
        switch (reward.rewardType)
        {
            case RewardType.REWARD_INVALID:
                break;
            case RewardType.REWARD_SOFT_CURRENCY:
                GiveRewardSoftCurrency(reward);
                break;
            case RewardType.REWARD_HARD_CURRENCY:
                GiveRewardHardCurrency(reward);
                break;
            case RewardType.REWARD_ITEM:
                GiveRewardItem(reward);
                break;
            case RewardType.REWARD_XP:
                GiveRewardXP(reward);
                break;
        }
    }

    public static void GiveRewards(List<PropertyReward> rewards)
    {
        // A null list throws here, and an empty list does nothing.
        foreach (var reward in rewards)
        {
            GiveReward(reward);
        }
    }

    private static void GiveRewardSoftCurrency(PropertyReward reward)
    {
        int softCurrencyValue = reward.GetIntValue1();
        if (UnityEngine.Debug.isDebugBuild)
            CLog.Log("GiveRewardSoftCurrency: " + softCurrencyValue);
    }

    private static void GiveRewardHardCurrency(PropertyReward reward)
    {
        int hardCurrencyValue = reward.GetIntValue1();

        if (UnityEngine.Debug.isDebugBuild)
            CLog.Log("GiveRewardHardCurrency: " + hardCurrencyValue);
    }

    private static void GiveRewardItem(PropertyReward reward)
    {
        int itemId = reward.GetIntValue1();
        // Item rewards use both values: "Item;1001;2" gives itemId 1001 and itemCount 2.
        int itemCount = reward.GetIntValue2();

        if (UnityEngine.Debug.isDebugBuild)
            CLog.Log("GiveRewardItem: itemId=" + itemId + ", itemCount=" + itemCount);
    }

    private static void GiveRewardXP(PropertyReward reward)
    {
        // Reads value1 directly, which gives the same conversion as GetIntValue1.
        int xp = StringUtil.StringToInt(reward.value1);

        if (UnityEngine.Debug.isDebugBuild)
            CLog.Log("GiveRewardXP: " + xp);
    }
}
