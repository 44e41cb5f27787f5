/*
 * Shows a badge with the current character's unspent skill points and hides it when there are
 * none. The count is read again on enable, after every skill-tree add-point response and whenever
 * the current character changes. Both events are unsubscribed on disable, so a disabled reminder
 * stops reacting.
 */
using com.belnera.smash.proto;
using System;
using UnityEngine;

public class SkillPointReminder : MonoBehaviour
{
	public GameObject reminderObj;

	public UILabel skillPointCount;

	private void OnEnable()
	{
		SkillTreeReqRsp.onSkillTreeAddPointResult += new Action<ErrorCode, int, int>(OnSkillPointCountChanged);
		PlayerDataMgr.Instance.onCurrentCharacterChanged += new Action(OnCurrentCharacterChanged);
		SetSkillPointReminderUI();
	}

	private void OnDisable()
	{
		SkillTreeReqRsp.onSkillTreeAddPointResult -= new Action<ErrorCode, int, int>(OnSkillPointCountChanged);
		PlayerDataMgr.Instance.onCurrentCharacterChanged -= new Action(OnCurrentCharacterChanged);
	}

	private void OnSkillPointCountChanged(ErrorCode code, int characterId, int skillNodeId)
	{
		SetSkillPointReminderUI();
	}

	private void OnCurrentCharacterChanged()
	{
		SetSkillPointReminderUI();
	}

	private void SetSkillPointReminderUI()
	{
		int skillPoint = PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree.SkillPoint;
		NGUITools.SetActive(reminderObj, skillPoint > 0);
		// While the badge is hidden, the label keeps its last count.
		if (skillPoint > 0)
		{
			skillPointCount.text = skillPoint.ToString();
		}
	}
}
