/*
 * Collects one fight's results in a singleton that is created on first use. SetSponsorPrizes keeps
 * the item prizes offered before the fight. RecordCurrentData takes a snapshot of the player and
 * the current character. GetResultData then totals the commit response's rewards and compares the
 * level and class division it finds at that moment against the snapshot. A level-up therefore only
 * shows if the snapshot was taken first and the new user data was applied before GetResultData
 * runs. Result screens read the totals, items and old values through the getters.
 */
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// Keeps what a fight brought: the sponsor prizes offered before it, the player's values recorded
/// just before the commit response is applied, and the rewards of that response. Rewards given
/// for the NORMAL/NO_SPONSOR reasons are the base, those for level-ups and sponsors the bonus;
/// MISSED rewards were not received.
/// </summary>
public class RewardMgr
{
    /// <summary>
    /// Never reset, so values stay from one fight until the next call overwrites them.
    /// </summary>
    private static RewardMgr m_instance = null;

    /// <summary>
    /// Holds only REWARD_ITEM entries, in the order given; each SetSponsorPrizes call replaces the
    /// list.
    /// </summary>
    private List<RewardEntry> m_sponsorPrizes = new List<RewardEntry>();
    /// <summary>
    /// Item rewards from the last commit response, leaving out MISSED and SPONSOR reasons.
    /// </summary>
    private List<RewardEntry> m_items = new List<RewardEntry>();

    /// <summary>
    /// When RecordCurrentData finds no current character, the character fields keep their earlier
    /// values (0 at first), while the currency and division fields are still updated.
    /// </summary>
    private int m_oldLevel;
    private int m_oldExp;
    private int m_oldExpMax;
    private int m_oldTotalHp;
    private float m_oldStrength;
    private float m_oldDefense;
    private float m_oldAgility;
    private float m_oldElementNum;
    private int m_oldSoftCurrency;
    private int m_oldHardCurrency;
    private int m_oldClassDivision;

    /// <summary>
    /// Stays C until the first GetResultData.
    /// </summary>
    private FightRank m_rank = FightRank.C;
    private int m_baseXP;
    private int m_bonusXP;
    private int m_baseSoftCurrency;
    private int m_bonusSoftCurrency;
    private int m_hardCurrency;
    private int m_famePoint;
    private int m_skillPoint;
    private int m_discardedItemCount;
    private bool m_isLevelUp;
    private bool m_isClassDivisionUp;

    private RewardMgr()
    {
    }

    public static RewardMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new RewardMgr();
            }
            return m_instance;
        }
    }

    #region before the fight

    /// <summary>
    /// A null list just leaves the prizes empty. Non-item entries are dropped, so GetSponsorPrize
    /// indexes count items only.
    /// </summary>
    public void SetSponsorPrizes(List<RewardEntry> prizes)
    {
        m_sponsorPrizes.Clear();
        if (prizes == null)
        {
            return;
        }
        foreach (RewardEntry prize in prizes)
        {
            if (prize.type == RewardType.REWARD_ITEM)
            {
                m_sponsorPrizes.Add(prize);
            }
        }
    }

    public int SponsorPrizesCount
    {
        get { return m_sponsorPrizes.Count; }
    }

    /// <summary>
    /// Returns null for an index out of range; otherwise each call builds a new info whose tid is
    /// the prize's value1.
    /// </summary>
    public SponsorPrizeInfo GetSponsorPrize(int index)
    {
        if (index < 0 || index >= m_sponsorPrizes.Count)
        {
            return null;
        }
        SponsorPrizeInfo info = new SponsorPrizeInfo();
        info.tid = m_sponsorPrizes[index].value1;
        return info;
    }

    #endregion

    #region after the fight

    /// <summary>
    /// Must run before the commit response's user data replaces the current one.
    /// </summary>
    public void RecordCurrentData()
    {
        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        m_oldSoftCurrency = pdm.SoftCurrency;
        m_oldHardCurrency = pdm.HardCurrency;
        m_oldClassDivision = pdm.ClassDivision;

        CharacterDataWrapper wrapper = pdm.CurrentCharacterWrapper;
        if (wrapper == null)
        {
            return;
        }
        m_oldLevel = wrapper.Level;
        m_oldExp = wrapper.Exp;
        m_oldExpMax = wrapper.ExpMax;
        // Total HP is not stored but computed from defense and level through Formular.
        m_oldTotalHp = Formular.CaculateTotalHP(wrapper.Defense, wrapper.Level);
        m_oldStrength = wrapper.Strength;
        m_oldDefense = wrapper.Defense;
        m_oldAgility = wrapper.Agility;
        m_oldElementNum = wrapper.ElementNumber;
    }

    /// <summary>
    /// Every total and the item list are reset first, so processing the same response twice gives
    /// the same totals, not doubled ones.
    /// </summary>
    public void GetResultData(GpCommitFightRsp rsp)
    {
        m_items.Clear();
        m_baseXP = 0;
        m_bonusXP = 0;
        m_baseSoftCurrency = 0;
        m_bonusSoftCurrency = 0;
        m_hardCurrency = 0;
        m_famePoint = 0;
        m_skillPoint = 0;

        m_rank = (FightRank)rsp.rank;
        m_discardedItemCount = rsp.discarded_item_count;

        // Example: a NORMAL reward with XP 100 and soft currency 50, plus a SPONSOR reward with XP
        // 20 and an item, gives BaseXP 100, BonusXP 20, BaseSoftCurrency 50 and adds no item.
        foreach (Reward reward in rsp.rewards)
        {
            if (reward.reason == RewardReason.MISSED)
            {
                continue;
            }
            bool isBase = reward.reason == RewardReason.NORMAL || reward.reason == RewardReason.NO_SPONSOR;
            foreach (RewardEntry entry in reward.entries)
            {
                // Entry types not listed here are ignored, as the switch has no default.
                switch (entry.type)
                {
                    case RewardType.REWARD_XP:
                        if (isBase)
                            m_baseXP += entry.value1;
                        else
                            m_bonusXP += entry.value1;
                        break;
                    case RewardType.REWARD_SOFT_CURRENCY:
                        if (isBase)
                            m_baseSoftCurrency += entry.value1;
                        else
                            m_bonusSoftCurrency += entry.value1;
                        break;
                    // Hard currency, fame and skill points are summed whatever the reason, MISSED
                    // excepted.
                    case RewardType.REWARD_HARD_CURRENCY:
                        m_hardCurrency += entry.value1;
                        break;
                    case RewardType.REWARD_FAME:
                        m_famePoint += entry.value1;
                        break;
                    case RewardType.REWARD_SKILLPOINT:
                        m_skillPoint += entry.value1;
                        break;
                    case RewardType.REWARD_ITEM:
                        // sponsor prizes are shown from the list set before the fight
                        if (reward.reason != RewardReason.SPONSOR)
                        {
                            m_items.Add(entry);
                        }
                        break;
                }
            }
        }

        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        CharacterDataWrapper wrapper = pdm.CurrentCharacterWrapper;
        // No current character counts as no level-up; the comparison uses the recorded level,
        // which is stale if no character was recorded.
        m_isLevelUp = wrapper != null && wrapper.Level > m_oldLevel;
        m_isClassDivisionUp = pdm.ClassDivision > m_oldClassDivision;
    }

    public FightRank Rank { get { return m_rank; } }
    public int BaseXP { get { return m_baseXP; } }
    public int BonusXP { get { return m_bonusXP; } }
    public int BaseSoftCurrency { get { return m_baseSoftCurrency; } }
    public int BonusSoftCurrency { get { return m_bonusSoftCurrency; } }
    public int HardCurrency { get { return m_hardCurrency; } }
    public int FamePoint { get { return m_famePoint; } }
    public int SkillPoint { get { return m_skillPoint; } }
    public int DiscardedItemCount { get { return m_discardedItemCount; } }
    public bool IsLevelUp { get { return m_isLevelUp; } }
    public bool IsClassDivisionUp { get { return m_isClassDivisionUp; } }

    public int ItemCount
    {
        get { return m_items.Count; }
    }

    /// <summary>
    /// Returns null for an index out of range.
    /// </summary>
    public RewardEntry GetItem(int index)
    {
        if (index < 0 || index >= m_items.Count)
        {
            return null;
        }
        return m_items[index];
    }

    public int OldLevel { get { return m_oldLevel; } }
    public int OldExp { get { return m_oldExp; } }
    public int OldExpMax { get { return m_oldExpMax; } }
    public int OldTotalHp { get { return m_oldTotalHp; } }
    public float OldStrength { get { return m_oldStrength; } }
    public float OldDefense { get { return m_oldDefense; } }
    public float OldAgility { get { return m_oldAgility; } }
    public float OldElementNum { get { return m_oldElementNum; } }
    public int OldSoftCurrency { get { return m_oldSoftCurrency; } }
    public int OldHardCurrency { get { return m_oldHardCurrency; } }

    #endregion
}
