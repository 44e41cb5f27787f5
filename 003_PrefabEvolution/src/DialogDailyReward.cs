/*
 * Builds the daily-reward dialog with six grid slots for days, 24 milestone slots and a separately
 * placed seventh-day slot, each filled from DailyRewardMgr and the player's claim tags. OnEnable
 * rebuilds every slot, subscribes to PlayerDataMgr.onRewardClaimed, and sets the login label,
 * progress slider and claim or close button; OnDisable unsubscribes. ClaimReward only sends a
 * server request. The slots and rewards change later, when the claimed event reaches
 * OnRewardClaimed. continuousLoginCount is treated as a 1-based day, so day 3 maps to tag and slot
 * index 2.
 */
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

public class DialogDailyReward : TUIDialogUnnavigable
{
	public GameObject dailyRewardRoot;
	public GameObject dailyRewardTemp;
	public GameObject milestoneRoot;
	public GameObject milestoneTemp;
	public GameObject seventhReward;
	public GameObject claimButton;
	public GameObject closeButton;
	public UILabel cumulativeLoginLabel;
	public UISlider sliderValue;

	void OnEnable()
	{
		CreateRewards();
		PlayerDataMgr.Instance.onRewardClaimed += OnRewardClaimed;
		cumulativeLoginLabel.text = string.Format(
			Localization.Localize("DailyRewardDialog_BonusTip"), 
			PlayerDataMgr.Instance.cumulativeLoginCount);
		
		sliderValue.sliderValue = GetSliderValue();
		CheckButton();
	}

	void CheckButton()
	{
		// The tag for today is at continuousLoginCount - 1; when it is already 1, only the close
		// button is shown.
		if(PlayerDataMgr.Instance.dailyRewardTags[PlayerDataMgr.Instance.continuousLoginCount - 1] == 1)
		{
			NGUITools.SetActive(claimButton, false);
			NGUITools.SetActive(closeButton, true);
		} 
		else
		{
			NGUITools.SetActive(claimButton, true);
			NGUITools.SetActive(closeButton, false);
		}
	}

	void OnDisable()
	{
		PlayerDataMgr.Instance.onRewardClaimed -= OnRewardClaimed;	
	}

	void OnRewardClaimed(int dailyRewardIndex, int milestoneBonusIndex, string dailyRewardStr, string bonusStr)
	{
		// Re-initializes the milestone slot so that its claimed look and stamp reflect the new
		// tags.
		GameObject bonus = milestoneRoot.transform.GetChild(milestoneBonusIndex).gameObject;
		InitRewardItem(bonus, milestoneBonusIndex, RewardMode.MilestoneBonus);
		NGUITools.SetActive(claimButton, false);
		NGUITools.SetActive(closeButton, true);

		UILabel stampLabel;
		// Index 6 is the seventh day, which lives outside the grid in seventhReward and has no
		// InitRewardItem pass.
		if(dailyRewardIndex == 6)
		{	
			stampLabel = seventhReward.transform.FindChild("Claimed").GetComponent<UILabel>();
			stampLabel.gameObject.SetActive(true);
		}
		else
		{
			// Any other day hides the seventh-day stamp before stamping the grid slot for that
			// day.
			UILabel label = seventhReward.transform.FindChild("Claimed").GetComponent<UILabel>();
			label.gameObject.SetActive(false);

			GameObject daily = dailyRewardRoot.transform.GetChild(dailyRewardIndex).gameObject;
			stampLabel = daily.transform.FindChild("Claimed").GetComponent<UILabel>();
			// The stamp starts at scale 120 and shrinks to 30 over 0.5 s, and OnScaleComplete
			// plays a sound once it lands.
			stampLabel.transform.localScale = Vector3.one * 120;
			InitRewardItem(daily, dailyRewardIndex, RewardMode.DailyReward);
		}

		iTween.ScaleTo(stampLabel.gameObject, iTween.Hash("scale", Vector3.one * 30,
		                                                "time", 0.5f,
		                                                "easetype", iTween.EaseType.easeInQuad,
		                                                "oncomplete", "OnScaleComplete",
		                                                "oncompletetarget", gameObject));

		// The daily reward string is parsed, passed to RewardHandler and shown in a message box.
		// Its currency amounts are then also added to the PlayerDataMgr totals here.
		List<PropertyReward> prop = PropertyParser.ParseRewards(dailyRewardStr);
		RewardHandler.GiveRewards(prop);
		MessageBox.ShowReward(prop);
		foreach(PropertyReward reward in prop)
		{
			if(reward.rewardType == RewardType.REWARD_HARD_CURRENCY)
			{
				PlayerDataMgr.Instance.HardCurrency = (PlayerDataMgr.Instance.HardCurrency + reward.GetIntValue1());
			}
			else if(reward.rewardType == RewardType.REWARD_SOFT_CURRENCY)
			{
				PlayerDataMgr.Instance.SoftCurrency = (PlayerDataMgr.Instance.SoftCurrency + reward.GetIntValue1());
			}
		}

		// A null bonusStr skips the milestone grant; only the daily reward is then given.
		if(bonusStr != null)
		{
			List<PropertyReward> prop2 = PropertyParser.ParseRewards(bonusStr);
			RewardHandler.GiveRewards(prop2);
		}
	}

	void OnScaleComplete()
	{
		SoundMgr.PlayLowRankSound();
	}

	void CreateRewards()
	{
		// Old slots are cleared first, so repeated enables don't stack duplicate items under the
		// grids.
		Utility.ClearChildren(dailyRewardRoot.transform);
		Utility.ClearChildren(milestoneRoot.transform);

		// Only days one to six go into the grid; the seventh is set up by CreateSeventhReward.
		for(int i = 0; i < 6; i++)
		{
			CreateDailyRewardItem(i);
		}

		for(int k = 0; k < 24; k++)
		{
			CreateMilestoneBonusItem(k);
		}
		
		// Reposition lays out the newly added children, and it has to happen before the seventh
		// slot anchors to them.
		UIGrid grid = dailyRewardRoot.GetComponent<UIGrid>();
		grid.Reposition();
		UIGrid grid2 = milestoneRoot.GetComponent<UIGrid>();
		grid2.Reposition();

		// Must run after the grid rebuild, because it anchors seventhReward to the background of
		// grid child 5, the sixth day.
		CreateSeventhReward();
	}

	void CreateDailyRewardItem(int index)
	{
		GameObject item = Instantiate(dailyRewardTemp) as GameObject;
		if(item == null)
		{
			return;
		}
		item.name = "DailyReward_" + index;
		
		// Parenting keeps the world transform, so the template's local scale is saved and restored
		// after the object is reparented.
		Vector3 original = item.transform.localScale;
		item.transform.parent = dailyRewardRoot.transform;
		item.transform.localScale = original;
		item.transform.localPosition = Vector3.zero;

		InitRewardItem(item, index, RewardMode.DailyReward);
	}

	void CreateMilestoneBonusItem(int index)
	{
		GameObject item = Instantiate(milestoneTemp) as GameObject;
		if(item == null)
		{
			return;
		}
		item.name = "Bonus" + index;

		Vector3 original = item.transform.localScale;
		item.transform.parent = milestoneRoot.transform;
		item.transform.localScale = original;
		item.transform.localPosition = Vector3.zero;
		
		InitRewardItem(item, index, RewardMode.MilestoneBonus);
	}

	void CreateSeventhReward()
	{
		UILabel dayLabel  = seventhReward.transform.FindChild("Day").GetComponent<UILabel>();
		UILabel stampLabel = seventhReward.transform.FindChild("Claimed").GetComponent<UILabel>();
		UISprite background = seventhReward.transform.FindChild("Background").GetComponent<UISprite>();
		UIAnchor anchor = seventhReward.GetComponent<UIAnchor>();
		UIWidget widget = dailyRewardRoot.transform.GetChild(5).FindChild("Background").GetComponent<UIWidget>();
		anchor.widgetContainer = widget;

		// On day 7 the seventh slot gets the same green "current day" styling that InitRewardItem
		// gives the active grid slot.
		if(PlayerDataMgr.Instance.continuousLoginCount == 7)
		{
			dayLabel.color = new Color(0.2f, 1f, 0.31f);
			dayLabel.effectColor = new Color(0.2f, 1f, 0.31f);
			background.alpha = 0.6f;
			background.spriteName = "fightreward_frame_02";
		}
		else
		{
			dayLabel.color = new Color(0.5f, 0.98f, 0.78f);
			dayLabel.effectColor = Color.black;
			background.alpha = 1f;
			background.spriteName = "fightreward_frame_03";
		}

		// Tag index 6 is the seventh day's claim state, which decides whether the day label or the
		// stamp is shown.
		if(DailyRewardMgr.CheckClaimed(6, RewardMode.DailyReward))
		{
			dayLabel.gameObject.SetActive(false);
			stampLabel.gameObject.SetActive(true);
		}
		else
		{
			dayLabel.gameObject.SetActive(true);
			stampLabel.gameObject.SetActive(false);
		}
	}

	void InitRewardItem(GameObject item, int index, RewardMode mode)
	{
		UISprite icon = item.transform.FindChild("Icon").GetComponent<UISprite>();
		UISprite background = item.transform.FindChild("Background").GetComponent<UISprite>();
		UILabel count = item.transform.FindChild("Count").GetComponent<UILabel>();
		UILabel day = item.transform.FindChild("Day").GetComponent<UILabel>();
		UILabel claimed = item.transform.FindChild("Claimed").GetComponent<UILabel>();

		// The icon is null for reward types other than the two currencies and items.
		icon.spriteName = DailyRewardMgr.GetRewardIcon(index, mode);
		count.text = DailyRewardMgr.GetRewardCount(index, mode).ToString();
		// Daily slots read "Day N", and milestone slots read "N Days" using the same day column.
		day.text = (mode == RewardMode.DailyReward) ? 
			"Day " + DailyRewardMgr.GetRewardDay(index, mode) : 
			DailyRewardMgr.GetRewardDay(index, mode) + " Days";

		claimed.gameObject.SetActive(DailyRewardMgr.CheckClaimed(index, mode));
		
		// Claimed slots are dimmed to 0.6 alpha with frame_02, while unclaimed slots use frame_01
		// for daily and frame_04 for milestones.
		if(DailyRewardMgr.CheckClaimed(index, mode))
		{
			icon.alpha = 0.6f;
			count.alpha = 0.6f;
			background.alpha = 0.6f;
			background.spriteName = "fightreward_frame_02";
		}
		else
		{
			icon.alpha = 1f;
			count.alpha = 1f;
			background.alpha = 1f;
			background.spriteName = (mode == RewardMode.DailyReward) ? "fightreward_frame_01" : "fightreward_frame_04";
		}

		// The daily slot index is today's day minus one, while a milestone counts as current only
		// when the cumulative login count exactly equals its day. Otherwise GetBonusIndex returns
		// -1, which never matches.
		int currentIndex = (mode == RewardMode.DailyReward) ? PlayerDataMgr.Instance.continuousLoginCount - 1 :
															  GetBonusIndex(index);

		if(index == currentIndex)
		{
			day.color = new Color(0.2f, 1f, 0.31f);
			day.effectColor = new Color(0.2f, 1f, 0.31f);
			day.alpha = 0.5f;
			// The current slot always ends with frame_02, replacing whichever frame the claim
			// check chose.
			background.spriteName = "fightreward_frame_02";
		}
		else
		{
			day.color = new Color(0.5f, 0.98f, 0.78f);
			day.effectColor = Color.black;
			day.alpha = 1f;
		}
	}

	int GetBonusIndex(int index)
	{
		if(PlayerDataMgr.Instance.cumulativeLoginCount == DailyRewardMgr.GetRewardDay(index, RewardMode.MilestoneBonus))
		{
			return index;
		}
		return -1;
	}

	void Close()
	{
		OnClose();
	}

	void ClaimReward()
	{
		// Blocks a second claim for the same day locally and shows a message instead of contacting
		// the server.
		if(PlayerDataMgr.Instance.dailyRewardTags[PlayerDataMgr.Instance.continuousLoginCount - 1] == 1)
		{
			MessageBox.Show(Localization.Localize("DailyRewardDialog_CannotClaim"));
			return;
		}
		// Sends GpDailyRewardReq for the current character; the dialog updates when
		// onRewardClaimed fires.
		var gpMsg = new GpDailyRewardReq();
		gpMsg.characterId = PlayerDataMgr.Instance.CurrentCharacterId;
		var messageBody = new MessageBody();
		messageBody.gpDailyRewardReq = gpMsg;
		NetworkClient.RequestServer(MessageId.GP_DAILYREWARD_REQ, messageBody,
			BusyIndicator.Mode.Blocked, 1, 15f, false);
	}

	float GetSliderValue()
	{
		int cumulativeLoginCount = PlayerDataMgr.Instance.cumulativeLoginCount;

		float value = 0f;
		float remainder = 0f;

		// Sets one twenty-fourth of the bar per milestone, matching the 24 milestone slots.
		float everySliderValue = 0.041666668f;

		// Before the first milestone day the bar shows a quarter step, which is 1/96.
		if(cumulativeLoginCount < DailyRewardMgr.GetRewardDay(0, RewardMode.MilestoneBonus))
		{
			return everySliderValue / 4;
		}

		// Scans consecutive milestone pairs (0,1) through (21,22). A count past milestone 22's day
		// falls through and fills the bar completely.
		for(int index = 0; index < 22; index++)
		{
			int day1 = DailyRewardMgr.GetRewardDay(index, RewardMode.MilestoneBonus);
			int day2 = DailyRewardMgr.GetRewardDay(index + 1, RewardMode.MilestoneBonus);

			if((cumulativeLoginCount >= day1) && (cumulativeLoginCount <= day2))
			{
				// Interpolates inside a pair. For days 5 and 10 with a count of 7 at index 0, the
				// remainder is (1/24)·(2/5) = 1/60.
				remainder = everySliderValue * ((float)(cumulativeLoginCount - day1) / (day2 - day1));

				// Adds index + 1 steps, so reaching milestone k exactly fills (k+1)/24. The
				// example above gives 1/24 + 1/60.
				for(int j = 0; j <= index; j++)
				{
					value += everySliderValue;
				}

				value += remainder;
				return value;
			}
		}

		return 1f;
	}
}
