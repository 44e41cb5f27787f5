/*
 * Drives the fight tutorial by listening to fight, animation, script and skill-tree events, then
 * choosing which tutorial script to start and which controls to hide. Nothing is wired unless
 * TutorialConller reports a tutorial, and OnDestroy undoes the Start subscriptions under the same
 * check. The Practice_Fight_Over event flag splits the work. Before it is set, each fight resets
 * the practice marks, adds tutorial buffs and starts block, dodge, deflect or stun lessons as the
 * opponent begins a telling; winning sets it. After that, skill-tree equip flags lead into teach
 * scripts, which unlock combo and special follow-ups through a chain of script marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.belnera.smash.proto;

public class FightTutorialEventHandler : MonoBehaviour
{
    /// <summary>
    /// Tells SetFightUI which fight-start event called it, so each source gets its own
    /// once-per-fight guard.
    /// </summary>
    private enum From
    {
        onFightReady,
        onEffectOver
    }
    /// <summary>
    /// Raised after a skill point is added successfully, carrying the skill's research type; never
    /// raised for ResearchType.ALL.
    /// </summary>
    public static Action<ResearchType> onSkillEquipedChanged;
    /// <summary>
    /// Becomes true once SetFightUI has run for that source in the current fight; HandleonFightExit
    /// clears both guards.
    /// </summary>
    private bool m_isFirstTimeFromOnFightReady;
    private bool m_isFirstTimeFromOnEffectOver;

    /// <summary>
    /// PlayerPrefs keys: each reads 0 until its analytics event is logged, then is set to 1, so
    /// each step is logged at most once per stored prefs.
    /// </summary>
    private static string Log_Practice_Fight_Start = "Log_Practice_Fight_Start";
    private static string Log_Practice_Fight_Block = "Log_Practice_Fight_Block";
    private static string Log_Practice_Fight_Dodge = "Log_Practice_Fight_Dodge";
    private static string Log_Practice_Fight_Deflect = "Log_Practice_Fight_Deflect";
    private static string Log_Practice_Fight_Win = "Log_Practice_Fight_Win";


    // Use this for initialization
    void Start()
    {
        // Outside the tutorial nothing is subscribed, so every handler below runs only during the
        // tutorial.
        if (!TutorialConller.Instance.tutorial)
        {
            return;
        }

        #region event subscription

        PlayerDataMgr.Instance.onSetEventFlag += HandleonSetEventFlag;

        ScriptMgr.onStartScriptFile += HandleonStartScriptFile;

        // If no FightStage exists at this point, character changes are never seen, and the
        // animation-driven lessons and special prompts are never started from this class.
        if (FightStage.Instance != null)
        {
            FightStage.Instance.onCharacterChanged += HandleFightStageCharacterChanged;
        }

        FightMgr fightMgr = FightMgr.Instance;
        if (fightMgr != null)
        {
            fightMgr.onFightReady += HandleonFightReady;
            // These two are assigned rather than added, so this handler replaces any previous one;
            // OnDestroy sets them back to null instead of removing them.
            fightMgr.onPracticeFightLose = HandleonPracticeFightLose;
            fightMgr.onPracticeFightWin = HandleonPracticeFightWin;
            fightMgr.OnPlayerWin += HandleOnPlayerWin;
            fightMgr.OnPlayerLose += HandleOnPlayerLose;
            fightMgr.onFightExit += HandleonFightExit;
            fightMgr.onFightEvent += HandleonFightEvent;
        }

        EndFightEffect.onEffectOver += HandleonEffectOver;

        SmashAnim.onSmashAnimComplete += HandleonSmashAnimComplete;

        SkillTreeReqRsp.onSkillTreeAddPointResult += HandleonSkillTreeAddPointResult;

        #endregion


    }

    private void OnDestroy()
    {
        // Same guard as Start, so unsubscription happens only under the condition in which Start
        // subscribed.
        if (!TutorialConller.Instance.tutorial)
        {
            return;
        }

        #region event unsubscription

        PlayerDataMgr.Instance.onSetEventFlag -= HandleonSetEventFlag;

        ScriptMgr.onStartScriptFile -= HandleonStartScriptFile;

        if (FightStage.Instance != null)
        {
            FightStage.Instance.onCharacterChanged -= HandleFightStageCharacterChanged;
        }

        FightMgr fightMgr = FightMgr.Instance;
        if (fightMgr != null)
        {
            fightMgr.onFightReady -= HandleonFightReady;
            fightMgr.onPracticeFightLose = null;
            fightMgr.onPracticeFightWin = null;
            fightMgr.OnPlayerWin -= HandleOnPlayerWin;
            fightMgr.OnPlayerLose -= HandleOnPlayerLose;
            fightMgr.onFightExit -= HandleonFightExit;
            fightMgr.onFightEvent -= HandleonFightEvent;
        }

        EndFightEffect.onEffectOver -= HandleonEffectOver;

        SmashAnim.onSmashAnimComplete -= HandleonSmashAnimComplete;
        SkillTreeReqRsp.onSkillTreeAddPointResult -= HandleonSkillTreeAddPointResult;

        #endregion
    }

    void HandleonFightReady()
    {
        SetFightUI(From.onFightReady);
    }

    void HandleonEffectOver()
    {
        SetFightUI(From.onEffectOver);
    }

    /// <summary>
    /// Runs at most once per fight for each From source. Before the practice fight is over, it
    /// resets the practice marks and hides the block and dodge buttons whose lessons are pending.
    /// After that, it acts only when the special-teach conditions hold.
    /// </summary>
    private void SetFightUI(From from)
    {
        if (from == From.onFightReady)
        {
            if (m_isFirstTimeFromOnFightReady)
            {
                return;
            }
            m_isFirstTimeFromOnFightReady = true;
        }

        if (from == From.onEffectOver)
        {
            if (m_isFirstTimeFromOnEffectOver)
            {
                return;
            }
            m_isFirstTimeFromOnEffectOver = true;
        }

        // 练习战没有结束
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            #region 设置练习战引导开始

            // The reset comes first, so the mark checks below and OnOpponentTellingBegin treat
            // each practice lesson as pending again for this fight.
            ResetPracticeFightTutorials();

            // The defence category comes from the monster config for the player's own typeIndex,
            // not the opponent's.
            FightRuntimeInfo player = FightMgr.Instance.Context.player;
            var monster = MonsterMgr.Instance.GetCfg(player.typeIndex);
            DefendCategory defendCategory = monster.defendCategory;
            // 格挡未结束
            if (CanBlock(defendCategory))
            {
                // Example: DodgeAndBlock passes both CanBlock and CanDodge, so both buttons are
                // hidden; BlockOnly hides only the block button.
                if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Block))
                {
                    ControllerMgr.SetKeyClose(new List<int>());
                    TutroialTest.Instance.ShowBlockButton(false);
                }
            }

            // 闪避未结束
            if (CanDodge(defendCategory))
            {
                if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Dodge))
                {
                    ControllerMgr.SetKeyClose(new List<int>());
                    TutroialTest.Instance.ShowDodgeButton(false);
                }
            }

            #endregion

            return;
        }
        // 练习战已经结束

        SkillTree playerSkillTree = PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree;

        // If the combo teach is pending, this returns without touching the UI. Combo is checked
        // first, so the special branch is reached only when a combo condition fails.
        if (
            PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Combo_Equipped) && 
            playerSkillTree.HasActiveSkill(ResearchType.COMBOS) &&
            !ScriptMarkMgr.IsOver(ScriptMark.Fight_Combo_Teach)
            )
        {
            return;
        }
        else if (
            PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped) && 
            playerSkillTree.HasActiveSkill(ResearchType.SPECIALS) &&
            !ScriptMarkMgr.IsOver(ScriptMark.Fight_Special_Teach)
            )
        {
            #region 怒气技能第一次战斗

            // Called twice, first with true and then with false as the first argument; what these
            // flags select is decided inside TutroialTest.
            TutroialTest.Instance.ShowFuryBar(true, false);
            TutroialTest.Instance.ShowFuryBar(false, false);

            #endregion
        }

        return;
    }

    /// <summary>
    /// Before the practice fight is won, adds TutorialConller's buff lists to each fighter, with
    /// each fighter as both source and target of its own buffs. Afterwards it starts at most one
    /// teach script, combo before special, when that skill type is equipped and active and its
    /// teach mark is not over.
    /// </summary>
    void HandleonSmashAnimComplete()
    {
        // 练习战没有结束
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            TutorialConller tutorialConller = TutorialConller.Instance;
            FightRuntimeInfo player = FightMgr.Instance.Player.runtime;
            FightRuntimeInfo opponent = FightMgr.Instance.Opponent.runtime;

            BuffMgr.Instance.AddBuffs(
                tutorialConller.tutorialPlayerBuffs,
                player,
                player
                );
            BuffMgr.Instance.AddBuffs(
                tutorialConller.tutorialOpponentBuffs,
                opponent,
                opponent
                );
            return;
        }

        SkillTree playerSkillTree = PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree;
        if (
            PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Combo_Equipped) &&
            playerSkillTree.HasActiveSkill(ResearchType.COMBOS) &&
            !ScriptMarkMgr.IsOver(ScriptMark.Fight_Combo_Teach)
            )
        {
            #region 连击技能第一次战斗

            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Combo_Teach);
            return;

            #endregion
        }
        else if (
            PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped) &&
            playerSkillTree.HasActiveSkill(ResearchType.SPECIALS) &&
            !ScriptMarkMgr.IsOver(ScriptMark.Fight_Special_Teach)
            )
        {
            #region 怒气技能第一次战斗

            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Special_Teach);
            return;

            #endregion
        }
    }

    /// <summary>
    /// A win marks every practice lesson over and saves the marks, then sets Practice_Fight_Over.
    /// From then on, every practice-gated handler here skips its practice work.
    /// </summary>
    void HandleOnPlayerWin()
    {
        // 练习战没有结束
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            FinishPracticeFightTutorials();

            // 保存战斗信息
            PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Practice_Fight_Over, true, true);

            CLog.Log("HandleOnPlayerWin in tutorial");
            return;
        }
    }

    /// <summary>
    /// A loss leaves Practice_Fight_Over unset, so the next fight's SetFightUI resets the practice
    /// marks again.
    /// </summary>
    void HandleOnPlayerLose()
    {
        // 练习战没有结束
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            CLog.Log("HandleOnPlayerLose in tutorial");
            return;
        }
    }

    /// <summary>
    /// Clears running scripts and lessons, then clears both once-per-fight guards so the next
    /// fight's ready and effect-over events run SetFightUI again.
    /// </summary>
    void HandleonFightExit()
    {
        ScriptMgr.Instance.Clear();
        if (TutroialTest.Instance != null)
        {
            TutroialTest.Instance.ClearLessons();
        }

        m_isFirstTimeFromOnFightReady = false;
        m_isFirstTimeFromOnEffectOver = false;
    }

    

    // 一个练习战引导结束，认为后面的都应该结束了
    private void FinishPracticeFightTutorials()
    {
        // 格挡引导结束
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Block, true, false);
        // 闪避引导结束
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Dodge, true, false);
        // 推挡引导结束
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Deflect, true, false);
        // 眩晕引导结束
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Stun, true, false);

        // 输赢引导结束
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Practice_Win, true, false);
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Practice_Lose, true, false);

        // Finishing saves the six marks; ResetPracticeFightTutorials changes the same six but does
        // not call Save.
        ScriptMarkMgr.Save();
        CLog.Log("FinishPracticeFightTutorials");
    }

    // 一个练习战引导开始，认为后面的也应该重新开始
    private void ResetPracticeFightTutorials()
    {
        // 格挡引导重置
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Block, false, false);
        // 闪避引导重置
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Dodge, false, false);
        // 推挡引导重置
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Deflect, false, false);
        // 眩晕引导重置
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Stun, false, false);

        // 输赢引导重置
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Practice_Win, false, false);
        ScriptMarkMgr.SetOver(ScriptMark.Fight_Practice_Lose, false, false);

        CLog.Log("ResetPracticeFightTutorials");
    }

    /// <summary>
    /// Logs the tutorial-start analytics event the first time Practice_Fight_Start is switched on;
    /// switching it off, or any other flag, is ignored.
    /// </summary>
    private void HandleonSetEventFlag(TutorialEventFlag eventFlag, bool on)
    {
        if (eventFlag == TutorialEventFlag.Practice_Fight_Start && on)
        {
            if (PlayerPrefs.GetInt(Log_Practice_Fight_Start, 0) == 0)
            {
                EventLogger.logEvent("Fight Tutorial", "Tutorial Step", "Tutorial Start");
                PlayerPrefs.SetInt(Log_Practice_Fight_Start, 1);
            }
        }
    }

    private void HandleonStartScriptFile(ScriptFileName fileName)
    {
        PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;

        #region Flurry

        // Each listed script is logged once, guarded by its own PlayerPrefs key; other scripts,
        // such as stun or lose, are not logged.
        switch (fileName)
        {
            case ScriptFileName.Script_Block:
                if (PlayerPrefs.GetInt(Log_Practice_Fight_Block, 0) == 0)
                {
                    EventLogger.logEvent("Fight Tutorial", "Tutorial Step", "Tutorial Block");
                    PlayerPrefs.SetInt(Log_Practice_Fight_Block, 1);
                }
                break;

            case ScriptFileName.Script_Dodge:
                if (PlayerPrefs.GetInt(Log_Practice_Fight_Dodge, 0) == 0)
                {
                    EventLogger.logEvent("Fight Tutorial", "Tutorial Step", "Tutorial Dodge");
                    PlayerPrefs.SetInt(Log_Practice_Fight_Dodge, 1);
                }
                break;

            case ScriptFileName.Script_Deflect:
                if (PlayerPrefs.GetInt(Log_Practice_Fight_Deflect, 0) == 0)
                {
                    EventLogger.logEvent("Fight Tutorial", "Tutorial Step", "Tutorial Deflect");
                    PlayerPrefs.SetInt(Log_Practice_Fight_Deflect, 1);
                }
                break;

            case ScriptFileName.Script_Practice_Fight_Win:
                if (PlayerPrefs.GetInt(Log_Practice_Fight_Win, 0) == 0)
                {
                    EventLogger.logEvent("Fight Tutorial", "Tutorial Step", "Tutorial Victory");
                    PlayerPrefs.SetInt(Log_Practice_Fight_Win, 1);
                }
                break;
        }

        #endregion
    }

    /// <summary>
    /// Hooks the new character's AnimationController. The player's spell-cast and attack-finishing
    /// events feed the special follow-up, and the opponent's telling and stun events feed the
    /// practice lessons and the special prompt.
    /// </summary>
    void HandleFightStageCharacterChanged(bool isPlayer, AnimationController controller)
    {
        if (isPlayer)
        {
            {
                AnimationController ac = controller;
                ac.onSpellCast += OnPlayerSpellCast;
                ac.onAttackFinishingBegin += OnPlayerAttackFinishingBegin;
            }
        }
        else
        {
            {
                AnimationController ac = controller;
                ac.onTellingBegin += OnOpponentTellingBegin;
                ac.onStunBegin += OnOpponentStunBegin;
            }
        }
    }

    /// <summary>
    /// Starts at most one practice lesson per opponent telling, in the fixed order block, dodge,
    /// deflect, stun. A lesson is skipped when its mark is over, and block or dodge is also skipped
    /// when the defence category disallows it. Example: with DodgeOnly, Fight_Dodge over and
    /// Fight_Deflect pending, CanBlock rejects block, the mark rejects dodge, and Script_Deflect
    /// starts.
    /// </summary>
    void OnOpponentTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            return;
        }

        // No lesson starts while any script is running, so lessons never overlap; the next telling
        // tries again.
        if (ScriptMgr.Instance.IsRunning())
        {
            return;
        }

        FightRuntimeInfo player = FightMgr.Instance.Context.player;
        var monster = MonsterMgr.Instance.GetCfg(player.typeIndex);
        var defendCategory = monster.defendCategory;
        if (CanBlock(defendCategory))
        {
            if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Block))
            {
                ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Block);
                return;
            }
        }

        if (CanDodge(defendCategory))
        {
            if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Dodge))
            {
                ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Dodge);
                return;
            }
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Deflect))
        {
            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Deflect);
            return;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Stun))
        {
            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Stun);
            return;
        }
    }

    /// <summary>
    /// True for BlockOnly and DodgeAndBlock; DodgeOnly or any other category gives false.
    /// </summary>
    private bool CanBlock(DefendCategory defendCategory)
    {
        if (defendCategory == DefendCategory.BlockOnly || defendCategory == DefendCategory.DodgeAndBlock)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True for DodgeOnly and DodgeAndBlock; BlockOnly or any other category gives false.
    /// </summary>
    private bool CanDodge(DefendCategory defendCategory)
    {
        if (defendCategory == DefendCategory.DodgeOnly || defendCategory == DefendCategory.DodgeAndBlock)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The return value tells FightMgr whether the tutorial took over the win. It is false once the
    /// practice fight is over or the win mark is set, and true when the win script was started or
    /// is already running.
    /// </summary>
    bool HandleonPracticeFightWin()
    {
        // 如果已经结束了练习战，那么这个练习战文件就没必要运行了
        // 练习战已经结束
        if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            return false;
        }

        #region 赢了会导致练习战结束

        if (ScriptMarkMgr.IsOver(ScriptMark.Fight_Practice_Win))
        {
            return false;
        }

        // Avoids starting a second copy if the win is reported again while the script is still
        // running.
        if (!ScriptMgr.Instance.IsRunning(ScriptFileName.Script_Practice_Fight_Win))
        {
            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Practice_Fight_Win);
        }

        #endregion
        return true;
    }

    /// <summary>
    /// Same rules as HandleonPracticeFightWin, using the lose mark and script; nothing here sets
    /// Practice_Fight_Over, so the practice fight stays open after a loss.
    /// </summary>
    bool HandleonPracticeFightLose()
    {
        // 如果已经结束了练习战，那么这个练习战文件就没必要运行了
        // 练习战已经结束
        if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            return false;
        }

        #region 输了可以继续

        if (ScriptMarkMgr.IsOver(ScriptMark.Fight_Practice_Lose))
        {
            return false;
        }

        if (!ScriptMgr.Instance.IsRunning(ScriptFileName.Script_Practice_Fight_Lose))
        {
            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Practice_Fight_Lose);
        }
        #endregion

        return true;
    }

    /// <summary>
    /// On a successful add, finds the skill by node id in the given character's tree and sets the
    /// matching equip flag for GENES, COMBOS or SPECIALS. The event below fires for every type
    /// except ALL, including types that set no flag.
    /// </summary>
    private void HandleonSkillTreeAddPointResult(ErrorCode code, int characterId, int nodeId)
    {
        if (code != ErrorCode.SUCCESS)
        {
            return;
        }

        PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;
        CharacterDataWrapper cdw = playerDataMgr.GetCharacterByCharacterId(characterId);
        SkillTree skillTree = cdw.skillTree;
        Skill skill = skillTree.GetSkill(nodeId);
        ResearchType type = skill.Type;
        if (type == ResearchType.GENES)
        {
            playerDataMgr.SetEventFlag(TutorialEventFlag.SkillTree_Gene_Equipped, true, true);
        }
        else if (type == ResearchType.COMBOS)
        {
            playerDataMgr.SetEventFlag(TutorialEventFlag.SkillTree_Combo_Equipped, true, true);
        }
        else if (type == ResearchType.SPECIALS)
        {
            playerDataMgr.SetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped, true, true);
        }

        if (type != ResearchType.ALL)
        {
            if (onSkillEquipedChanged != null)
            {
                onSkillEquipedChanged(type);
            }
        }
    }

    void HandleonFightEvent(BaseEventArgs args)
    {
        // Compares the exact runtime type, so only ComboEventArgs itself is routed, not a class
        // derived from it; all other event types are ignored.
        var type = args.GetType();
        if (type == typeof(ComboEventArgs))
        {
            HandleonComboEvent(args as ComboEventArgs);
            return;
        }
    }

    /// <summary>
    /// Starts the combo-success script for a player combo once Fight_Combo_Teach is over and
    /// Fight_Combo_Succeed is not; opponent combos are ignored, as is any combo while a script
    /// runs.
    /// </summary>
    void HandleonComboEvent(ComboEventArgs args)
    {
        if (ScriptMgr.Instance.IsRunning())
        {
            return;
        }

        if (args.isPlayer)
        {
            if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Combo_Teach))
            {
                return;
            }

            if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Combo_Succeed))
            {
                ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Combo_Succeed);
                return;
            }
        }
    }

    /// <summary>
    /// passby is read as an AttackMove, and only moves flagged isSpecial count as a special.
    /// </summary>
    void OnPlayerAttackFinishingBegin(AnimationController controller, object passby, float time, float originalTime)
    {
        AttackMove am = passby as AttackMove;
        if (am.isSpecial)
        {
            DealWithPlayerSpecial();
        }
    }

    void OnPlayerSpellCast(AnimationController controller, object passby)
    {
        DealWithPlayerSpecial();
    }

    /// <summary>
    /// Last link of the special chain: Fight_Special must be over, Fight_Special_Succeed must be
    /// pending, and no script may be running.
    /// </summary>
    void DealWithPlayerSpecial()
    {
        if (ScriptMgr.Instance.IsRunning())
        {
            return;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Special))
        {
            return;
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Special_Succeed))
        {
            ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Special_Succeed);
            return;
        }
    }

    /// <summary>
    /// Middle link of the special chain: when the opponent is stunned and the player's fury is
    /// full, starts Script_Special if Fight_Special_Teach is over and Fight_Special is not.
    /// </summary>
    void OnOpponentStunBegin(AnimationController controller, float stunTime)
    {
        if (ScriptMgr.Instance.IsRunning())
        {
            return;
        }

        // 检查自己是否怒气满
        FightRuntimeInfo playerInfo = FightMgrUtil.GetFightRuntimeInfo(true);
        if (playerInfo.IsFuryFull)
        {
            if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Special_Teach))
            {
                return;
            }

            if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Special))
            {
                ScriptMgr.Instance.StartScriptFile(ScriptFileName.Script_Special);
                return;
            }
        }
    }
}
