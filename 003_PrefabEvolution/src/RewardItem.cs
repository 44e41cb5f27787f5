/*
 * Fills a reward slot from a PropertyReward, with the reward type choosing the atlas, icon, sprite
 * depth, animation state and which integer becomes the count. Currency rewards use the game atlas
 * with an animated icon at depth 50. Item, XP and fame rewards use the item atlas with a static
 * icon at depth 100. Any other type, or an item id with no prototype, only stores the reward and
 * leaves the visuals as they were.
 */
using System.Collections.Generic;
using com.belnera.smash.proto;

public class RewardItem : UnityEngine.MonoBehaviour {
	public UISprite iconSprite;
	
	public UISpriteAnimation spriteAnimation;
	
	public UILabel rewardCount;
	
	public UIAtlas gameAtlas;
	
	public UIAtlas itemAtlas;
	
	private PropertyReward m_reward;
	
	/// <summary>
	/// Built lazily on the first fame reward seen with a non-null language; it maps a language name
	/// to a case in the icon switch.
	/// </summary>
	private static Dictionary<string, int> languageIndices;
	
	public void Set (PropertyReward reward) {
		this.m_reward = reward;
		if (this.m_reward.rewardType == RewardType.REWARD_HARD_CURRENCY || this.m_reward.rewardType == RewardType.REWARD_SOFT_CURRENCY) {
			this.iconSprite.atlas = this.gameAtlas;
			this.rewardCount.text = this.m_reward.GetIntValue1().ToString();
			this.spriteAnimation.enabled = true;
			string iconName = null;
			if (this.m_reward.rewardType == RewardType.REWARD_HARD_CURRENCY) {
				iconName = "currency_icon_galaxycredit_01";
			} else {
				if (this.m_reward.rewardType == RewardType.REWARD_SOFT_CURRENCY) {
					iconName = "currency_icon_crystal_01";
				}
			}
			// Drops the last two characters, so "currency_icon_crystal_01" yields the animation
			// name prefix "currency_icon_crystal_".
			this.spriteAnimation.namePrefix = iconName.Substring(0, iconName.Length - 2);
			this.iconSprite.depth = 50;
			UIUtil.SetSprite(this.iconSprite, iconName, iconName);
		} else {
			if (this.m_reward.rewardType == RewardType.REWARD_ITEM) {
				// If no prototype matches the id, nothing in the slot is updated.
				ItemPrototype item = ItemMgr.Instance.Get(this.m_reward.GetIntValue1());
				if (item != null) {
					this.iconSprite.depth = 100;
					this.iconSprite.atlas = this.itemAtlas;
					this.spriteAnimation.enabled = false;
					UIUtil.SetSprite(this.iconSprite, item.icon);
					// For items the first value is the item id and the second is the count.
					this.rewardCount.text = this.m_reward.GetIntValue2().ToString();
				}
			} else {
				if (this.m_reward.rewardType == RewardType.REWARD_XP) {
					string xpIcon = "item_xp";
					this.iconSprite.atlas = this.itemAtlas;
					this.spriteAnimation.enabled = false;
					this.iconSprite.depth = 100;
					UIUtil.SetSprite(this.iconSprite, xpIcon, xpIcon);
					// XP and fame counts get a leading space.
					this.rewardCount.text = " " + this.m_reward.GetIntValue1().ToString();
				} else {
					if (this.m_reward.rewardType == RewardType.REWARD_FAME) {
						// Stays the XP icon when the language is null or not in the table.
						string jockeyIcon = "item_xp";
						string language = Localization.instance.currentLanguage;
						int languageIndex;
						if (language != null) {
							if (RewardItem.languageIndices == null) {
								RewardItem.languageIndices = new Dictionary<string, int>(2) {
									{
										"English",
										0
									},
									{
										"Chinese",
										1
									}
								};
							}
							if (RewardItem.languageIndices.TryGetValue(language, out languageIndex))
							{
								switch (languageIndex) {
								case 0:
								{
									jockeyIcon = "jockey_point_icon";
									break;
								}
								case 1:
								{
									jockeyIcon = "jockey_point_icon_chn";
									break;
								}
								}
							}
						}
						this.iconSprite.atlas = this.itemAtlas;
						this.spriteAnimation.enabled = false;
						this.iconSprite.depth = 100;
						UIUtil.SetSprite(this.iconSprite, jockeyIcon, jockeyIcon);
						this.rewardCount.text = " " + this.m_reward.GetIntValue1().ToString();
					}
				}
			}
		}
	}
}
