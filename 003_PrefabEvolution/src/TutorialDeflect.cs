/*
 * Builds the deflect lesson as API steps numbered from 1 in call order; CheckDeflect and Goto jump
 * to these numbers. Unlike the block and dodge lessons, it shows no button and checks no count.
 * Each of three rounds waits for an attack, stores the move, derives the deflect direction into a
 * script argument, and hints using that direction. Success raises progress and moves to the next
 * round; failure hides the hint and loops to the same round's wait. It ends with a second trainer
 * message and the Fight_Deflect mark.
 */
using System.Collections.Generic;

public class TutorialDeflect : ScriptFile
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
            new string[] { "Tutorial_DeflectMessage" },
            0, -0.6f
            );

        #endregion

        API.ShowProgress("Tutorial_Deflect", 0, 3);

        #region 1

        // 怪进入攻击准备状态
        API.WaitOpponentAttackingBegin(0, ScriptConst.ARG_ATTACK_MOVE);

        // 检查方向是否正确
        API.AnalyzeDeflectDir(ScriptConst.ARG_ATTACK_MOVE, ScriptConst.ARG_DEFLECT_DIR);

        // Step 6 hints with the direction that step 5 wrote to ARG_DEFLECT_DIR from the move step
        // 4 stored in ARG_ATTACK_MOVE.
        API.ShowHint(TutorialDialogType.DeflectDialog, "Tutorial_MessageTitle3", string.Empty, ScriptConst.ARG_DEFLECT_DIR);
        // Step 7: goes to step 8 on success or step 12 on failure.
        API.CheckDeflect(8, 12);
        API.ShowProgress("Tutorial_Deflect", 1, 3);
        API.ShowGreate("Tutorial_Good");
        API.HideHint(TutorialDialogType.DeflectDialog);
        API.Goto(14);

        API.HideHint(TutorialDialogType.DeflectDialog);
        // Step 13 loops back to step 4, the wait that opens this round.
        API.Goto(4);
        #endregion

        #region 2

        // 等对手进入攻击准备状态
        API.WaitOpponentAttackingBegin(0, ScriptConst.ARG_ATTACK_MOVE);

        // 检查方向是否正确
        API.AnalyzeDeflectDir(ScriptConst.ARG_ATTACK_MOVE, ScriptConst.ARG_DEFLECT_DIR);

        // Round two occupies steps 14 to 23: success goes to step 18, failure to step 22 and then
        // back to step 14.
        API.ShowHint(TutorialDialogType.DeflectDialog, "Tutorial_MessageTitle3", string.Empty, ScriptConst.ARG_DEFLECT_DIR);
        API.CheckDeflect(18, 22);
        API.ShowProgress("Tutorial_Deflect", 2, 3);
        API.ShowGreate("Tutorial_Greate");
        API.HideHint(TutorialDialogType.DeflectDialog);
        API.Goto(24);

        API.HideHint(TutorialDialogType.DeflectDialog);
        API.Goto(14);

        #endregion

        #region 3

        // 等对手进入攻击准备状态
        API.WaitOpponentAttackingBegin(0, ScriptConst.ARG_ATTACK_MOVE);

        // 检查方向是否正确
        API.AnalyzeDeflectDir(ScriptConst.ARG_ATTACK_MOVE, ScriptConst.ARG_DEFLECT_DIR);

        API.ShowHint(TutorialDialogType.DeflectDialog, "Tutorial_MessageTitle3", string.Empty, ScriptConst.ARG_DEFLECT_DIR);
        // Round three: success goes to step 28 and on to step 34; failure goes to step 32 and
        // loops back to step 24.
        API.CheckDeflect(28, 32);
        API.ShowProgress("Tutorial_Deflect", 3, 3);
        API.ShowGreate("Tutorial_Greate");
        API.HideHint(TutorialDialogType.DeflectDialog);
        API.Goto(34);

        API.HideHint(TutorialDialogType.DeflectDialog);
        API.Goto(24);

        #endregion

        #region 对话

        API.WaitTime(1);
        API.HideProgress();
        // Unlike the block and dodge lessons, this one closes with a second trainer message before
        // setting its mark.
        API.IntroduceDialog(
            DialogTutorialIntroduce.TutorialDialogType.Trainer,
            string.Empty,
            new string[] { "Tutorial_DeflectMessage2" },
            0, -0.6f
            );

        #endregion

        API.SetMark(ScriptMark.Fight_Deflect, true, false);

        return API.EndScript();
    }

    /// <summary>
    /// Same three be-hit states as the block and dodge lessons, used by the opening fighter-state
    /// check.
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
