/*
 * Builds the dodge lesson as API steps numbered from 1 in call order; CheckDodgeCount, CheckDodge
 * and Goto jump to these numbers. It shows the dodge button and then runs three rounds. Each round
 * waits for an attack and keeps the move, derives the dodge direction into ARG_DODGE_DIR, checks
 * the dodge count, highlights the button for that direction with a hint, and finally checks the
 * dodge. Success raises progress and moves to the next round; failure clears the highlight and
 * hint and loops to the same round's wait. It ends by hiding progress and setting the Fight_Dodge
 * mark, with no closing message.
 */
using System.Collections.Generic;

public class TutorialDodge : ScriptFile
{
    public override Script Create()
    {
        API.BeginScript(1);

        #region 开始前检查

        // 如果对手已经在攻击中或者自己正在被击中，那么等对手完成了这招再继续
        API.CheckFighterState(true, GetBeHitStates(), false);

        API.IntroduceDialog(
            DialogTutorialIntroduce.TutorialDialogType.Trainer,
            string.Empty,
            new string[] { "Tutorial_DodgeMessage" },
            0, -0.6f
            );

        #endregion

        API.ShowDodgeButton(true);

        API.ShowProgress("Tutorial_Dodge", 0, 3);

        #region 1

        // 怪进入攻击准备状态
        API.WaitOpponentAttackingBegin(0, ScriptConst.ARG_ATTACK_MOVE);

        // 检查方向是否正确
        API.AnalyzeDodgeDir(ScriptConst.ARG_ATTACK_MOVE, ScriptConst.ARG_DODGE_DIR);

        // Step 7: continues to step 8, the highlight, or goes back to step 5 to wait for another
        // attack.
        API.CheckDodgeCount(1, ComparatorType.GreaterThanOrEqual, 8, 5);
        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, true);
        API.ShowHint(TutorialDialogType.DodgeDialog, "Tutorial_MessageTitle2", string.Empty, ScriptConst.ARG_DODGE_DIR);
        // Step 10: goes to step 11 on success or step 16, the failure path below.
        API.CheckDodge(11, 16);
        API.ShowProgress("Tutorial_Dodge", 1, 3);
        API.ShowGreate("Tutorial_Good");
        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, false);
        API.HideHint(TutorialDialogType.DodgeDialog);
        // Round two starts at step 19, skipping the failure path.
        API.Goto(19);

        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, false);
        API.HideHint(TutorialDialogType.DodgeDialog);
        // Step 18 loops back to step 5 after the highlight for the stored direction has been
        // cleared.
        API.Goto(5);
        #endregion

        #region 2

        // 等对手进入攻击准备状态
        API.WaitOpponentAttackingBegin(0, ScriptConst.ARG_ATTACK_MOVE);

        // 检查方向是否正确
        API.AnalyzeDodgeDir(ScriptConst.ARG_ATTACK_MOVE, ScriptConst.ARG_DODGE_DIR);

        // Round two occupies steps 19 to 32: the count check goes to step 22 or 19, the dodge
        // check to step 25 or 30.
        API.CheckDodgeCount(1, ComparatorType.GreaterThanOrEqual, 22, 19);
        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, true);
        API.ShowHint(TutorialDialogType.DodgeDialog, "Tutorial_MessageTitle2", string.Empty, ScriptConst.ARG_DODGE_DIR);
        API.CheckDodge(25, 30);
        API.ShowProgress("Tutorial_Dodge", 2, 3);
        API.ShowGreate("Tutorial_Greate");
        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, false);
        API.HideHint(TutorialDialogType.DodgeDialog);
        API.Goto(33);

        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, false);
        API.HideHint(TutorialDialogType.DodgeDialog);
        API.Goto(19);

        #endregion

        #region 3

        // 等对手进入攻击准备状态
        API.WaitOpponentAttackingBegin(0, ScriptConst.ARG_ATTACK_MOVE);

        // 检查方向是否正确
        API.AnalyzeDodgeDir(ScriptConst.ARG_ATTACK_MOVE, ScriptConst.ARG_DODGE_DIR);

        // Round three: the count check goes to step 36 or back to step 33; the dodge check goes to
        // step 39 or 44.
        API.CheckDodgeCount(1, ComparatorType.GreaterThanOrEqual, 36, 33);
        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, true);

        API.ShowHint(TutorialDialogType.DodgeDialog, "Tutorial_MessageTitle2", string.Empty, ScriptConst.ARG_DODGE_DIR);
        API.CheckDodge(39, 44);
        API.ShowProgress("Tutorial_Dodge", 3, 3);
        API.ShowGreate("Tutorial_Greate");
        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, false);
        API.HideHint(TutorialDialogType.DodgeDialog);
        // Step 47 is the WaitTime that opens the closing steps.
        API.Goto(47);

        API.HighlightDodgeButton(ScriptConst.ARG_DODGE_DIR, false);
        API.HideHint(TutorialDialogType.DodgeDialog);
        API.Goto(33);

        #endregion

        #region 对话

        API.WaitTime(1);
        API.HideProgress();

        #endregion

        // Once this mark is over, OnOpponentTellingBegin skips dodge and moves on to deflect.
        API.SetMark(ScriptMark.Fight_Dodge, true, false);

        return API.EndScript();
    }

    /// <summary>
    /// Same three be-hit states as the other lessons, used by the opening fighter-state check.
    /// </summary>
    private List<AnimationController.State> GetBeHitStates()
    {
        List<AnimationController.State> BeHitStates = new List<AnimationController.State>
        {
            AnimationController.State.BeingHit,
            AnimationController.State.BlockBeingHit,
            AnimationController.State.StunBeingHit
        };
        return BeHitStates;
    }
}
