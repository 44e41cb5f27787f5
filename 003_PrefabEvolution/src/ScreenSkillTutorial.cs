/*
 * Guides the player through upgrading one skill node, with the node chosen by the ScriptMark given
 * to Init, which must run before Start. Start subscribes to the node set's request event, then
 * either shows the message right away or, when CharacterInfoPanel is active, waits for the
 * SkillTrees transition to finish moving in. The message greys out the area around the upgrade
 * button, limits input to key 0 and selects node 0, 1 or 2. The next node request closes the
 * dialog, lifts the filter and grey-out, and raises the Init callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ScreenSkillTutorial : MonoBehaviour
{
    private const string GENE_UPGRADE_MESSAGE = "Tutorial_GeneUpgradeMessage";
    private const string COMBO_UPGRADE_MESSAGE = "Tutorial_ComboUpgradeMessage";
    private const string SPECIAL_UPGRADE_MESSAGE = "Tutorial_SpecialUpgradeMessage";

    private ScriptMark m_mark;
    private GameObject m_buttonUpgrade;
    private Action m_callBack;
    private UISkillNodeSet m_skiilNodeSet;
    private GameObject m_controlLabel;
    private bool m_started;
    private bool m_waitTransition;

    public void Init(ScriptMark mark, GameObject buttonUprade, UISkillNodeSet skillNodeSet, GameObject controlLabel, Action callBack)
    {
        m_buttonUpgrade = buttonUprade;
        m_callBack = callBack;
        m_mark = mark;
        m_skiilNodeSet = skillNodeSet;
        m_controlLabel = controlLabel;
    }

    void Start()
    {
        // Without a node set nothing is subscribed and m_started stays false, so OnEnable and
        // OnDisable do nothing either.
        if (m_skiilNodeSet == null)
        {
            return;
        }
        m_started = true;
        m_skiilNodeSet.onSkillNodeRequest += OnSkillNodeRequest;
        CharacterInfoPanel instance = CharacterInfoPanel.Instance;
        // With the character info panel active, the message waits for OnMoveInFinish of the
        // SkillTrees transition instead of showing now.
        if( instance != null && instance.gameObject.activeSelf ) {
            m_waitTransition = true;
            AddListenersForScreenTransition(UIObjects.UIScreen.SkillTrees);
            return;
        }
        ShowMessage();
    }

    private void ShowMessageDialog( string messagesPrefix )
    {
		List<string> textList = TutorialOpponentDivision.GetMessageList(messagesPrefix);
        int length = textList.Count;
	    if(length == 0) {
	        textList.Add(Localization.Localize(messagesPrefix));
	        length = textList.Count;
	    }

	    if( m_controlLabel != null ) { m_controlLabel.SetActive(false); }
	    List<string> endTextList = new List<string>();
        // The last line is split off into its own final step. For example, three lines give a
        // first step of two lines and a final step of one. A single line gives only the final
        // step, because textList is then empty and gets skipped.
        if( textList.Count >= 1 ) {
            endTextList.Add( textList[length -1]);
            textList.RemoveAt( length - 1 );
        }
		List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
		DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.35f, true);

		//初始化 focus 的位置
		DialogTutorialIntroduce.TutorialDialogElementPosition arrowPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.Arrow, m_buttonUpgrade, UIAnchor.Side.Top, 0, -1.5f, true, 90);
		
		//把 dialog 和 watch  的位置 添加到dialog shuxing元素当中
		List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
		positions.Add(dialogPos);
		positions.Add(arrowPos);


	    OnBlackBG();

        if (textList.Count != 0)
        {
            DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Researcher, textList, true, true, false, null);
            message.positions = positions;
            dialogList.Add(message);
        }

        // The final step uses different flags and ShowLastMessage as its action. Both steps share
        // the same positions list object.
        DialogTutorialIntroduce.TutorialDialogMessage message1 = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Researcher, endTextList, false, false, true, ShowLastMessage);
        message1.positions = positions;
        dialogList.Add(message1);
		MessageBox.TutorialIntroduce(dialogList, null, true);
	}

    /// <summary>
    /// 黑幕遮罩之前的设置
    /// </summary>
    private void OnBlackBG()
    {
		float x = 0.0f;
		float width = 4000.0f;
        UIGreyOut.Show(m_buttonUpgrade, x, -5.0f, new Vector3(width, 3000, 1), true, UIObjects.UIScreen.Root);
        ControllerMgr.SetKeyFilter(new List<int> { 0 });
    }
    /// <summary>
    /// 黑幕遮罩之后的设置
    /// </summary>
    private void ShowLastMessage()
    {
       
        // Shows the grey-out around the upgrade button again at a different size and offset, and
        // restores the control label that ShowMessageDialog hid.
        UIGreyOut.Show(m_buttonUpgrade, 0.0f, 0.0f, new Vector3(4500, 2000, 1), true, UIObjects.UIScreen.Root);
        if (m_controlLabel != null) { m_controlLabel.SetActive(true); }
    }

    /// <summary>
    /// Any request from the node set ends the tutorial, whatever the node or result: the callback
    /// runs first, then the key filter, any open dialog and the grey-out are cleared.
    /// </summary>
    private void OnSkillNodeRequest(SkillNode skillNode, bool result)
    {
        CallBack();
        ControllerMgr.CloseKeyFilter();
        if (DialogTutorialIntroduce.Instance != null) { DialogTutorialIntroduce.Instance.ForceInactiveDialog(); }
        UIGreyOut.Hide();
    }
    void OnEnable()
    {
        if (!m_started)
        {
            return;
        }
        // OnEnable runs before Start on the first enable, so m_started prevents a double
        // subscription there; later enables restore what OnDisable removed.
        m_skiilNodeSet.onSkillNodeRequest += OnSkillNodeRequest;
        if (m_waitTransition)
        {
            AddListenersForScreenTransition(UIObjects.UIScreen.SkillTrees);
        }
    }
    void OnDisable()
    {
        if (m_skiilNodeSet == null)
        {
            return;
        }
        m_skiilNodeSet.onSkillNodeRequest -= OnSkillNodeRequest;
        RemoveListenersForScreenTransition(UIObjects.UIScreen.SkillTrees);
    }

    void CallBack()
    {
        if (m_callBack != null)
        {
            m_callBack();
        }
    }

    private void AddListenersForScreenTransition(UIObjects.UIScreen screen)
    {
        // Returns quietly when the lab navigation bar is missing, in which case a waiting message
        // is never shown.
        NavigationBar instance = TUIScreenMgr.Instance.GetNavigationBarComponent(UIObjects.UIScreen.LabNavigationBar);
        if (instance == null)
        {
            return;
        }
        NewSwitchScreen transition = instance.GetScreenTransition(screen);
        transition.OnMoveInFinish += OnMoveInFinish;
        transition.OnMoveOutStart += OnMoveOutStart;
    }

    private void RemoveListenersForScreenTransition(UIObjects.UIScreen screen)
    {
        NavigationBar instance = TUIScreenMgr.Instance.GetNavigationBarComponent(UIObjects.UIScreen.LabNavigationBar);
        if (instance == null)
        {
            return;
        }
        NewSwitchScreen transition = instance.GetScreenTransition(screen);
        transition.OnMoveInFinish -= OnMoveInFinish;
        transition.OnMoveOutStart -= OnMoveOutStart;
    }
    private void OnMoveInFinish()
    {
        Invoke("ShowMessage", 0.1f);
    }
    
    private void ShowMessage()
    {
        // The marks map to uiNodes indices 0, 1 and 2; any other mark skips the dialog and raises
        // the callback at once.
        switch (m_mark)
        {
            case ScriptMark.SkillGeneUpgrade:
                ShowMessageDialog(GENE_UPGRADE_MESSAGE);
                m_skiilNodeSet.uiNodes[0].SelectedThis();
                break;
            case ScriptMark.SkillComboUpgrade:
                ShowMessageDialog(COMBO_UPGRADE_MESSAGE);
                m_skiilNodeSet.uiNodes[1].SelectedThis();
                break;
            case ScriptMark.SkillSpecialUpgrade:
                ShowMessageDialog(SPECIAL_UPGRADE_MESSAGE);
                m_skiilNodeSet.uiNodes[2].SelectedThis();
                break;
            default:
                CallBack();
                break;
        }
    }
    
    void OnMoveOutStart()
    {

    }
}
