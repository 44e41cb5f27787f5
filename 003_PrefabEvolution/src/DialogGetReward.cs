/*
 * Shows a reward popup: one icon per reward, a scale-in burst, then a fly-out and close. Awake
 * stores the instance in the static Instance property. ShowRewards builds and lays out the items
 * and starts PlayAni. Each item's scale-back tween reports to OnScaleComplete, which counts
 * completions in m_index; after the last one, WaitEffect runs 0.3 s later to move and fade the
 * items. OnMoveComplete then clears the items and closes the dialog. Every tween ignores time
 * scale, so the sequence still runs while the game is paused.
 */
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

public class DialogGetReward : TUIDialogUnnavigable
{
	private static DialogGetReward _instance = null;
	public static DialogGetReward Instance
	{
		get
		{
			return _instance;
		}
	}

	public GameObject rewardItem;
	public GameObject rewardRoot;
	public UISprite rewardBg;

	GameObject m_item;
	int m_index;

	void Awake() 
	{
		_instance = this;
	}

	void OnEnable() 
	{
		// The backdrop is reset to 800 and faded from 0 to 1 over 0.1 s each time the dialog is
		// enabled.
		rewardBg.transform.localScale = new Vector3(800, 800, 0);
		TweenAlpha(rewardBg.gameObject, 0.1f, 0f, 1f, 0f);
	}

	public void ShowRewards(List<PropertyReward> rewards) 
	{
		// The child order under rewardRoot is expected to match the reward list order, because
		// PlayAni looks items up with GetChild(i).
		for (int i = 0; i < rewards.Count; i++) 
		{
			CreateReward(rewards, i);
		}
		UIGridForBuff grid = rewardRoot.GetComponent<UIGridForBuff>();
		grid.Reposition();
		SoundMgr.PlaySponsorPrizeSound();

		PlayAni(rewards);
	}

	void CreateReward(List<PropertyReward> rewards, int index)
	{
		GameObject rew = Instantiate(rewardItem) as GameObject;
		if(rew == null)
		{
			return;
		}
		// Items start at a 0.1 scale and are grown by the tweens in PlayAni.
		Vector3 original = new Vector3(0.1f, 0.1f, 0.1f);
		rew.transform.parent = rewardRoot.transform;
		rew.transform.localScale = original;
		rew.transform.localPosition = Vector3.zero;

		UISprite background = rew.transform.FindChild("Background").GetComponent<UISprite>();
		UILabel lable = rew.transform.FindChild("Label").GetComponent<UILabel>();
		// Default layout is a 93×93 icon with the label offset (0.3, 0.3); fame rewards replace
		// both with a wider 110×50 icon.
		rew.transform.FindChild("Background").localScale = new Vector3(93, 93, 1);
		rew.transform.FindChild("Label").GetComponent<UIAnchor>().relativeOffset = new Vector2(0.3f, 0.3f);
		if(rewards[index].rewardType == RewardType.REWARD_HARD_CURRENCY)
		{
			background.spriteName = "currency_icon_galaxycredit";
			lable.text = rewards[index].GetHardCurrency().ToString();
		}
		else if(rewards[index].rewardType == RewardType.REWARD_SOFT_CURRENCY)
		{
			background.spriteName = "currency_icon_crystal";
			lable.text = rewards[index].GetSoftCurrency().ToString();
		}
		else if(rewards[index].rewardType == RewardType.REWARD_ITEM)
		{
			background.spriteName = ItemMgr.Instance.Get(rewards[index].GetItemId()).icon;
			lable.text = rewards[index].GetItemCount().ToString();
		}
		else if(rewards[index].rewardType == RewardType.REWARD_XP)
		{
			background.spriteName = "item_xp";
			// XP and fame show their raw value1 string rather than a parsed number.
			lable.text = rewards[index].value1;
		}
		else if (rewards[index].rewardType == RewardType.REWARD_FAME)
		{
			background.spriteName = ITEM_FAME_SPRITE_NAME;
			lable.text = rewards[index].value1;
			
			rew.transform.FindChild("Background").localScale = new Vector3(110, 50, 1);
			rew.transform.FindChild("Label").GetComponent<UIAnchor>().relativeOffset = new Vector2(0.45f, 0.2f);
		}
	}

	void PlayAni(List<PropertyReward> rewards)
	{
		for(int i = 0; i < rewards.Count; i++)
		{
			GameObject reward = rewardRoot.transform.GetChild(i).gameObject;
			// The completion counter is reset before any tween has finished, so it counts only
			// this batch.
			m_index = 0;
			GameObject background = reward.transform.FindChild("GeneralRingEffect").gameObject;
			background.transform.localScale = Vector3.one;
			NGUITools.SetActive(background, true);
			iTween.ScaleTo(reward, iTween.Hash("scale", Vector3.one * 1.2f,
			                                   "time", 0.3f,
			                                   "easetype", iTween.EaseType.easeInOutQuad,
			                                   "ignoretimescale", true));
			
			// Only this scale-back-to-1 tween reports completion; the 1.2 scale-up and the ring
			// tweens don't.
			iTween.ScaleTo(reward, iTween.Hash("scale", Vector3.one,
			                                   "time", 0.3f,
			                                   "easetype", iTween.EaseType.easeInOutQuad,
			                                   "oncomplete", "OnScaleComplete",
			                                   "oncompletetarget", gameObject,
			                                   "ignoretimescale", true));
			
			
			// The ring effect grows threefold while fading from 1 to 0 over 0.3 s.
			iTween.ScaleTo(background, iTween.Hash("scale", Vector3.one * 3f,
			                                       "time", 0.3f,
			                                       "easetype", iTween.EaseType.easeInOutQuad,
			                                       "ignoretimescale", true));
			TweenAlpha(background, 0.3f);
		}
	}
	
	void OnScaleComplete()
	{
		m_index++;
		// Waits until every item under rewardRoot has reported, then holds for 0.3 s before the
		// exit.
		if(m_index == rewardRoot.transform.childCount)
		{
			Invoke("WaitEffect", 0.3f);
		}
	}
	
	void WaitEffect()
	{
		for(int i = 0; i < rewardRoot.transform.childCount; i++)
		{
			GameObject reward = rewardRoot.transform.GetChild(i).gameObject;

			// The backdrop scale and fade are restarted once per item, with identical targets each
			// time.
			iTween.ScaleTo(rewardBg.gameObject, iTween.Hash("scale", Vector3.one * 1200,
			                                                "time", 0.3f,
			                                                "easetype", iTween.EaseType.easeInOutQuad,
			                                                "ignoretimescale", true));
		
			// Every item flies to local (100, 230) while fading, and each arrival calls
			// OnMoveComplete.
			iTween.MoveTo(reward, iTween.Hash("position", new Vector3(100f, 230f, 0f),
			                                  "islocal", true,
			                                  "time", 0.3f,
			                                  "easetype", iTween.EaseType.easeInOutQuad,
			                                  "oncomplete", "OnMoveComplete",
			                                  "oncompletetarget", gameObject,
			                                  "ignoretimescale", true));

			TweenAlpha(rewardBg.gameObject, 0.3f);
			TweenAlpha(reward, 0.3f);
		}
	}

	void OnMoveComplete()
	{
		// Returns at once when rewardRoot has no children left; otherwise the items are cleared
		// and the dialog closes.
		if(rewardRoot.transform.childCount == 0)
		{
			return;
		}
		Utility.ClearChildren(rewardRoot.transform);
		OnClose();
	}

	/// <summary>
	/// Defaults to a fade out, from alpha 1 to 0, with no delay.
	/// </summary>
	UITweener TweenAlpha(GameObject obj, float duration)
	{
		return TweenAlpha(obj, duration, 1f, 0f);
	}

	UITweener TweenAlpha(GameObject obj, float duration, float fromAlpha, float toAlpha, float delay = 0)
	{
		// UITweener.Begin attaches or reuses a TweenAlpha on the object and starts it for the
		// given duration.
		TweenAlpha alpha = UITweener.Begin<TweenAlpha>(obj, duration);
		alpha.from = fromAlpha;
		alpha.to = toAlpha;
		alpha.method = UITweener.Method.EaseOut;
		alpha.delay = delay;
		alpha.ignoreTimeScale = true;
		return alpha;
	}

	private string ITEM_FAME_SPRITE_NAME
	{
		get
		{
			// Chooses the fame icon by current language; only "Chinese" gets its own sprite, and
			// all others use the English one.
			switch (Localization.instance.currentLanguage)
			{
				case "English":
					return "jockey_point_icon";
				case "Chinese":
					return "jockey_point_icon_chn";
				default:
					return "jockey_point_icon";
			}
		}
	}
}
