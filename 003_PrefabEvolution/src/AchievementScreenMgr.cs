/*
 * MonoBehaviour singleton for the achievement screen: Awake publishes the instance and OnEnable
 * refreshes each section's labels. Static helpers grow or shrink a grid's child items to a
 * requested count from a prefab. GetReward records the selected id and sends a claim request to
 * the server. HandlerAchievementRewardRsp applies the server's reply to PlayerDataMgr, shows the
 * rewards for the stored selection, and refreshes the affected section.
 */
using System.Collections.Generic;
using com.belnera.smash.proto;
using UnityEngine;

public class AchievementScreenMgr : MonoBehaviour
{
	public delegate void onSelectedAchievementChangedHandler(int id);

	public AchievementSectionMgr[] sectionMgr;
	public GameObject achievementModel;

	static AchievementScreenMgr m_instance;
	public static AchievementScreenMgr Instance { get { return m_instance; } }

	private const string ACHIEVEMENT_ITEM_NAME = "AchievemenItem_";

	private int m_selectedId = -1;
	public int SelectedID
	{
		get { return m_selectedId; }
		set
		{
			// The change event fires only when the value actually changes.
			if (m_selectedId == value)
				return;
			m_selectedId = value;

			if (onSelectedAchievementChanged != null)
				onSelectedAchievementChanged(m_selectedId);
		}
	}
	public event onSelectedAchievementChangedHandler onSelectedAchievementChanged;

	void OnEnable()
	{
		if (sectionMgr == null) return;

		for (int i = 0; i < sectionMgr.Length; i++)
		{
			sectionMgr[i].FreshLabel();
		}
	}
	void Awake()
	{
		m_instance = this;
	}

	public void TotalChilCount(Transform parent, int count)
	{
		TotalChilCount(achievementModel, parent, count);
	}

	/// <summary>
	/// Balances the children to count, e.g. 5 children and count 3 remove the last 2, while 2
	/// children and count 5 add 3.
	/// </summary>
	public static void TotalChilCount(GameObject prefab, Transform parent, int count)
	{
		int childCount = parent.childCount;
		if (childCount > count) DestroyChild(parent, childCount - count);
		if (childCount < count) CreatGameoject(prefab, parent, count - childCount);
	}

	public static void CreatGameoject(GameObject prefab, Transform parent, int count)
	{
		if (prefab == null || parent == null || count <= 0) return;
		int childCount2 = parent.childCount;
		int total = childCount2 + count;
		// Existing children are renamed in order, then new instances get the following indices, so
		// the fourth item is named with the "03" suffix.
		for (int i = 0; i < total; i++)
		{
			if (i < childCount2)
			{
				Transform newName = parent.GetChild(i);
				newName.name = ACHIEVEMENT_ITEM_NAME + i.ToString("00");
				continue;
			}
			GameObject go = (Instantiate(prefab)) as GameObject;
			go.SetActive(true);
			go.name = ACHIEVEMENT_ITEM_NAME + i.ToString("00");
			Transform trans = go.transform;
			trans.parent = parent;
			trans.localPosition = Vector3.zero;
			trans.localScale = Vector3.one;
		}
		// The parent needs a UIGrid component so the new items are laid out.
		parent.GetComponent<UIGrid>().Reposition();
	}

	public static void DestroyChild(Transform parent, int destroychildCount)
	{
		int childCount = parent.childCount;
		// The number to remove is capped at the child count, and children are removed from the end
		// backwards.
		if (destroychildCount > childCount)
			destroychildCount = childCount;
		for (int i = 0; i < destroychildCount; i++)
		{
			Transform trans = parent.GetChild(childCount - i - 1);
			if (trans != null)
				Destroy(trans.gameObject);
		}
	}

	//领取奖励
	public void GetReward(int id)
	{
		// The selection is stored before sending because the response handler uses m_selectedId to
		// choose which rewards to show; negative ids only change the selection.
		SelectedID = id;
		if (id < 0) return;
		GpAchievementRewardReq gpAchievementRewardReq = new GpAchievementRewardReq();
		gpAchievementRewardReq.achievementId = id;
		MessageBody body = new MessageBody();
		body.gpAchievementRewardReq = gpAchievementRewardReq;
		NetworkClient.RequestServer(MessageId.Gp_ACHIEVEMENT_REWARD_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
	}

	//处理领取奖励回应
	public void HandlerAchievementRewardRsp(Message msg)
	{

		// An EXISTED error returns before anything changes, leaving flags, inventory and currency
		// untouched.
		if (msg.head.error_code == ErrorCode.EXISTED)//已经领取过了
		{
			return;
		}

		GpAchievementRewardRsp rsp = msg.body.gpAchievementRewardRsp;

		List<int> tags = rsp.achievementReardTags;
		PlayerDataMgr playMgr = PlayerDataMgr.Instance;
		playMgr.AchievementRewardFlags = tags;
		playMgr.Inventory.Init(rsp.items);

		// Shows the rewards of the locally selected achievement without its cup, while the section
		// refresh below uses the id sent back in the response.
		AchievementInfo curAchievementInfo = AchievementMgr.Instance.GetAchievementsById(m_selectedId);
		if (curAchievementInfo != null)
		{
			List<PropertyReward> rewards = PropertyParser.ParseRewards(curAchievementInfo.prototype.reward);
			List<PropertyReward> showRewards = new List<PropertyReward>();
			foreach (var pro in rewards)
			{
				if (pro.rewardType != RewardType.REWARD_CUP)
				{
					showRewards.Add(pro);
				}
			}
			MessageBox.ShowReward(showRewards);
		}

		playMgr.UpdateCup((Cup)rsp.cupType, rsp.cupCount);
		playMgr.UpdateResource(ResourceType.SOFT_CURRENCY, rsp.currency);
		playMgr.UpdateResourceAll(ResourceType.SOFT_CURRENCY, rsp.allCurrency);

		AchievementInfo achievementInfo = AchievementMgr.Instance.GetAchievementsById(rsp.achievementId);
		//更新此成就所在位置的显示
		if (achievementInfo != null && sectionMgr != null)
		{
			AchievementType type = achievementInfo.GetAchievementType;
			// The achievement type's integer value is used directly as an index into sectionMgr.
			sectionMgr[(int)type].FreshAchievement(achievementInfo);
		}

		if (rsp.userData != null)
		{
			playMgr.Set(rsp.userData, null);
		}

		// Calls OnEnable again to refresh every section label after the player data has been
		// updated.
		OnEnable();
	}
}
