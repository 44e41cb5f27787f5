/*
 * Decides what to say when the overview screen is enabled after a fight. A lost boss fight, while
 * ShowDefeatBossDialog is true, shows a sponsor dialog picked from loseBossMessages or
 * loseExtremeBossMessages by difficulty, and its callback LoseBossCallBack then goes on to the
 * skill-point reminder. Otherwise the reminder is tried directly. It needs unspent points and a
 * counter of at least skillPointRemindInterval, and either way it ends by switching to
 * OpponentSelection. The last index used for each array and the reminder counter persist in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ScreenOverView : MonoBehaviour
{
	private const string loseBossKey = "LastLoseBossIndexMessage";
	private const string loseExtremeBossKey = "LastLoseExtremeBossIndexMessage";
    private const string unspendSkillPointsMessageKey = "LastUnspendSkillPointsMessages";
    private const string skilPointReminderInterval = "skilPointReminderInterval";
	public string[] loseBossMessages;
	public string[] loseExtremeBossMessages;
    public string[] unspendSkillPointsMessages;
    private Action m_callBack = null;
	
    /// <summary>
    /// Number of counter increments needed before the unspent-skill-point reminder is due;
    /// CheckSkillPointRemind compares it with the PlayerPrefs counter.
    /// </summary>
    public static int skillPointRemindInterval = 3;
	/// <summary>
	/// Set this to false to skip the lost-boss dialog on the next enable; OnEnable sets it back to
	/// true at its end.
	/// </summary>
	public static bool ShowDefeatBossDialog = true;
	void OnEnable()
	{
		OpponentInfo opponentInfo = FightMgr.Instance.OpponentInfo;
		string messagesPrefix = string.Empty;
		int rendomIndex = 0;
		if (opponentInfo.isBoss && 
		    FightMgr.Instance.Context.detail.victory == false
			&& ShowDefeatBossDialog)
		{
			PitFightDifficultyController.Difficulty difficulty = FightDifficulty.GetFightDifficulty(opponentInfo);
			if (difficulty == PitFightDifficultyController.Difficulty.Hard ||
			    difficulty == PitFightDifficultyController.Difficulty.Extreme)
			{
				int extremeLastIndex = GetPlayerPrefab(loseExtremeBossKey);
				if (loseExtremeBossMessages.Length > 1)
				{
					// With more than one message, the draw repeats until it differs from the
					// stored last index. For example, three messages and a last index of 1 give 0
					// or 2. With a single message the index stays 0. A missing key reads as 0, so
					// the first draw avoids index 0.
					do
					{
					    rendomIndex = UnityEngine.Random.Range(0, loseExtremeBossMessages.Length);
					} while (rendomIndex == extremeLastIndex);
				}
				SetPlayerPrefab(loseExtremeBossKey, rendomIndex);
				messagesPrefix = loseExtremeBossMessages[rendomIndex];
			}
			else
			{
				int bossLastIndex = GetPlayerPrefab(loseBossKey);
                //假设最后一次显示的是第一条信息，那么查找条件就是，重新生成的数据作为第一条信息且它需要在整个范围内取值
				if (loseBossMessages.Length > 1)
				{
					do
					{
					    rendomIndex = UnityEngine.Random.Range(0, loseBossMessages.Length);
					} while (bossLastIndex == rendomIndex);
				}
				SetPlayerPrefab(loseBossKey,rendomIndex);
				messagesPrefix = loseBossMessages[rendomIndex];
			}
            // false selects LoseBossCallBack as the dialog's completion action, so the skill-point
            // reminder is tried from there.
            ShowMessage(messagesPrefix,false);
		}
        else
        {
            ShowUnspendSkillPointsMessage();
        }
        ShowDefeatBossDialog = true;
	}

    /// <summary>
    /// 查询失败Boss 显示技能树没有解锁的情况
    /// </summary>
    /// <returns>返回false 说明显示无点技能点消息的条件不满足</returns>
    bool ShowUnspendSkillPointsMessage()
    {
        // When the reminder is not due or there are no messages, control goes straight to the
        // screen switch in UnspendSkillPointRemindCallBack.
        if (!CheckSkillPointRemind() || (unspendSkillPointsMessages == null ||  unspendSkillPointsMessages.Length == 0))
        {
            UnspendSkillPointRemindCallBack();
            return false;
        }
        string messagesPrefix = string.Empty;
        int rendomIndex = 0;
        int unspendSkillPointLastIndex = GetPlayerPrefab(unspendSkillPointsMessageKey);
        if (unspendSkillPointsMessages.Length != 1) //假设数组中只有一条数据，那么是执行不了循环的
        {
            do
            {
                rendomIndex = UnityEngine.Random.Range(0, unspendSkillPointsMessages.Length);
            } while (unspendSkillPointLastIndex == rendomIndex);            
        }
        SetPlayerPrefab(unspendSkillPointsMessageKey, rendomIndex);
        messagesPrefix = unspendSkillPointsMessages[rendomIndex];

        ShowMessage(messagesPrefix, true);
        // Deleting the counter makes it read 0 again, so the reminder needs
        // skillPointRemindInterval more increments before it can repeat.
        DeleSkillPointRemindTime();
        return true;
    }

    public static bool CheckSkillPointRemind()
    {
        // The operators group as (SkillPoint > 0) && ((interval > counter) == false), so the
        // counter must be at least the interval. With an interval of 3, a counter of 2 gives false
        // and a counter of 3 gives true.
        return PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree.SkillPoint > 0 && skillPointRemindInterval > GetPlayerPrefab(skilPointReminderInterval) == false;
    }

    void ShowMessage(string messagesPrefix, bool unspendSkillPointRemind)
    {
        //获取当前段位的文本数
        List<string> textList = TutorialOpponentDivision.GetMessageList(messagesPrefix);
        int length = textList.Count;

        if (unspendSkillPointRemind)
        {
            m_callBack = UnspendSkillPointRemindCallBack;
        }
        else
        {
            m_callBack = LoseBossCallBack;
        }
        
        // Falls back to the raw key as the only line.
        if (length == 0 )
        {
            textList.Add(messagesPrefix);
        }
			
        //初始化 dialog 的位置
        List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
        DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.6f, true);
			
        //把 dialog 和 watch  的位置 添加到dialog shuxing元素当中
        List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        positions.Add(dialogPos);

        DialogTutorialIntroduce.TutorialDialogType dialogTyps = unspendSkillPointRemind ? DialogTutorialIntroduce.TutorialDialogType.SkillPageManager : DialogTutorialIntroduce.TutorialDialogType.sponsor;
        DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(dialogTyps, textList,true, true, false, null);
        message.positions = positions;
			
        dialogList.Add(message);
        MessageBox.TutorialIntroduce(dialogList,null, m_callBack , true);				
    }

    void UnspendSkillPointRemindCallBack()
    {
        // Forces off any tutorial dialog that is still active before leaving for
        // OpponentSelection.
        if (DialogTutorialIntroduce.Instance != null)
        {
            DialogTutorialIntroduce.Instance.ForceInactiveDialog();
        }
        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.OpponentSelection, false);
    }

    public void LoseBossCallBack()
    {
        if (DialogTutorialIntroduce.Instance != null)
        {
            DialogTutorialIntroduce.Instance.ForceInactiveDialog();
        }
        ShowUnspendSkillPointsMessage();
    }
	
	
	private void SetPlayerPrefab(string key, int parameter)
	{
			PlayerPrefs.SetInt(key,parameter);
	}
	
	private static int GetPlayerPrefab(string key)
	{
		// -1 comes back only if PlayerPrefs throws; a missing key yields GetInt's default of 0.
		int ret = -1;
		try
		{
		    ret = PlayerPrefs.GetInt(key);
		}
		catch (UnityException ex)
		{
		    CLog.LogWarning("Get plyerPrefs error : " + ex.ToString());
		}
	    return ret;
	}

    /// <summary>
    /// 查询失败boss后计算查询次数
    /// </summary>
    public static void  SetSkillPointRemindTime()
    {
        // Having no skill points resets the counter; otherwise each call adds one.
        if (PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree.SkillPoint <= 0)
        {
            DeleSkillPointRemindTime();
        }
        else
        {
            AddSkillPointRemindTime();
        }
    }

    private static void DeleSkillPointRemindTime()
    {
        if (PlayerPrefs.HasKey(skilPointReminderInterval))
        {
        PlayerPrefs.DeleteKey(skilPointReminderInterval);
    }
    }

    public static void  AddSkillPointRemindTime()
    {
        try
        {
            // A missing key reads 0 and becomes 1; a failed read returns -1 and becomes 0.
            int times = GetPlayerPrefab(skilPointReminderInterval);
            times += 1;
            PlayerPrefs.SetInt(skilPointReminderInterval,times);           
        }
        catch (UnityException ex)
        {
            CLog.LogWarning("Add skill point remind interval exception : " + ex.ToString());
        }
    }

}
