/*
 * Shows up to three rewards in fixed slots, each made of a sprite, a count label and a hide
 * object. Set first decides which slots are active. SetRewards with a list then fills them one by
 * one through AddRewards, which maps each reward's type to a sprite name and an amount.
 * Jockey-point sprites get their own label, sprite and hide positions and sprite scale.
 * SetComplete compacts the slots once the mission is done.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMissionReward : MonoBehaviour
{
    private const string SOFT_CURRENCY_SPRITE_NAME = "currency_icon_crystal_01";
    private const string HARD_CURRENCY_SPRITE_NAME = "currency_icon_galaxycredit_01";
    private const string ITEM_XP_SPRITE_NAME = "item_xp";
    private const string ITEM_JOCKEY_POINT = "jockey_point_icon";
    
    public GameObject rewardObj1;
    public UISprite rewardSprite1;
    public UILabel rewardNum1;
    public GameObject hide1;

    public GameObject rewardObj2;
    public UISprite rewardSprite2;
    public UILabel rewardNum2;
    public GameObject hide2;

    public GameObject rewardObj3;
    public UISprite rewardSprite3;
    public UILabel rewardNum3;
    public GameObject hide3;
    
    public UITable rewardTable;
	
	public Transform rewardRoot;
    public Vector3 unCompleteRewardPos;
    public Vector3 completeRewardPos;

    public Vector3 xpLabelPosition;
    public Vector3 rewardLabelPosition;
    
    public Vector3 rewardSpriteScale;
    public Vector3 xpSpriteScale;
    public Vector3 rewardSpritePosition;
    public Vector3 xpSpritePosition;

    public Vector3 rewardHidePosition;
    public Vector3 xpHidePosition;
    
    /// <summary>
    /// rewardNum is the slot count from Set; rewardIndex is the next slot AddRewards fills.
    /// </summary>
    private int rewardNum;
    private int rewardIndex;

    /// <summary>
    /// Chinese gets its own jockey point sprite, and every other language uses the base name. Both
    /// names contain the base name, so both take the jockey point layout.
    /// </summary>
    private string ITEM_FAME_SPRITE_NAME
    {
        get
        {
            switch (Localization.instance.currentLanguage)
            {
                case "English":
                    return ITEM_JOCKEY_POINT;

                case "Chinese":
                    return "jockey_point_icon_chn";

                default:
                    return ITEM_JOCKEY_POINT;
            }
        }
    }

    
    public void Set(int _rewardNum)
    {
        rewardNum = _rewardNum;
        
        // rewardObj1 is never toggled here. A count of 1 hides slots 2 and 3, 2 hides slot 3, and
        // any other count, including 0, shows all three.
        if (_rewardNum == 1)
        {
            rewardObj2.SetActive(false);
            rewardObj3.SetActive(false);
        }
        else if (_rewardNum == 2)
        {
            rewardObj2.SetActive(true);
            rewardObj3.SetActive(false);
        }
        else
        {
            rewardObj2.SetActive(true);
            rewardObj3.SetActive(true);
        }
        rewardTable.Reposition();
    }

    public void SetRewards(string spriteName1, int number1)
    {
        SetRewards(spriteName1, number1, null, 0);
    }

    public void SetRewards(string spriteName1, int number1, string spriteName2, int number2)
    {
        SetRewards(spriteName1, number1, spriteName2, number2, null, 0);
    }

    /// <summary>
    /// Slots are written from 3 down to 1, each only if rewardNum covers it. A null sprite name, or
    /// a number of 0 or less, leaves that slot's sprite, text and layout unchanged; this lets
    /// AddRewards write one slot per call without clearing the others.
    /// </summary>
    public void SetRewards(string spriteName1, int number1, string spriteName2, int number2, string spriteName3, int number3)
    {
        if (rewardNum > 2)
        {
            if (spriteName3 != null)
                rewardSprite3.spriteName = spriteName3;
            if (number3 > 0)
                rewardNum3.text = number3.ToString();

            if (spriteName3 != null)
            {
                // Uses Contains rather than equality, so the language-specific jockey point sprite
                // also gets the xp* positions and scale.
                if (spriteName3.Contains(ITEM_JOCKEY_POINT))
                {
                    rewardNum3.transform.localPosition = xpLabelPosition;
                    rewardSprite3.transform.localScale = xpSpriteScale;
                    rewardSprite3.transform.localPosition = xpSpritePosition;
                    hide3.transform.localPosition = xpHidePosition;
                }
                else
                {
                    rewardNum3.transform.localPosition = rewardLabelPosition;
                    rewardSprite3.transform.localScale = rewardSpriteScale;
                    rewardSprite3.transform.localPosition = rewardSpritePosition;
                    hide3.transform.localPosition = rewardHidePosition;
                }
            }
        }

        if (rewardNum > 1)
        {
            if (spriteName2 != null)
                rewardSprite2.spriteName = spriteName2;
            if (number2 > 0)
                rewardNum2.text = number2.ToString();

            if (spriteName2 != null)
            {
                if (spriteName2.Contains(ITEM_JOCKEY_POINT))
                {
                    rewardNum2.transform.localPosition = xpLabelPosition;
                    rewardSprite2.transform.localScale = xpSpriteScale;
                    rewardSprite2.transform.localPosition = xpSpritePosition;
                    hide2.transform.localPosition = xpHidePosition;

                }
                else
                {
                    rewardNum2.transform.localPosition = rewardLabelPosition;
                    rewardSprite2.transform.localScale = rewardSpriteScale;
                    rewardSprite2.transform.localPosition = rewardSpritePosition;
                    hide2.transform.localPosition = rewardHidePosition;
                }
            }
        }

        if (rewardNum > 0)
        {
            if (spriteName1 != null)
                rewardSprite1.spriteName = spriteName1;
            if (number1 > 0)
                rewardNum1.text = number1.ToString();

            if (spriteName1 != null)
            {
                if (spriteName1.Contains(ITEM_JOCKEY_POINT))
                {
                    rewardNum1.transform.localPosition = xpLabelPosition;
                    rewardSprite1.transform.localScale = xpSpriteScale;
                    rewardSprite1.transform.localPosition = xpSpritePosition;
                    hide1.transform.localPosition = xpHidePosition;
                }
                else
                {
                    rewardNum1.transform.localPosition = rewardLabelPosition;
                    rewardSprite1.transform.localScale = rewardSpriteScale;
                    rewardSprite1.transform.localPosition = rewardSpritePosition;
                    hide1.transform.localPosition = rewardHidePosition;
                }
            }
        }
    }
    
    
    public void AddRewards(PropertyReward reward)
    {
        // A fourth or later reward is logged and dropped, e.g. a list of 4 fills only slots 1 to
        // 3.
        if (rewardIndex >= 3)
        {
            CLog.LogWarning ("Reward can't bigger ");
            return;
        }
        
        // The three cases exclude each other; passing null and 0 for the other slots leaves them
        // as already filled.
        if (rewardIndex == 0)
        {
            SetRewards(GetRewardSpriteName(reward),GetRewardNumber(reward));
        }

        if (rewardIndex == 1)
        {
            SetRewards(null, 0, GetRewardSpriteName(reward), GetRewardNumber(reward));
        }

        if (rewardIndex == 2)
        {
            SetRewards(null, 0, null, 0, GetRewardSpriteName(reward), GetRewardNumber(reward));
        }
        
        rewardIndex++;
    }
    
    
    public void SetRewards(List<PropertyReward> rewards)
    {
        // Resets to slot 1 so a refill overwrites from the start; a reward whose number is 0 keeps
        // the old label text.
        rewardIndex = 0;
        for (int i = 0; i < rewards.Count; ++i)
        {
            AddRewards(rewards[i]);
        }
    }

    private static Dictionary<string, int> em;

    /// <summary>
    /// Items use the icon of the item whose id is IntValue1. Unknown types return null, which
    /// leaves the slot's sprite unchanged.
    /// </summary>
    public string GetRewardSpriteName(PropertyReward reward)
    {
        if (reward.rewardType == com.belnera.smash.proto.RewardType.REWARD_SOFT_CURRENCY)
        {
            return SOFT_CURRENCY_SPRITE_NAME;
        }
        else if (reward.rewardType == com.belnera.smash.proto.RewardType.REWARD_HARD_CURRENCY)
        {
            return HARD_CURRENCY_SPRITE_NAME;
        }
        else if (reward.rewardType == com.belnera.smash.proto.RewardType.REWARD_ITEM)
        {
            return ItemMgr.Instance.Get(reward.GetIntValue1()).icon;
        }
        else if (reward.rewardType == com.belnera.smash.proto.RewardType.REWARD_XP)
        {
            return ITEM_XP_SPRITE_NAME;
        }
        else if (reward.rewardType == com.belnera.smash.proto.RewardType.REWARD_FAME)
        {
            return ITEM_FAME_SPRITE_NAME;
        }
        return null;
    }
    
    /// <summary>
    /// Items take their amount from IntValue2; every other type takes it from IntValue1.
    /// </summary>
    public int GetRewardNumber(PropertyReward reward)
    {
        if (reward.rewardType == com.belnera.smash.proto.RewardType.REWARD_ITEM)
        {
            return reward.GetIntValue2();
        }
        
        return reward.GetIntValue1();
    }
    
    
    
    /// <summary>
    /// With two or more slots showing, the root moves to completeRewardPos. If the third slot is
    /// showing, it is hidden and slot 2's text gets "..", e.g. "50" becomes "50..". A single reward
    /// is left as is.
    /// </summary>
    public void SetComplete()
    {
        if (rewardObj2.activeSelf)
        {
            rewardRoot.localPosition = completeRewardPos;

            if (rewardObj3.activeSelf)
            {
                rewardObj3.SetActive(false);
                rewardNum2.text = rewardNum2.text + "..";
                rewardRoot.GetComponent<UITable>().Reposition();
            }
            
        }
    }
}
