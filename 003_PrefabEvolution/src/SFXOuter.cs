/*
 * Turns fight and animation events into sound playback, and loads and releases the sound resources
 * a fight needs. Start subscribes to whichever of the FightStage, PlayerDataMgr and FightMgr
 * singletons exist, and OnDestroy removes the same subscriptions. FightMgr runs LoadSFXForFight as
 * extra loading, with this object reporting Description and Progress as an ITask. That method
 * loads the player and opponent prefabs into the shared pool and keeps their paths, which
 * HandleFightOver later releases and clears. Each character controller announced by FightStage
 * gets player or opponent handlers, which mostly call SoundMgr with a flag of true for the player
 * and false for the opponent.
 */
using UnityEngine;

public class SFXOuter : MonoBehaviour, ITask
{
    /// <summary>
    /// Paths of the per-monster prefabs loaded for this fight. They are kept so HandleFightOver
    /// releases exactly what was loaded, then reset to null.
    /// </summary>
    private string m_playerFXPrefabPath = null;
    private string m_opponentFXPerfabPath = null;

    /// <summary>
    /// Reported through Progress; LoadSFXForFight moves it from 0 to 1.
    /// </summary>
    private float m_loadingProgress = 0f;

    private void Start()
    {
        // Each singleton is checked separately, so a missing manager only skips its own
        // subscriptions.
        if (FightStage.Instance != null)
        {
            FightStage.Instance.onCharacterChanged += HandleFightStageCharacterChanged;
        }
        if (PlayerDataMgr.Instance != null)
        {
            PlayerDataMgr.Instance.onUserDataLoaded += HandleUserDataLoaded;
        }
        if (FightMgr.Instance != null)
        {
            // LoadSFXForFight is handed to FightMgr together with this object as an ITask.
            FightMgr.Instance.RegisterExtraLoading(this, LoadSFXForFight);
            FightMgr.Instance.onFightUnload += HandleFightOver;
            FightMgr.Instance.onStunChanged += HandleStunChanged;
        }
    }

    private void OnDestroy()
    {
        // Mirrors Start, so the managers' events no longer hold handlers of this destroyed
        // component.
        if (FightStage.Instance != null)
        {
            FightStage.Instance.onCharacterChanged -= HandleFightStageCharacterChanged;
        }
        if (PlayerDataMgr.Instance != null)
        {
            PlayerDataMgr.Instance.onUserDataLoaded -= HandleUserDataLoaded;
        }
        if (FightMgr.Instance != null)
        {
            FightMgr.Instance.UnregisterExtraLoading(this, LoadSFXForFight);
            FightMgr.Instance.onFightUnload -= HandleFightOver;
            FightMgr.Instance.onStunChanged -= HandleStunChanged;
        }
    }

    private void Update()
    {

    }

    #region ITask implementation

    public string Description
    {
        get { return "Loading SFX..."; }
    }

    /// <summary>
    /// After LoadSFXForFight returns, this stays 1 until the next call resets it to 0.
    /// </summary>
    public float Progress
    {
        get { return m_loadingProgress; }
    }    

    #endregion

    /// <summary>
    /// Called when a fighter's controller is set, and the bool chooses the handler set. Both sides
    /// share the hit handler. Only the player gets the victory cheer and block sounds, and only the
    /// opponent gets stage-change sounds.
    /// </summary>
    private void HandleFightStageCharacterChanged(bool isPlayer, AnimationController controller)
    {
        // 玩家和怪物共有的事件
        controller.onHit += OnMonsterBeHit;

        if (isPlayer)
        {
            // Telling, attacking and spell-telling events carry timing values; the other events
            // don't.
            controller.onTellingBegin += OnPlayerTellingBegin;
            controller.onAttackingBegin += OnPlayerAttackingBegin;
            controller.onSpellTellingBegin += OnPlayerSpellTellingBegin;

            controller.onInterimBegin += OnPlayerInterimBegin;
            controller.onIntroBegin += OnPlayerIntroBegin;
            controller.onVictoryBegin += OnPlayerVictory;
            controller.onDefeatedBegin += OnPlayerDefeated;

            controller.onBlockBegin += OnPlayerBlockBegin;
            controller.onDodgeBegin += OnPlayerDodgeBegin;
        }
        else
        {
            controller.onTellingBegin += OnOpponentTellingBegin;
            controller.onAttackingBegin += OnOpponentAttackingBegin;
            controller.onSpellTellingBegin += OnOpponentSpellTellingBegin;

            controller.onInterimBegin += OnOpponentInterimBegin;
            controller.onIntroBegin += OnOpponentIntroBegin;
            controller.onVictoryBegin += OnOpponentVictory;
            controller.onDefeatedBegin += OnOpponentDefeated;

            // Stage changes are heard only through the opponent's controller.
            controller.onStageChangingBegin += OnStageChangingBegin;

            controller.onDodgeBegin += OnOpponentDodgeBegin;
        }
    }    

    private void OnStageChangingBegin(AnimationController controller, string name)
    {
        // The sounds come from the stage's opponent config, not from the controller that raised
        // the event.
        StageContext sc = FightStage.Instance.StageContext;
        SoundMgr.PlayAnimationSounds(sc.m_opponentCfg.sounds, EffectTimePoint.None, false, 1f, 1f);
    }

    /// <summary>
    /// Handles hits from either side. controller.isPlayer selects the branch, and e.result picks
    /// which of the blocked, scrape, be-hit and hit-config sounds play.
    /// </summary>
    private void OnMonsterBeHit(AnimationController controller, AttackHitEvent e)
    {
        // fc supplies the player or opponent passed as the second PlayBeHitSound argument.
        FightContext fc = FightMgrUtil.GetFightContext();
        AttackMove attackMove = e.passby as AttackMove;
        if (controller.isPlayer)            // 玩家击中怪物
        {
            switch (e.result)
            {
                case AnimationController.Result.Success:    // 成功打到对方
                    {
                        // The player's landed hits play the be-hit sound with fc.player, plus the
                        // current hit's sounds with the flag set to true.
                        SoundMgr.PlayBeHitSound(e.passby, fc.player);
                        if (controller.CurrentHit != null)
                        {
                            SoundMgr.PlayAnimationSounds(controller.CurrentHit.sounds, EffectTimePoint.None, true, 1f, 1f);
                        }
                    }
                    break;
                // A blocked hit plays the blocked sound, and plays the hit config sounds too only
                // for special moves.
                case AnimationController.Result.Blocked:    // 成功挡开对方
                    {
                        SoundMgr.PlayBlockedSound();
                        if (attackMove.isSpecial && controller.CurrentHit != null)
                        {
                            SoundMgr.PlayAnimationSounds(controller.CurrentHit.sounds, EffectTimePoint.None, true, 1f, 1f);
                        }
                    }
                    break;
                // PerfectBlocked plays only the blocked sound, never the hit config.
                case AnimationController.Result.PerfectBlocked:
                    {
                        SoundMgr.PlayBlockedSound();
                    }
                    break;
                case AnimationController.Result.ExhaustedBlocked:
                    {
                        SoundMgr.PlayBeHitSound(e.passby, fc.player);
                        if (controller.CurrentHit != null)
                        {
                            SoundMgr.PlayAnimationSounds(controller.CurrentHit.sounds, EffectTimePoint.None, true, 1f, 1f);
                        }
                    }
                    break;
                // Exhausted and special dodges sound like a landed hit. Results not listed here
                // play nothing on this side.
                case AnimationController.Result.ExhaustedDodged:
                case AnimationController.Result.SpecialDodged:
                    {
                        SoundMgr.PlayBeHitSound(e.passby, fc.player);
                        if (controller.CurrentHit != null)
                        {
                            SoundMgr.PlayAnimationSounds(controller.CurrentHit.sounds, EffectTimePoint.None, true, 1f, 1f);
                        }
                    }
                    break;
            }
        }
        else    // 怪物击中玩家
        {
            switch (e.result)
            {
                case AnimationController.Result.Success:    // 怪物成功打到玩家
                    {
                        // A landed hit gives only a punch-on-carapace scrape unless the controller
                        // is stunning or the move is special. In those cases it gets the full
                        // be-hit and hit sounds with fc.opponent.
                        if (!controller.IsStunning && !attackMove.isSpecial)
                        {
                            SoundMgr.PlayScrapeSound(WeaponType.Punch, PhysicalMaterial.Carapace);
                        }
                        else
                        {
                            SoundMgr.PlayBeHitSound(e.passby, fc.opponent);
                            if (controller.CurrentHit != null)
                            {
                                SoundMgr.PlayAnimationSounds(controller.CurrentHit.sounds, EffectTimePoint.None, false, 1f, 1f);
                            }
                        }
                    }
                    break;
                // Bonus always plays the be-hit and hit config sounds, whatever the stun state or
                // move type.
                case AnimationController.Result.Bonus:
                    {
                        SoundMgr.PlayBeHitSound(e.passby, fc.opponent);
                        if (controller.CurrentHit != null)
                        {
                            SoundMgr.PlayAnimationSounds(controller.CurrentHit.sounds, EffectTimePoint.None, false, 1f, 1f);
                        }
                    }
                    break;
                // On the opponent side every block variant sounds the same.
                case AnimationController.Result.Blocked:    // 怪物成功挡开玩家
                case AnimationController.Result.PerfectBlocked:
                case AnimationController.Result.ExhaustedBlocked:
                    {
                        SoundMgr.PlayBlockedSound();
                    }
                    break;
                // All three deflect timings play the controller's be-defended sounds before the
                // be-hit sound.
                case AnimationController.Result.PrePerfectDeflect:
                case AnimationController.Result.PerfectDeflect:
                case AnimationController.Result.PostPerfectDeflect:
                    {
                        if (controller.CurrentBeDefended != null)
                        {
                            SoundMgr.PlayAnimationSounds(controller.CurrentBeDefended.sounds, EffectTimePoint.None, false, 1f, 1f);
                        }
                        SoundMgr.PlayBeHitSound(e.passby, fc.opponent);
                    }
                    break;
                // Any other result falls back to the same scrape rule as Success.
                default:
                    {
                        if (!controller.IsStunning && !attackMove.isSpecial)
                        {
                            SoundMgr.PlayScrapeSound(WeaponType.Punch, PhysicalMaterial.Carapace);
                        }
                    }
                    break;
            }
        }        
    }

    /// <summary>
    /// Timed handlers forward the event's realTime and originalTime to both the attack-circle
    /// sounds and the passby's ability sounds, at the matching EffectTimePoint. The config call is
    /// skipped when no attack circle is set, while PlayAbilitySounds always runs.
    /// </summary>
    private void OnPlayerTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (controller.CurrentAttackCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentAttackCircle.sounds, EffectTimePoint.OnTellingBegin, true, realTime, originalTime);
        }
        SoundMgr.PlayAbilitySounds(passby, EffectTimePoint.OnTellingBegin, true, realTime, originalTime);
    }

    private void OnPlayerAttackingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (controller.CurrentAttackCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentAttackCircle.sounds, EffectTimePoint.OnAttackingBegin, true, realTime, originalTime);
        }
        SoundMgr.PlayAbilitySounds(passby, EffectTimePoint.OnAttackingBegin, true, realTime, originalTime);
    }

    /// <summary>
    /// Works like telling, but the config sounds come from the current spell config.
    /// </summary>
    private void OnPlayerSpellTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (controller.CurrentSpellCfg != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentSpellCfg.sounds, EffectTimePoint.OnSpellTellingBegin, true, realTime, originalTime);
        }
        SoundMgr.PlayAbilitySounds(passby, EffectTimePoint.OnSpellTellingBegin, true, realTime, originalTime);
    }

    /// <summary>
    /// Untimed handlers pass EffectTimePoint.None, with 1 and 1 for the times.
    /// </summary>
    private void OnPlayerInterimBegin(AnimationController controller, string name)
    {
        if (controller.CurrentInterim != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentInterim.sounds, EffectTimePoint.None, true, 1f, 1f);
        }
    }

    /// <summary>
    /// The ArbitraryCfg argument is not read; the sounds come from controller.CurrentIntro.
    /// </summary>
    private void OnPlayerIntroBegin(AnimationController controller, ArbitraryCfg cfg)
    {
        if (controller.CurrentIntro != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentIntro.sounds, EffectTimePoint.None, true, 1f, 1f);
        }
    }

    private void OnPlayerVictory(AnimationController controller, string name)
    {
        if (controller.CurrentVictory != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentVictory.sounds, EffectTimePoint.None, true, 1f, 1f);   
        }
        // The cheer plays on player victory even when no victory config is set.
        SoundMgr.PlayCheerWinSound();
    }

    private void OnPlayerDefeated(AnimationController controller, string name)
    {
        if (controller.CurrentDefeated != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentDefeated.sounds, EffectTimePoint.None, true, 1f, 1f);   
        }
    }

    /// <summary>
    /// Only the player side subscribes to block begins.
    /// </summary>
    private void OnPlayerBlockBegin(AnimationController controller, AnimationController.DefendDirection direction)
    {
        if (controller.CurrentBlockCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentBlockCircle.sounds, EffectTimePoint.None, true, 1f, 1f);   
        }
    }

    private void OnPlayerDodgeBegin(AnimationController controller, AnimationController.DefendDirection direction)
    {
        if (controller.CurrentDodgeCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentDodgeCircle.sounds, EffectTimePoint.None, true, 1f, 1f);
        }
    }

    /// <summary>
    /// The opponent versions mirror the player ones, with the flag set to false.
    /// </summary>
    private void OnOpponentTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (controller.CurrentAttackCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentAttackCircle.sounds, EffectTimePoint.OnTellingBegin, false, realTime, originalTime);
        }
        SoundMgr.PlayAbilitySounds(passby, EffectTimePoint.OnTellingBegin, false, realTime, originalTime);
    }

    private void OnOpponentAttackingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (controller.CurrentAttackCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentAttackCircle.sounds, EffectTimePoint.OnAttackingBegin, false, realTime, originalTime);
        }
        SoundMgr.PlayAbilitySounds(passby, EffectTimePoint.OnAttackingBegin, false, realTime, originalTime);
    }

    private void OnOpponentSpellTellingBegin(AnimationController controller, object passby, float realTime, float originalTime)
    {
        if (controller.CurrentSpellCfg != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentSpellCfg.sounds, EffectTimePoint.OnSpellTellingBegin, false, realTime, originalTime);
        }
        SoundMgr.PlayAbilitySounds(passby, EffectTimePoint.OnSpellTellingBegin, false, realTime, originalTime);
    }

    private void OnOpponentInterimBegin(AnimationController controller, string name)
    {
        if (controller.CurrentInterim != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentInterim.sounds, EffectTimePoint.None, false, 1f, 1f);
        }
    }

    private void OnOpponentIntroBegin(AnimationController controller, ArbitraryCfg cfg)
    {
        if (controller.CurrentIntro != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentIntro.sounds, EffectTimePoint.None, false, 1f, 1f);
        }
    }

    /// <summary>
    /// Unlike OnPlayerVictory, no cheer sound plays here.
    /// </summary>
    private void OnOpponentVictory(AnimationController controller, string name)
    {
        if (controller.CurrentVictory != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentVictory.sounds, EffectTimePoint.None, false, 1f, 1f);
        }
    }

    private void OnOpponentDefeated(AnimationController controller, string name)
    {
        if (controller.CurrentDefeated != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentDefeated.sounds, EffectTimePoint.None, false, 1f, 1f);
        }
    }

    private void OnOpponentDodgeBegin(AnimationController controller, AnimationController.DefendDirection direction)
    {
        if (controller.CurrentDodgeCircle != null)
        {
            SoundMgr.PlayAnimationSounds(controller.CurrentDodgeCircle.sounds, EffectTimePoint.None, false, 1f, 1f);
        }
    }

    /// <summary>
    /// The UI prefab is loaded when user data loads, and HandleFightOver does not release it, so it
    /// stays in the pool across fights.
    /// </summary>
    private void HandleUserDataLoaded()
    {
        ResPool soundsPool = SFXOuter.GetSoundsPool();
        // The result is only logged; a failed load does not stop anything here.
        bool isOK = soundsPool.Load(ResourcesConst.SubFolder_Sounds, SFXConst.PREFAB_UI);
        string doSth = string.Format("Load [{0}]", SFXConst.PREFAB_UI);
        SFXOuter.Log(doSth, isOK);
    }

    /// <summary>
    /// Shared pool used for every load and release in this class.
    /// </summary>
    public static ResPool GetSoundsPool()
    {
        return UIObjects.Instance.soundsEffectCfg.SoundsPool;
    }

    /// <summary>
    /// The steps run in one call with no yields, so the intermediate progress values are
    /// overwritten before it returns. The paths written through out are the ones HandleFightOver
    /// releases.
    /// </summary>
    private void LoadSFXForFight()
    {
        m_loadingProgress = 0f;

        // true picks the player's type index here, and false picks the opponent's below.
        int typeIndex = FightMgrUtil.GetAniformTypeIndex(true);
        bool isOK = LoadFXResForMonster(typeIndex, out m_playerFXPrefabPath);
        string doSth = string.Format("Load [{0}]", m_playerFXPrefabPath);
        SFXOuter.Log(doSth, isOK);

        m_loadingProgress = 0.3f;

        typeIndex = FightMgrUtil.GetAniformTypeIndex(false);
        isOK = LoadFXResForMonster(typeIndex, out m_opponentFXPerfabPath);
        doSth = string.Format("Load [{0}]", m_opponentFXPerfabPath);
        SFXOuter.Log(doSth, isOK);

        m_loadingProgress = 0.6f;

        ResPool soundsPool = SFXOuter.GetSoundsPool();
        isOK = soundsPool.Load(ResourcesConst.SubFolder_Sounds, SFXConst.PREFAB_FIGHT);
        doSth = string.Format("Load [{0}]", SFXConst.PREFAB_FIGHT);
        SFXOuter.Log(doSth, isOK);

        m_loadingProgress = 0.9f;
        m_loadingProgress = 1f;
    }

    private void HandleFightOver()
    {
        // Sound playback is cleared before the resources are released.
        SoundMgr.Instance.Clear();
        ResPool soundsPool = UIObjects.Instance.soundsEffectCfg.SoundsPool;
        // Each path is released and nulled so a later fight starts with none; the fight prefab
        // name is a constant and needs no reset.
        soundsPool.Release(m_playerFXPrefabPath);
        string doSth = string.Format("Release [{0}]", m_playerFXPrefabPath);
        CLog.Log(doSth);
        m_playerFXPrefabPath = null;
        soundsPool.Release(m_opponentFXPerfabPath);
        doSth = string.Format("Release [{0}]", m_opponentFXPerfabPath);
        CLog.Log(doSth);
        m_opponentFXPerfabPath = null;
        soundsPool.Release(SFXConst.PREFAB_FIGHT);
        doSth = string.Format("Release [{0}]", SFXConst.PREFAB_FIGHT);
        CLog.Log(doSth);
    }

    /// <summary>
    /// Ignores the stun counts and checks the controller's current state. Stunning starts the stun
    /// cheer, and anything else stops it.
    /// </summary>
    private void HandleStunChanged(FightRuntimeInfo runtime, int oldStun, int newStun)
    {
        if (runtime.controller.IsStunning)
        {
            SoundMgr.PlayCheerStunSound();
        }
        else
        {
            SoundMgr.StopCheerStunSound();
        }
    }

    /// <summary>
    /// Resolves the monster's sfxPrefabPath from its config and loads it. The path is output even
    /// when loading fails, so callers still log it and later release it. On success the asset, if
    /// it is an SFXAniformCfg, gets Init so its ability-name lookup is ready.
    /// </summary>
    private static bool LoadFXResForMonster(int monsterTypeIndex, out string prefabPath)
    {
        CharacterCfgEntry characterCfg = MonsterMgr.Instance.GetCfg(monsterTypeIndex);
        prefabPath = characterCfg.sfxPrefabPath;
        ResPool soundsPool = SFXOuter.GetSoundsPool();
        bool isOK = soundsPool.Load(ResourcesConst.SubFolder_Sounds, prefabPath);
        if (isOK)
        {
            // The asset may be another type; the as-cast then gives null and Init is skipped.
            SFXAniformCfg aniformCfg = soundsPool.Get(ResourcesConst.SubFolder_Sounds, prefabPath, true) as SFXAniformCfg;
            if (aniformCfg != null){
                aniformCfg.Init();
            }
        }
        return isOK;
    }

    /// <summary>
    /// Only failures produce output, as a warning; for example ("Load [sfx_ui]", false) writes
    /// "Load [sfx_ui] is fail."
    /// </summary>
    public static void Log(string doSth, bool isOK)
    {
        string tail = isOK ? "ok" : "fail";
        string message = doSth + " is " + tail + ".";
        if (!isOK)
        {
            CLog.LogWarning(message);
        }
    }
}
