/*
 * Builds the block lesson as a list of API steps. Jump targets count the API calls from 1 in call
 * order, so step 1 is CheckFighterState and step 5 is the first WaitOpponentAttackingBegin. Each
 * of three rounds waits for an attack, highlights the block button and shows a hint. A good block
 * raises progress and moves to the next round; a failed one hides the hint and waits for another
 * attack in the same round. After round three it sets the Fight_Block mark.
 */
using System.Collections.Generic;

public class TutorialBlock : ScriptFile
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
            new string[] { "Tutorial_BlockMessage" },
            0, -0.6f
            );

        #endregion

        // 打开格挡按钮
        API.ShowBlockButton(true);

        // Progress starts at 0 of 3 and rises by one with each round's success.
        API.ShowProgress("Tutorial_Block", 0, 3);

        #region 1

        // 等待对手进攻
        API.WaitOpponentAttackingBegin(0, null);

        // 检查成功格挡次数
        API.CheckBlockCount(1, ComparatorType.GreaterThanOrEqual, 7, 5);

        // 显示强调高亮符号
        API.HighlightBlockButton(true);
        // 提示信息
        API.ShowHint(TutorialDialogType.BlockDialog, "Tutorial_MessageTitle1", "Tutorial_Message1", null);
        // 等待格挡
        API.CheckBlock(10, 15);
        // 格挡成功，关闭强调高亮符号
        API.ShowProgress("Tutorial_Block", 1, 3);
        API.ShowGreate("Tutorial_Good");
        API.HighlightBlockButton(false);
        API.HideHint(TutorialDialogType.BlockDialog);
        // Jumps past the failure path to round two at step 18. Within the round, step 6
        // (CheckBlockCount) goes to step 7 or back to step 5, and step 9 (CheckBlock) goes to step
        // 10 or to step 15.
        API.Goto(18);

        // 如果格挡失败，关闭强调高亮符号
        API.HighlightBlockButton(false);
        // Step 15, the target CheckBlock jumps to on failure; once the highlight and hint are
        // cleared, it loops back to step 5.
        API.HideHint(TutorialDialogType.BlockDialog);
        // 回到等待攻击
        API.Goto(5);

        #endregion

        #region 2

        // Round two occupies steps 18 to 30: the count check goes to step 20 or 18, the block
        // check to step 23 or 28.
        API.WaitOpponentAttackingBegin(0, null);

        // 检查成功格挡次数
        API.CheckBlockCount(1, ComparatorType.GreaterThanOrEqual, 20, 18);
        API.HighlightBlockButton(true);
        API.ShowHint(TutorialDialogType.BlockDialog, "Tutorial_MessageTitle1", "Tutorial_Message1", null);
        API.CheckBlock(23, 28);
        API.ShowProgress("Tutorial_Block", 2, 3);
        API.ShowGreate("Tutorial_Greate");
        API.HighlightBlockButton(false);
        API.HideHint(TutorialDialogType.BlockDialog);
        API.Goto(31);
        API.HighlightBlockButton(false);
        API.HideHint(TutorialDialogType.BlockDialog);
        API.Goto(18);

        #endregion

        #region 3

        // Round three occupies steps 31 to 43; its failure path loops to step 31.
        API.WaitOpponentAttackingBegin(0, null);

        // 检查成功格挡次数
        API.CheckBlockCount(1, ComparatorType.GreaterThanOrEqual, 33, 31);
        API.HighlightBlockButton(true);
        API.ShowHint(TutorialDialogType.BlockDialog, "Tutorial_MessageTitle1", "Tutorial_Message1", null);
        API.CheckBlock(36, 41);
        API.ShowProgress("Tutorial_Block", 3, 3);
        API.ShowGreate("Tutorial_Greate");
        API.HighlightBlockButton(false);
        API.HideHint(TutorialDialogType.BlockDialog);
        // Success jumps to step 44, the WaitTime that starts the closing steps.
        API.Goto(44);
        API.HighlightBlockButton(false);
        API.HideHint(TutorialDialogType.BlockDialog);
        API.Goto(31);

        #endregion

        #region 流程

        API.WaitTime(1);
        API.HideProgress();
        // Once this mark is over, OnOpponentTellingBegin no longer starts the block lesson and
        // moves on to the next one.
        API.SetMark(ScriptMark.Fight_Block, true, false);

        #endregion

        return API.EndScript();
    }

    /// <summary>
    /// Builds a new list on each call, holding the three be-hit states passed to the opening
    /// fighter-state check.
    /// </summary>
    List<AnimationController.State> GetBeHitStates()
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
