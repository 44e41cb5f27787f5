/*
 * Loads two CSV reward tables from text resources into static arrays and answers index lookups on
 * them. LoadDailyRewardCfg must have filled a table before any getter reads it, and RewardMode
 * picks the table for every lookup. A reward string is split on ';'. Its first field is the reward
 * type, followed by the amount for currencies, or by the item id and then the count for items.
 * Claimed state comes from the player's tag arrays, not from these tables.
 */
using UnityEngine;
using System;
using FileHelpers;
using com.belnera.smash.proto;

public class DailyRewardMgr
{
	public const string DAILYREWARD_CFG = "dailyreward_cfg";
	public const string MILESTONE_BONUS_CFG = "milestonebonus_cfg";

	/// <summary>
	/// Each table stays null until LoadDailyRewardCfg reads its config; a missing asset leaves it
	/// unchanged.
	/// </summary>
	static DailyRewardEntry[] m_rewardEntries = null;
	static DailyRewardEntry[] m_bonusEntries = null;

	public static void LoadDailyRewardCfg(string name)
	{
		TextAsset asset = ResourceMgr.Load("chaos", name, typeof(TextAsset)) as TextAsset;
		if(asset == null)
		{
			return;
		}

		FileHelperEngine engine = new FileHelperEngine(typeof(DailyRewardEntry));
		// Any name other than DAILYREWARD_CFG fills the milestone bonus table.
		if(name == DAILYREWARD_CFG)
		{
			m_rewardEntries = engine.ReadString(asset.text) as DailyRewardEntry[];
		}
		else
		{
			m_bonusEntries = engine.ReadString(asset.text) as DailyRewardEntry[];
		}
	}

	public static string GetRewardIcon(int index, RewardMode mode)
	{
		string reward = (mode == RewardMode.DailyReward) ? m_rewardEntries[index].reward : m_bonusEntries[index].reward;

		string[] array = reward.Split(';');
		// Split always returns at least one element, so the length test only rejects strings with
		// more than three fields.
		if(array == null || array.Length < 1 || array.Length > 3)
		{
			return null;
		}

		var type = PropertyReward.StringToRewardType(array[0]);

		if(type == RewardType.REWARD_HARD_CURRENCY)
		{
			return "item_crystal_01";
		}
		else if(type == RewardType.REWARD_SOFT_CURRENCY)
		{
			return "item_credit_01";
		}
		else if(type == RewardType.REWARD_ITEM)
		{
			// For item rewards, field 1 is the item id and is used only to fetch the item's icon.
			int icon = int.Parse(array[1]);
			ItemPrototype it = ItemMgr.Instance.Get(icon);

			return it.icon;
		}

		return null;
	}

	public static int GetRewardCount(int index, RewardMode mode)
	{
		string reward = (mode == RewardMode.DailyReward) ? m_rewardEntries[index].reward : m_bonusEntries[index].reward;
		
		string[] array = reward.Split(';');
		if(array == null || array.Length < 1 || array.Length > 3)
		{
			return 0;
		}
		
		var type = PropertyReward.StringToRewardType(array[0]);
		
		if(type == RewardType.REWARD_HARD_CURRENCY || type == RewardType.REWARD_SOFT_CURRENCY)
		{
			// A currency string such as "type;50" yields 50, while an item string "type;id;3"
			// yields 3 from field 2.
			return int.Parse(array[1]);
		}
		else if(type == RewardType.REWARD_ITEM)
		{
			return int.Parse(array[2]);
		}

		return 0;
	}

	public static int GetRewardDay(int index, RewardMode mode)
	{
		int day = (mode == RewardMode.DailyReward) ? m_rewardEntries[index].day : m_bonusEntries[index].day;

		return day;
	}

	public static bool CheckClaimed(int index, RewardMode mode)
	{
		int[] tags = (mode == RewardMode.DailyReward) ? PlayerDataMgr.Instance.dailyRewardTags : PlayerDataMgr.Instance.milestoneBonusTags;

		// Only a tag equal to exactly 1 counts as claimed; the index must lie inside the tag
		// array.
		if(tags[index] == 1)
		{
			return true;
		}
		return false;
	}
}
