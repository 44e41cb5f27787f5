/*
 * Holds one parsed reward: a type plus up to two raw value strings, converted to integers when
 * read. StringToRewardType maps exact, case-sensitive keys to RewardType, and any other text, null
 * or empty yields REWARD_INVALID. The typed getters are aliases over the two values: the currency,
 * XP and item-id getters read value1, and the item-count getter reads value2.
 */
using com.belnera.smash.proto;


public class PropertyReward {
    private const string KEY_SOFT_CURRENCY = "SoftCurrency";
    private const string KEY_HARD_CURRENCY = "HardCurrency";
    private const string KEY_ITEM = "Item";
    private const string KEY_XP = "XP";
    private const string KEY_CUP = "Cup";
    private const string KEY_FAME = "FAME";

    public RewardType rewardType;
	public string value1;
	public string value2;

	public PropertyReward()
	{ }

	public static RewardType StringToRewardType(string typeStr)
	{
		RewardType rewardType = RewardType.REWARD_INVALID;

		if (string.IsNullOrEmpty(typeStr))
			return rewardType;

		switch (typeStr)
		{
			case KEY_SOFT_CURRENCY:
				rewardType = RewardType.REWARD_SOFT_CURRENCY;
				break;
			case KEY_HARD_CURRENCY:
				rewardType = RewardType.REWARD_HARD_CURRENCY;
				break;
			case KEY_ITEM:
				rewardType = RewardType.REWARD_ITEM;
				break;
			case KEY_XP:
				rewardType = RewardType.REWARD_XP;
				break;
            case KEY_CUP:
                rewardType = RewardType.REWARD_CUP;
                break;
            case KEY_FAME:
                rewardType = RewardType.REWARD_FAME;
                break;
		}
		return rewardType;
	}

	/// <summary>
	/// Each call parses the string again, and a null value is handed to StringUtil.StringToInt
	/// unchanged.
	/// </summary>
	public int GetIntValue1()
	{
		return StringUtil.StringToInt(value1);
	}

	public int GetIntValue2()
	{
		return StringUtil.StringToInt(value2);
	}

	public int GetSoftCurrency()
	{
		return GetIntValue1();
	}

	public int GetHardCurrency()
	{
		return GetIntValue1();
	}

	public int GetItemId()
	{
		return GetIntValue1();
	}

	public int GetItemCount()
	{
		return GetIntValue2();
	}

	public int GetXP()
	{
		return GetIntValue1();
	}
}
