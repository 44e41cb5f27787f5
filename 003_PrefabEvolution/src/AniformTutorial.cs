using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The lab lesson on buying an Aniform for a new class division: it turns the chamber panel to an
/// empty chamber and points at the button that opens the Aniform selection. The forced lesson (the
/// first division) then greys out everything but that button and lets only A through until the
/// lab is left. It ends when an Aniform is made for the chamber, which moves the skin lesson on to
/// step 3, where AniformSkinTutorial takes over; an Aniform choice left with Back brings it again.
/// </summary>
public class AniformTutorial : MonoBehaviour
{
	const string ANIFORM_PURCHASE_TUTORIAL = "Tutorial_AniformPurchase";

	CharacterInfoPanel m_panel;
	GameObject m_target;
	bool m_force;
	Action m_callBack;
	bool m_finished;
	bool m_started;

	public void Init(CharacterInfoPanel panel, GameObject target, bool force, Action callBack)
	{
		m_panel = panel;
		m_target = target;
		m_force = force;
		m_callBack = callBack;
	}

	void Start()
	{
		m_started = true;
		InitMonsterObject.onCharacterCreatSuccess += Finish;
		TUIScreenMgr.onBeforeScreenChanged += OnBeforeScreenChanged;
		OnEnable();
	}

	void OnEnable()
	{
		if(m_started && !m_finished)
		{
			SelectEmptyChamber();
			ShowMessageDialog(ANIFORM_PURCHASE_TUTORIAL);
		}
	}

	void OnDisable()
	{
		if(m_force)
		{
			UIGreyOut.Hide();
			ControllerMgr.CloseKeyFilter();
		}
	}

	void OnDestroy()
	{
		InitMonsterObject.onCharacterCreatSuccess -= Finish;
		TUIScreenMgr.onBeforeScreenChanged -= OnBeforeScreenChanged;
	}

	// The Aniform choice's opening moved the skin lesson on; left with Back, the lab shows this lesson again.
	void OnBeforeScreenChanged(UIObjects.UIScreen from, UIObjects.UIScreen to)
	{
		if(from == UIObjects.UIScreen.CharacterSelection && to == UIObjects.UIScreen.ViewCharacter)
		{
			SkinTutorial.SkinTutorialProgress = 2;
		}
	}

	void SelectEmptyChamber()
	{
		if(m_panel == null)
		{
			return;
		}

		// slot values: -1 locked, 0 empty, otherwise the character there
		int[] slots = PlayerDataMgr.Instance.slots;
		if(slots[m_panel.SelectedCharactedIndex] == 0)
		{
			return;
		}

		for(int i = 0; i < slots.Length; i++)
		{
			if(slots[i] == 0)
			{
				m_panel.SelectedCharactedIndex = i;
				return;
			}
		}
	}

	void ShowMessageDialog(string messagesPrefix)
	{
		List<string> messages = TutorialOpponentDivision.GetMessageList(messagesPrefix);

		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0f, -0.6f, true, 0f);
		DialogTutorialIntroduce.TutorialDialogElementPosition arrowPosition = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, m_target, UIAnchor.Side.Top, 0f, -2.5f, true, 90f);

		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPosition);
		positions.Add(arrowPosition);

		DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.sponsor, messages, !m_force, true, true, null);
		message.positions = positions;

		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogMessages = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		dialogMessages.Add(message);

		MessageBox.TutorialIntroduce(dialogMessages, OnMessageFinished, true);
	}

	void OnMessageFinished()
	{
		if(!m_force)
		{
			Finish();
			return;
		}

		UIGreyOut.Show(m_target, 0.3f, -0.5f, new Vector3(4300, 2500, 1), true, UIObjects.UIScreen.Root);
		ControllerMgr.SetKeyFilter(new List<int>{AbstractController.BUTTON_A});
	}

	void Finish()
	{
		if(m_finished)
		{
			return;
		}
		m_finished = true;
		OnDestroy();

		SkinTutorial.SkinTutorialProgress = 3;

		if(m_callBack != null)
		{
			m_callBack();
		}
	}
}
