/*
 * A tutorial step that waits for the player to answer an opponent attack with the defence named by
 * dialogType. The constructor hooks the opponent controller's onAttackingBegin, and each attack
 * start while the command runs schedules ShowDefendMessage after a delay that depends on the type;
 * AttackDialog shows it from Init instead. ShowDefendMessage sets key filters and arrows from the
 * attack kept in m_passby and marks the dialog as shown, which lets Run start checking input. On
 * correct input Run calls DialogBack, which hides the dialog, adjusts the key filter and finishes,
 * and then Run clears dialogType.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CmdDialog : Cmd
{
	public TutorialDialogType dialogType;
	public string messageFirst;
	public string messageTitle;
	public string message;
	public bool showArrow;
	public float arrowAngle;
	public UIAnchor.Side side;
	public float arrow_x;
	public float arrow_y;
	public bool arrow_relative;
	public bool showTitle;
	/// <summary>
	/// Set from the latest attack direction; GetCorrectScreeButton uses it to pick the deflect
	/// keys, defaulting to the right-attack keys.
	/// </summary>
	private bool isLeftAttack;

	/// <summary>
	/// Seconds the block key 0 must stay held, measured with DateTime.Now rather than game time.
	/// </summary>
	const float BLOCK_HOLD_TIME = 0.45f;

	/// <summary>
	/// Run ignores input until this is set, so presses made before the prompt appears don't count.
	/// </summary>
	private bool m_isDialogShown;
	/// <summary>
	/// Payload of the latest attack start, read later by the delayed ShowDefendMessage.
	/// </summary>
	private object m_passby;
	/// <summary>
	/// The first held frame stores the deadline in blockHoldTime; this returns to true after an
	/// early release or after DialogBack.
	/// </summary>
	bool isFirstHold = true;
	DateTime blockHoldTime = DateTime.MinValue;

	/// <summary>
	/// Requires FightStage.Instance and its opponent controller to exist when the command is
	/// created; Dispose removes the same handler.
	/// </summary>
	public CmdDialog()
	{
		AnimationController controller = FightStage.Instance.opponetController;
		controller.onAttackingBegin += OnOpponentAttackingBegin;
	}

	public override void Dispose()
	{
		AnimationController controller = FightStage.Instance.opponetController;
		controller.onAttackingBegin -= OnOpponentAttackingBegin;
	}

	public override void Init()
	{
		// AttackDialog isn't tied to an incoming attack, so its prompt appears as soon as the
		// command starts.
		if (dialogType == TutorialDialogType.AttackDialog)
		{
			ShowDefendMessage();
		}
	}

	public override void Run()
	{
		if (!m_isDialogShown)
		{
			return;
		}

		bool correctPress = false;

		// Any other type, None included, leaves correctPress false.
		switch (dialogType)
		{
			case TutorialDialogType.AttackDialog:
				correctPress = GetScreeButton();
				break;

			case TutorialDialogType.DeflectDialog:
				correctPress = GetCorrectScreeButton();
				break;

			case TutorialDialogType.BlockDialog:
				correctPress = IsHoldTimeUnlock();
				if (correctPress)
				{
					// After a completed hold, every key is filtered out 0.6 s later.
					FightStage.Instance.timerMgr.Add(0.6f, SetKeyFilterExcludeAll);
				}
				break;

			case TutorialDialogType.DodgeDialog:
				correctPress = GetDodgeButton() || FightMgr.Instance.UpdateDefenderInputDodge();
				break;
		}

		if (correctPress)
		{
			DialogBack();
			// Cleared only after DialogBack, which still reads the old type to choose the key
			// filter.
			dialogType = TutorialDialogType.None;
		}
	}

	private void DialogBack()
	{
		TutroialTest.Instance.HidDialog();

		// Dodge in tutorial mode allows only key 0, block rearms the hold tracker, and other cases
		// close the filter only outside tutorial mode.
		if (dialogType == TutorialDialogType.DodgeDialog && TutorialConller.Instance.tutorialing)
		{
			ControllerMgr.SetKeyFilter(new List<int>{0});	// +down
		}
		else if (dialogType == TutorialDialogType.BlockDialog)
		{
			isFirstHold = true;
		}
		else if (!TutorialConller.Instance.tutorialing)
		{
			ControllerMgr.CloseKeyFilter();
		}

		Over();
	}

	private void OnOpponentAttackingBegin(AnimationController controller, object passby, float time, float originalTime)
	{
		if (!IsRun()){
			return;
		}

		// AttackDialog and unlisted types keep the 0.4 s default; deflect shows with no delay.
		float delay = 0.4f;
		switch (dialogType)
		{
			case TutorialDialogType.BlockDialog:
				delay = 0.6f;		// 因为blockHold是0.45,左右会进位一秒,所以设置0.6秒保证第一次格挡的时候就有箭头提示
				break;
			case TutorialDialogType.DodgeDialog:
				delay = 0.6f;
				break;
			case TutorialDialogType.DeflectDialog:
				delay = 0f;
				break;
		}

		m_passby = passby;
		FightStage.Instance.timerMgr.Add(delay, ShowDefendMessage);
	}

	/// <summary>
	/// show current direction arrow and text message accordingly, based on input direction
	/// </summary>
	private void ShowDefendMessage()
	{		
		switch(dialogType)
		{
			case TutorialDialogType.BlockDialog:
				ControllerMgr.SetKeyFilter(new List<int>{0});	// -down
				break;
			case TutorialDialogType.DodgeDialog:
				ShowCurrentPicture(m_passby, "tutorial_arrow_03","tutorial_arrow_02");
				break;
			case TutorialDialogType.DeflectDialog:
				ShowCurrentPicture(m_passby, "tutorial_arrow_03","tutorial_arrow_02");
				showDeflectArrow(m_passby);
				break;
		}

		m_isDialogShown = true;

		// DialogBack is also handed to the prompt as its callback.
		TutroialTest.Instance.ShowPromptInformation (dialogType,messageFirst,messageTitle,message,false, new Action(DialogBack), showArrow,arrowAngle, TutroialTest.Instance.tutorialArrow, side, arrow_x, arrow_y, arrow_relative, showTitle);
	}

	/// <summary>
	/// set current arrow direction based on the direction attack from enemy
	/// </summary>
	private void ShowCurrentPicture (object passby, string rightPictureName, string leftPictureName)
	{
		AttackMove move = passby as AttackMove;
		// A null payload or one of any other type leaves isLeftAttack and the filters unchanged.
		if (move == null) {
			return;
		}

		// For dodge, a left attack allows only keys 3 and 9 with the arrow at x -0.3, and a right
		// attack allows only 1 and 12 at x 0.3.
		if (move.direction == AttackDirection.LEFT)
		{
			isLeftAttack = true;

			if (dialogType == TutorialDialogType.DodgeDialog)
			{
				ControllerMgr.SetKeyFilter(new List<int>{3, 9});
				SetArrow(TutroialTest.Instance.tutorialArrow, -0.3f, -0.2f);
			}
		}
		if (move.direction == AttackDirection.RIGHT)
		{
			isLeftAttack = false;

			if (dialogType == TutorialDialogType.DodgeDialog)
			{
				ControllerMgr.SetKeyFilter(new List<int>{1, 12});
				SetArrow(TutroialTest.Instance.tutorialArrow, 0.3f, -0.2f);
			}
		}
	}

	/// <summary>
	/// The object must carry a UIAnchor; only relativeOffset changes.
	/// </summary>
	private void SetArrow(GameObject obj, float x, float y)
	{
		UIAnchor anchor = obj.GetComponent<UIAnchor> ();
		anchor.relativeOffset.x = x;
		anchor.relativeOffset.y = y;
	}

	/// <summary>
	/// set arrow position & direction for deflect tutorial
	/// </summary>
	private void showDeflectArrow(object passby)
	{
		NGUITools.SetActive (TutroialTest.Instance.deflectArrow, true);

		// A direct cast, so this needs m_passby to be a non-null AttackMove.
		AttackMove move = (AttackMove)passby;
		// Left sets keys 6 and 17 with the sprite at 0°, and right sets 7 and 18 rotated 180°, the
		// same pairs GetCorrectScreeButton accepts.
		if (move.direction == AttackDirection.LEFT)
		{
			ControllerMgr.SetKeyFilter(new List<int>{6, 17});
			TutroialTest.Instance.deflectArrow.transform.FindChild ("Sprite").transform.localEulerAngles = new Vector3(0, 0, 0);
		}
		if (move.direction == AttackDirection.RIGHT)
		{
			ControllerMgr.SetKeyFilter(new List<int>{7, 18});
			TutroialTest.Instance.deflectArrow.transform.FindChild ("Sprite").transform.localEulerAngles = new Vector3(0, 0, 180);
		}

		SetArrow (TutroialTest.Instance.deflectArrow, 0.0f, -0.2f);
	}

	private void SetKeyFilterExcludeAll()
	{
		ControllerMgr.SetKeyFilterExcludeAll();
	}

	private bool GetScreeButton()
	{
		// Any of the eight keys passes, whatever the attack direction.
		if(ControllerMgr.GetButton(5)||ControllerMgr.GetButton(4)
		||ControllerMgr.GetButton(6)||ControllerMgr.GetButton(7)
		||ControllerMgr.GetButton(15)||ControllerMgr.GetButton(16)
		||ControllerMgr.GetButton(17)||ControllerMgr.GetButton(18))
		{
			return true;
		}

		return false;
	}

	private bool GetCorrectScreeButton()
	{
		// Example: a right attack leaves isLeftAttack false, so only 7 or 18 count and pressing 6
		// returns false.
		if(!isLeftAttack){
			if(ControllerMgr.GetButton(7)||ControllerMgr.GetButton(18) ){
				return true;
			}
		}
		if(isLeftAttack){
			if(ControllerMgr.GetButton(6)||ControllerMgr.GetButton(17)){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// for block : check if the block button being hold for defined time
	/// </summary>
	private bool IsHoldTimeUnlock()
	{
		bool result = false;

		// Example: first held at time t, the deadline is t+0.45 s; held frames before it return
		// false and the first one after it returns true. A release before the deadline rearms
		// isFirstHold, so the next press starts a new 0.45 s.
		if (GetBlockButton())
		{
			if (isFirstHold)
			{
				blockHoldTime = DateTime.Now.AddSeconds(BLOCK_HOLD_TIME);
				isFirstHold = false;
			}

			if (DateTime.Now > blockHoldTime)
			{
				result = true;
			}
		}
		else if (DateTime.Now < blockHoldTime)
		{
			isFirstHold = true;
			result = false;
		}

		return result;
	}

	private bool GetBlockButton()
	{
		bool result = false;

		result = ControllerMgr.GetButton(0);

		return result;
	}

	private bool GetDodgeButton()
	{
		// GetButtonDown counts only the frame a key goes down; FightMgr's dodge input check is
		// also accepted.
		if(ControllerMgr.GetButtonDown(1) || ControllerMgr.GetButtonDown(3) || 
		ControllerMgr.GetButtonDown(9) ||ControllerMgr.GetButtonDown(12))
		{
			return true;
		}

		return false;
	}
}
