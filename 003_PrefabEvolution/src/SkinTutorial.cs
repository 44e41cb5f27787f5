/*
 * Static helpers that run the per-division skin tutorial on the opponent screen and map class
 * divisions to their script marks. ShowLabTutorial does nothing, not even the callback, when
 * TutorialOpponentDivision.CheckBeatBossEventFlagClassDivision fails for the division one below
 * scene.relatedClassDivision. It skips straight to the callback when the division has no skin mark
 * or ScreenTutorial.CheckContinue accepts it. Otherwise it shows the lab dialog, forces the lab
 * switch to the character view and marks the tutorial over at once. The remaining methods map
 * class division numbers 1 to 4 to purchase or skin marks and close marks in groups.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SkinTutorial : MonoBehaviour {

	const string SHOW_LAB_TUTOAIL_MESSAGE_KEY = "Tutorial_LabButtonMessage";

    
	/// <summary>
	/// Static, so every caller shares the progress. Setting it through the property also runs
	/// CheckForComplete, but ShowLabTutorial and FirstSceneViewCallBack write the field directly
	/// and bypass that.
	/// </summary>
	private static int m_skinTutorialProgress = 0;
	public static  int SkinTutorialProgress
	{
		get
		{
			return m_skinTutorialProgress;
		}
		set
		{
			m_skinTutorialProgress = value;
            CheckForComplete();
		}
	}
	/// <summary>
	/// Stored by ShowLabTutorial and run by CallBack, either at once on the skip path or through
	/// MessageBox when the dialog sequence ends.
	/// </summary>
	static Action m_callBack;

    //新轮次皮肤教学
    public static void ShowLabTutorial(SceneItem scene, Action callBack)
    {
        m_callBack = callBack;
        ScriptMark newSkinMark = GetMark(scene);

        //如果对手轮次未开始或者未结束， 则跳出
        if (!TutorialOpponentDivision.CheckBeatBossEventFlagClassDivision(scene.relatedClassDivision - 1))
            return;

        //如果自身教学已经跳过 或者 已经看过则跳出
        if (newSkinMark == ScriptMark.None || ScreenTutorial.CheckContinue(newSkinMark))
        {
            // Skip path: the callback runs at once here, unlike the boss check above, which
            // returns without calling it.
            CallBack();
            return ;
        }

        //开始episode皮肤教学（new）
        m_skinTutorialProgress = 1;
        // Only the Beta skin mark selects the forced last entry with FirstSceneViewCallBack; every
        // other division gets the plain last entry.
        bool force = newSkinMark == ScriptMark.BetaSkin;
        // The key is the base key followed by the division enum's name. For example,
        // SceneDivision.Gamma gives Tutorial_LabButtonMessageGamma.
        ShowMessageDialog(SHOW_LAB_TUTOAIL_MESSAGE_KEY + scene.division, force);

        //设置教学数据
		var sl = ScreenOpponentMgr.Instance.screenLabSwitch;

		// The lab switch goes to the character view with force set. After this, OverTutorialMark
		// closes the skin mark right away, before the player has read the dialog.
		sl.screen = UIObjects.UIScreen.ViewCharacter;
		sl.force = true;

        //修改教学标记
        OverTutorialMark(newSkinMark);
    }

    /// <summary>
    /// Maps a division to its skin mark. Any division without a case gives None, which
    /// ShowLabTutorial treats as the skip path.
    /// </summary>
    static ScriptMark GetMark(SceneItem scene)
    {
        ScriptMark mark = ScriptMark.None;

        switch (scene.division)
        {
            case SceneDivision.Beta:
                mark = ScriptMark.BetaSkin;
                break;

            case SceneDivision.Gamma:
                mark = ScriptMark.GammaSkin;
                break;

            case SceneDivision.Delta:
                mark = ScriptMark.DeltaSkin;
                break;

            case SceneDivision.Champions:
                mark = ScriptMark.ChampionsSkin;
                break;

            default:
                break;
        }

        return mark;
    }

    /// <summary>
    /// Splits the messages into an opening entry and a single last entry, as the other tutorials
    /// here do. force decides whether the last entry runs FirstSceneViewCallBack or uses the other
    /// option set with no callback.
    /// </summary>
    static void ShowMessageDialog(string messagesPrefix, bool force)
	{
		List<string> messages = TutorialOpponentDivision.GetMessageList(messagesPrefix);

		int length = messages.Count;

		if (messages.Count == 0)
		{
			messages.Add(Localization.Localize(messagesPrefix));
			length = messages.Count;
		}

		List<string> lastMessage = new List<string>();
		if (messages.Count >= 1)
		{
			lastMessage.Add(messages[length - 1]);
			messages.RemoveAt(length - 1);
		}

		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogIntroduceMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		
		
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogMainPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0f, -0.6f, true, 0f);
		
		DialogTutorialIntroduce.TutorialDialogElementPosition arrowPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, ScreenOpponentMgr.Instance.toLabBackground.gameObject, UIAnchor.Side.Top, 0f, -2.5f, true, 90f);
		
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> firstMessagePositions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		firstMessagePositions.Add(dialogMainPosition);
		firstMessagePositions.Add(arrowPosition);

		if (messages.Count != 0)
		{
			DialogTutorialIntroduce.TutorialDialogMessage firstDialogMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, messages, false, true, false, null);
			firstDialogMessage.positions = firstMessagePositions;
			dialogIntroduceMessages.Add(firstDialogMessage);
		}
		
		DialogTutorialIntroduce.TutorialDialogMessage dialogIntroduceMessage;

		if (force)
		{
			dialogIntroduceMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, lastMessage, false, false, true, FirstSceneViewCallBack);
		}
		else
		{
			dialogIntroduceMessage = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, lastMessage, true, true, true, null);
		}
		dialogIntroduceMessage.positions = firstMessagePositions;
		dialogIntroduceMessages.Add(dialogIntroduceMessage);

		MessageBox.TutorialIntroduce(dialogIntroduceMessages, CallBack, true);
    }

	/// <summary>
	/// Highlights the lab background with only B allowed and closes every queued script mark. It
	/// then raises progress by one and empties the queue, so a second run closes nothing more.
	/// </summary>
	static void FirstSceneViewCallBack()
	{
		UIGreyOut.Show(ScreenOpponentMgr.Instance.toLabBackground.gameObject, 0.3f, -0.5f, new Vector3(4300, 2500, 1), true, UIObjects.UIScreen.Root);
		
		ControllerMgr.SetKeyFilter(new List<int>{(int)KeyName.B});
		
		foreach (ScriptMark mark in tutorialScriptMarkList)
		{
			ScriptMarkMgr.SetOver(mark, true, true);
		}
		
		++m_skinTutorialProgress;
		
		tutorialScriptMarkList.Clear();
	}

	static void CallBack() {
		if (m_callBack != null) {
			m_callBack();
		}
	}

	/// <summary>
	/// Static queue of marks that FirstSceneViewCallBack closes and then clears.
	/// </summary>
	static List<ScriptMark> tutorialScriptMarkList = new List<ScriptMark>();

	public static void CheckForComplete()
	{
		if (m_skinTutorialProgress != 4)
			return;
	}
	
	/// <summary>
	/// Maps class divisions 1 to 4 to purchase marks; any other number, including 0, gives None.
	/// </summary>
	public static ScriptMark GetAniformPurchaseMarkByClassDivision(int classDivision)
	{
		ScriptMark result = ScriptMark.None;
		
		switch (classDivision)
		{
			case 1:
				result = ScriptMark.AniformPurchaseBetaTutorial;
				break;
			case 2:
				result = ScriptMark.AniformPurchaseGammaTutorial;
				break;
			case 3:
				result = ScriptMark.AniformPurchaseDeltaTutorial;
				break;
			case 4:
				result = ScriptMark.AniformPurchaseChampionsTutorial;
				break;
			default:
				break;
		}
		
		return result;
	}
	
	/// <summary>
	/// Same range as the purchase lookup, but returns the Aniform skin marks; numbers outside 1 to
	/// 4 give None.
	/// </summary>
	public static ScriptMark GetAniformSkinMarkByClassDivision(int classDivision)
	{
		ScriptMark result = ScriptMark.None;
		
		switch (classDivision)
		{
		case 1:
			result = ScriptMark.AniformBetaSkin;
			break;
		case 2:
			result = ScriptMark.AniformGammaSkin;
			break;
		case 3:
			result = ScriptMark.AniformDeltaSkin;
			break;
		case 4:
			result = ScriptMark.AniformChampionsSkin;
			break;
		default:
			break;
		}
		
		return result;
	}

	/// <summary>
	/// 找到对应级别地皮肤教学
	/// </summary>
	public static bool CheckTutorial(int classDivision)
	{
		// A division with no purchase mark counts as done. For example, classDivision 0 returns
		// true, and classDivision 2 returns whether AniformPurchaseGammaTutorial is over.
		ScriptMark mark = GetAniformPurchaseMarkByClassDivision(classDivision);

		if (mark == ScriptMark.None)
			return true;

		return ScriptMarkMgr.IsOver(mark);
	}

	/// <summary>
	/// Closes the given mark, and for a purchase mark also the matching division skin mark; for
	/// example, AniformPurchaseDeltaTutorial also closes DeltaSkin. Any other mark closes only
	/// itself.
	/// </summary>
	public static void OverTutorialMark(ScriptMark mark)
	{
		List<ScriptMark> marks = new List<ScriptMark>();
		marks.Add(mark);

        switch (mark)
        {
            case ScriptMark.AniformPurchaseBetaTutorial:
                marks.Add(ScriptMark.BetaSkin);
                break;

            case ScriptMark.AniformPurchaseGammaTutorial:
                marks.Add(ScriptMark.GammaSkin);
                break;

            case ScriptMark.AniformPurchaseDeltaTutorial:
                marks.Add(ScriptMark.DeltaSkin);
                break;

            case ScriptMark.AniformPurchaseChampionsTutorial:
                marks.Add(ScriptMark.ChampionsSkin);
                break;

            default:
                break;
        }


        foreach (ScriptMark item in marks)
        {
            ScriptMarkMgr.SetOver(item, true, true);
        }
	}

	/// <summary>
	/// 反解码 跳过 场景值
	/// </summary>
	public static SceneDivision ParseIntToDivision(int parameter)
	{
		// Adds one before the cast, so parameter 0 yields the SceneDivision whose underlying value
		// is 1.
		return (SceneDivision)(parameter + 1);
    }
}
