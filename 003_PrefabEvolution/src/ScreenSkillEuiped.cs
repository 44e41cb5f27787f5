/*
 * Shows a researcher dialog when a combo, special or gene skill is equipped during the tutorial,
 * and can spawn an unlock effect over a UI element. While enabled it listens to
 * FightTutorialEventHandler.onSkillEquipedChanged. Each event maps the research type to a
 * ScriptMark, skips marks that ScreenTutorial.CheckContinue accepts or that stay None, shows the
 * matching message, and records the mark through ScriptMarkMgr.SetOver. Awake stores the latest
 * instance in a static field for other code to reach.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class ScreenSkillEuiped : MonoBehaviour
{
    private const string GENE_EQUIPED_MESSAGE = "Tutorial_GeneEquipedMessage";
    private const string COMBO_EQUIPED_MESSAGE = "Tutorial_ComboEquipedMessage";
    private const string SPECIAL_EQUIPED_MESSAGE = "Tutorial_SpecialEquipedMessage";
    public GameObject skillUnlcoekdEffect;
    public GameObject ixon;

    private static ScreenSkillEuiped m_instance;
    public static ScreenSkillEuiped Instance
    {
        get
        {
            return m_instance;
        }
    }

    public void Awake()
    {
        m_instance = this;
    }
    void OnEnable()
    {
        FightTutorialEventHandler.onSkillEquipedChanged += OnSkillEquipedChanged;
    }

    void OnDisable()
    {
        FightTutorialEventHandler.onSkillEquipedChanged -= OnSkillEquipedChanged;
    }

    private void OnSkillEquipedChanged(ResearchType type)
    {
        ScriptMark mark = ScriptMark.None;
        switch (type)
        {
            case ResearchType.COMBOS:
                mark = ScriptMark.SkillComboEquiped;
                break;
            case ResearchType.SPECIALS:
                mark = ScriptMark.SkillSpecialEquiped;
                break;
            case ResearchType.GENES:
                mark = ScriptMark.SkillGeneEquiped;
                break;
        }
        // CheckContinue is called before the None test, so it also receives None; research types
        // with no mapping stop here without a dialog or SetOver.
        if (ScreenTutorial.CheckContinue(mark) || mark == ScriptMark.None)
        {
            return;
        }
        switch (mark)
        {
            case ScriptMark.SkillSpecialEquiped:
                ShowMessageDialog(SPECIAL_EQUIPED_MESSAGE);
                break;
            case ScriptMark.SkillComboEquiped:
                ShowMessageDialog(COMBO_EQUIPED_MESSAGE);
                break;
            case ScriptMark.SkillGeneEquiped:
                ShowMessageDialog(GENE_EQUIPED_MESSAGE);
                break;
        }
        // The mark is recorded right after the dialog is handed to MessageBox, without waiting for
        // it to close.
        ScriptMarkMgr.SetOver(mark, true, true);
    }

    private static void ShowMessageDialog(string messagesPrefix)
    {
        //获取当前段位的文本数
        List<string> textList = TutorialOpponentDivision.GetMessageList(messagesPrefix);
        int length = textList.Count;

        // When no lines are found, the localized prefix becomes the single line.
        if (length == 0)
        {
            textList.Add(Localization.Localize(messagesPrefix));
        }

        //初始化 dialog 的位置
        List<DialogTutorialIntroduce.TutorialDialogMessage> dialogList = new List<DialogTutorialIntroduce.TutorialDialogMessage>();
        DialogTutorialIntroduce.TutorialDialogElementPosition dialogPos = DialogTutorialIntroduce.GetElementPosition(DialogTutorialIntroduce.TutorialElementType.DialogMain, null, UIAnchor.Side.Top, 0, -0.6f, true);

        //把 dialog 和 watch  的位置 添加到dialog shuxing元素当中
        List<DialogTutorialIntroduce.TutorialDialogElementPosition> positions = new List<DialogTutorialIntroduce.TutorialDialogElementPosition>();
        positions.Add(dialogPos);

        DialogTutorialIntroduce.TutorialDialogMessage message = DialogTutorialIntroduce.GetMessage(DialogTutorialIntroduce.TutorialDialogType.Researcher, textList, true, true, false, null);
        message.positions = positions;

        dialogList.Add(message);
        // No completion action is supplied, so nothing of this class runs when the dialog closes.
        MessageBox.TutorialIntroduce(dialogList, null, true);
    }

    public void Test()
    {
        ShowUnlockedEffect(ixon);
    }

    /// <summary>
    /// Clones the skillUnlcoekdEffect prefab as a sibling of relativeObj at the same local position
    /// with unit scale, activates it and plays the unlock sound; nothing here destroys the clone.
    /// </summary>
    public void ShowUnlockedEffect(GameObject relativeObj)
    {
        GameObject effectObj = Instantiate(skillUnlcoekdEffect) as GameObject;
        Transform trans = effectObj.transform;
        trans.parent = relativeObj.transform.parent;
        trans.localPosition = relativeObj.transform.localPosition;
        trans.localScale = Vector3.one;

        effectObj.SetActive(true);

        // play sound
        SoundMgr.PlayUnlockSound();
    }

}
