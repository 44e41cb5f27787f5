using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The fight screen's tutorial overlay: the hint dialog, arrows, highlights, the lesson progress
/// and the "great" label, and the block/dodge touch areas that a lesson reveals. Only fight
/// screens built for the tutorial carry it, so Instance is null in other fights.
/// </summary>
public class TutroialTest : MonoBehaviour
{
	static TutroialTest s_instance;

	public DialogTutorial dialog;
	public GameObject tutorialArrow;
	public GameObject deflectArrow;
	public GameObject attackArrow;

	public GameObject blockButton;
	public GameObject leftDodgeButton;
	public GameObject rightDodgeButton;
	public GameObject blockHighlight;
	public GameObject leftDodgeHighlight;
	public GameObject rightDodgeHighlight;

	public GameObject progressRoot;
	public UILabel progressLabel;
	public UILabel greatLabel;

	Action m_greatCallBack;

	public static TutroialTest Instance
	{
		get
		{
			return s_instance;
		}
	}

	void Awake()
	{
		s_instance = this;
	}

	void OnDestroy()
	{
		if(s_instance == this)
		{
			s_instance = null;
		}
	}

	#region dialog

	/// <summary>
	/// Shows the hint dialog with texts as given (already localized).
	/// </summary>
	public void ShowPromptInformation(TutorialDialogType type, string messageFirst, string messageTitle, string message, bool playGreat, Action callBack,
	                                  bool showArrow, float arrowAngle, GameObject relativeObj, UIAnchor.Side side, float arrow_x, float arrow_y, bool arrow_relative, bool showTitle)
	{
		NGUITools.SetActive(dialog.gameObject, true);
		dialog.SetInfo(type, messageFirst, messageTitle, message, playGreat, callBack, showArrow, arrowAngle, relativeObj, side, arrow_x, arrow_y, arrow_relative, showTitle);
	}

	public void HidDialog()
	{
		NGUITools.SetActive(dialog.gameObject, false);
	}

	/// <summary>
	/// Shows the hint dialog of a script lesson; title and message are localization keys.
	/// </summary>
	public void ShowHint(TutorialDialogType type, string messageTitle, string message, bool playGreat, Action callBack,
	                     bool showArrow, float arrowAngle, GameObject relativeObj, UIAnchor.Side side, float arrow_x, float arrow_y, bool arrow_relative)
	{
		ShowPromptInformation(type, string.Empty, Localize(messageTitle), Localize(message), playGreat, callBack,
		                      showArrow, arrowAngle, relativeObj, side, arrow_x, arrow_y, arrow_relative, false);
	}

	public void HideHint(TutorialDialogType type)
	{
		HidDialog();

		if(type == TutorialDialogType.DeflectDialog)
		{
			HideDeflectArrow();
		}
	}

	public void HideDeflectArrow()
	{
		NGUITools.SetActive(deflectArrow, false);
	}

	public void ShowAttackArrow(bool show)
	{
		NGUITools.SetActive(attackArrow, show);
	}

	#endregion

	#region progress and praise

	public void ShowProgress(string title, int curNumber, int totalNumber)
	{
		NGUITools.SetActive(progressRoot, true);
		progressLabel.text = Localize(title) + " " + curNumber + "/" + totalNumber;
	}

	public void HideProgress()
	{
		NGUITools.SetActive(progressRoot, false);
	}

	/// <summary>
	/// Shows the localized text for time seconds of game time, then calls callBack.
	/// </summary>
	public void ShowLabelGreate(string text, float time, Action callBack)
	{
		CancelInvoke("HideLabelGreate");

		greatLabel.text = Localize(text);
		NGUITools.SetActive(greatLabel.gameObject, true);
		m_greatCallBack = callBack;

		Invoke("HideLabelGreate", time);
	}

	void HideLabelGreate()
	{
		NGUITools.SetActive(greatLabel.gameObject, false);

		Action callBack = m_greatCallBack;
		m_greatCallBack = null;
		if(callBack != null)
		{
			callBack();
		}
	}

	#endregion

	#region controls

	public void PauseGame(bool pause)
	{
		if(pause)
		{
			FightMgr.Instance.PauseFight(FightMgr.PauseType.TutorialGamePause);
		}
		else
		{
			FightMgr.Instance.ContinueFight();
		}
	}

	public void ShowFuryBar(bool isPlayer, bool active)
	{
		EndFightEffect.instance.ShowFuryBar(isPlayer, active);
	}

	/// <summary>
	/// Keeps a controller's Y button (the special attack) out of use, or gives it back.
	/// </summary>
	public void SetYButton(bool disallowed)
	{
		if(disallowed)
		{
			ControllerMgr.SetKeyClose(new List<int>{AbstractController.BUTTON_Y});
		}
		else
		{
			ControllerMgr.RemoveDisallowedButton(AbstractController.BUTTON_Y);
		}
	}

	public void ShowBlockButton(bool active)
	{
		NGUITools.SetActive(blockButton, active);
	}

	public void ShowDodgeButton(bool active)
	{
		NGUITools.SetActive(leftDodgeButton, active);
		NGUITools.SetActive(rightDodgeButton, active);
	}

	public void HighlightBlockButton(bool active)
	{
		NGUITools.SetActive(blockHighlight, active);
	}

	public void HighlightDodgeButton(AnimationController.DefendDirection dir, bool active)
	{
		if(dir == AnimationController.DefendDirection.Left)
		{
			NGUITools.SetActive(leftDodgeHighlight, active);
		}
		else if(dir == AnimationController.DefendDirection.Right)
		{
			NGUITools.SetActive(rightDodgeHighlight, active);
		}
		else
		{
			CLog.LogWarning("TutroialTest.HighlightDodgeButton: no dodge button for direction " + dir);
		}
	}

	/// <summary>
	/// As the fight exits: the lessons' hints, highlights and progress go, and the controls they hid show.
	/// </summary>
	public void ClearLessons()
	{
		HidDialog();
		HideDeflectArrow();
		HideProgress();
		HighlightBlockButton(false);
		HighlightDodgeButton(AnimationController.DefendDirection.Left, false);
		HighlightDodgeButton(AnimationController.DefendDirection.Right, false);
		ShowBlockButton(true);
		ShowDodgeButton(true);
	}

	#endregion

	static string Localize(string key)
	{
		if(string.IsNullOrEmpty(key))
		{
			return string.Empty;
		}
		return Localization.Localize(key);
	}
}
