using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Stateless;

using com.belnera.smash.proto;

using ResearchType = com.belnera.smash.proto.ResearchType;
using Transition = Stateless.StateMachine<FightMgr.State, FightMgr.Trigger>.Transition;

/// <summary>
/// Scene singleton: Awake stores the instance in s_instance and OnDestroy clears it, so Instance is
/// null before Awake and after the component is destroyed.
/// </summary>
public class FightMgr : MonoBehaviour {
	public GameObject gameCamera;
    /// <summary>
    /// Size of m_players. Slot 0 is the local player and slot 1 the opponent, as Player, Opponent
    /// and InitPlayer assume.
    /// </summary>
    private const int MAX_PLAYER_COUNT = 2;

    /// <summary>
    /// Returned by GetFightStage when no stage factors are configured; UpdateFightStage then leaves
    /// the opponent's stage unchanged.
    /// </summary>
    private const int INVALID_FIGHT_STAGE = -1;

    /// <summary>
    /// Keys looked up in FightConfiguration.configs by GetElementParams to fill the static element
    /// parameters.
    /// </summary>
    private const string KEY_ElementStrongParam = "ElementStrongParam";
    private const string KEY_ElementWeakParam = "ElementWeakParam";
    private const string KEY_ElementCommonParam = "ElementCommonParam";
    private const string KEY_ElementActiveLevel = "ElementActiveLevel";

	/// <summary>
	/// Optional indicator that SetStunned shows when the opponent's stun starts and hides when it
	/// ends; a null reference is left alone.
	/// </summary>
	public GameObject stunnedFlag;
	
	/// <summary>
	/// Fight phases. Init is the resting state before and after a fight, PreFight covers the intros
	/// after loading, Preparing is the gap between opponent attack sets, Attacking runs one attack
	/// set, CounterAttacking lasts while the opponent is stunned, OpponetStageChanging waits for a
	/// stage-change animation, and Finishing plays out the end.
	/// </summary>
	public enum State {
		Init,
		PreFight,
		Preparing,
		Attacking,
		CounterAttacking,
		OpponetStageChanging,
		Finishing
	}
	
	/// <summary>
	/// Inputs to the state machine. InitFightStateMachine sets which states permit, re-enter on or
	/// ignore each one; firing a trigger that the current state neither permits nor ignores makes
	/// Stateless throw.
	/// </summary>
	public enum Trigger {
		Prepare,
		Start,
		PreparingTimeout,
		AttackResult,
		AttackFinished,
		StunStarted,
		StunFinished,
		OpponentFrozenEnd,
		OpponentStageChangingBegin,
		OpponentStageChangingEnd,
        OpponentCounterAttack,
		Finish,
		Reset,
        Error
	}

    /// <summary>
    /// Lifecycle notifications: onFightReady fires at the end of PreFight entry, onFightStart when
    /// PreFight exits into Preparing, onFightEnd on entering Finishing, onFightFinish with the
    /// victory flag when Reset returns the machine to Init, and onFightExit and onFightUnload
    /// during UnloadAll.
    /// </summary>
    public event Action onFightReady;
    public event Action onFightStart;
    public event Action onFightEnd;
    public event Action<bool> onFightFinish;
    public event Action onFightUnload;
    public event Action onFightExit;

    /// <summary>
    /// Raised by UpdateFightStage when the opponent moves to a higher HP stage, after the stage
    /// buff is added and before the stage context changes.
    /// </summary>
    public event Action onFightStageChanging;

    /// <summary>
    /// Receives every event raised through TriggerEvent and TriggerEvents, including buff events
    /// forwarded by HandleBuffMgrEvent.
    /// </summary>
    public event Action<BaseEventArgs> onFightEvent;
	
	/// <summary>
	/// Consulted when the player loses; returning true marks a practice fight, and
	/// WaitFightScreenHide then skips the revive dialog.
	/// </summary>
	public delegate bool PracticeFightLoseHandler();

	public PracticeFightLoseHandler onPracticeFightLose;

	/// <summary>
	/// Consulted when the opponent goes down; returning true makes WaitOpponentDown skip
	/// CompleteFight.
	/// </summary>
	public delegate bool PracticeFightWinHandler();

	public PracticeFightWinHandler onPracticeFightWin;

	/// <summary>
	/// Timing band of a player deflect against the opponent's current attack, chosen by
	/// CheckForDeflecting from how far the attack animation has played.
	/// </summary>
	enum DeflectType {
		None,
		PrePerfect,
		Perfect,
		PostPerfect
	}
		
	/// <summary>
	/// Passed to CombatSequenceMgr.SetForcedSequence before each opponent attack set is built in
	/// OnEntryAttacking.
	/// </summary>
	public CombatSequenceMgr.AttackSequenceStep[] forcedSequence;

    /// <summary>
    /// Raised by CompleteFight for the winning side, before the victory and defeat animations
    /// start.
    /// </summary>
    public event Action OnPlayerWin, OnPlayerLose;
    /// <summary>
    /// Raised at the end of Revive, after the player is healed and the fight-over camera flag is
    /// cleared.
    /// </summary>
    public event Action OnPlayerRevive;
    public event Action OnSelectSpecialAction;
    public event Action OnShowSpecialSelection;
    public event Action OnPlayCombo;
	
	public static FightMgr Instance {
		get { return s_instance; }
	}

    public AttackerLevel OpponentLevelCfg {
        get { return m_opponentLevelCfg; }
    }
	
	/// <summary>
	/// All tuning comes from GameCore.FightCfg; this class only reads it, apart from the temporary
	/// addStun changes made and undone in the defend logic.
	/// </summary>
	public FightConfiguration configuration{
        get { return GameCore.FightCfg; }
	}

	/// <summary>
	/// Reason for a pause. PauseFight records a new type only while the current one is NotPause,
	/// and UpdateInputForSpecial still runs during SpecialPause and TutorialGamePause.
	/// </summary>
	public enum PauseType
	{
		NotPause,
		SpecialPause,
		GamePause,
		TutorialGamePause,
	}

    public int ReviveCount { get { return m_reviveCount; } }

    public bool IsSurrender { get { return m_isSurrender; } }

    public string ArenaSceneName { get { return m_arenaSceneName; } }
	
	/// <summary>
	/// Per-fight state built in StartLoadingForFight: both runtimes, the FightDetail sent to the
	/// server, the current attack set and the count of Preparing entries. Null until the first
	/// fight loads.
	/// </summary>
	FightContext m_context;
	
	AudioSource m_backgroundAudio;
	
    /// <summary>
    /// Per-slot player infos, created on first use by InitPlayer and reused by later fights.
    /// </summary>
    FightPlayerInfo[] m_players;
    OpponentInfo m_opponet;
	
	/// <summary>
	/// Time after which Finishing may reset to Init. Zero means CompleteFight has not set it yet,
	/// so UpdateFinishing keeps waiting.
	/// </summary>
	float m_finishingEndTime;
	
	string m_currentQTEButton;

    /// <summary>
    /// Set by Surrender. UpdateCommonInFight then drains the player's HP, OnEntryFinishing skips
    /// the defeat animations, and CommitFight reports SURRENDER and clears the flag.
    /// </summary>
    bool m_isSurrender = false;
	/// <summary>
	/// When true, PlayerAboutToHitLogicHandler treats the next player swing as Success once and
	/// clears the flag.
	/// </summary>
	bool m_dodgedToStunDetermined = false;
    /// <summary>
    /// End of the bonus-attack window opened after the player blocks or dodges; a player swing that
    /// arrives before it gets Bonus and resets it to zero.
    /// </summary>
    float m_bonusTime = 0;
	
	/// <summary>
	/// True when the special picker was opened from a controller button, so UpdateInputForSpecial
	/// also reads the directional buttons to choose a special.
	/// </summary>
	bool m_specialSelectionTriggeredByControl = false;

    public bool controllerControling;

    public static int preFightStage;

    /// <summary>
    /// Tuning for the opponent's level, looked up in InitPlayer for slot 1. It supplies the
    /// preparing interval, interims, deflect windows, spell-interrupt windows and perfect block and
    /// dodge times.
    /// </summary>
    AttackerLevel m_opponentLevelCfg;

    /// <summary>
    /// Revives taken in this fight. It sets the doubling revive cost and is reset to zero after the
    /// fight is committed.
    /// </summary>
    int m_reviveCount;

    /// <summary>
    /// Set in StartLoadingForFight while the practice-fight-over flag is still unset; CommitFight
    /// then reports the Tutorial fight type with class division 0.
    /// </summary>
    bool m_isTutorialFight = false;

    /// <summary>
    /// Intro clip the opponent chose. When both sides share a type or an animation set, the
    /// player's intro is asked to avoid it.
    /// </summary>
    string m_avoidIntro;

    /// <summary>
    /// Opponent attack recorded by CheckForDeflecting, so DoDeflectLogic can deal its leaked damage
    /// with the right hit parameters.
    /// </summary>
    AttackMove m_opponentBeDeflectedAttack;

    /// <summary>
    /// Element multipliers shared by every instance and the static damage helpers; ElementFactor
    /// loads them while the strong multiplier is still zero or below.
    /// </summary>
    static float s_elementStrongParam;
    static float s_elementWeakParam;
    static float s_elementCommonParam;
    static int s_elementActiveLevel;

    /// <summary>
    /// Cooldown end for CanSelectSpecial. It uses realtimeSinceStartup, so it keeps counting while
    /// the time scale is zero.
    /// </summary>
    float m_nextSelectSpecialTime;

    /// <summary>
    /// Block button state seen on the last frame, so UpdateInputForBlock reacts only to presses and
    /// releases.
    /// </summary>
    bool m_blocked;

    public GUIStyle m_debugErrorStyle;
    string m_debugErrorMsg;
	
#region State Machine
	
	/// <summary>
	/// Created in Awake, so every method that reads _sm needs Awake to have run first.
	/// </summary>
	StateMachine<State, Trigger> _sm;
	
	static FightMgr s_instance = null;
	
	/// <summary>
	/// Time scale in force once the fight started; CancelSlowMotion and ContinueFight restore this
	/// value.
	/// </summary>
	float m_originalTimeScale = 1;

    /// <summary>
    /// Public copy of the current state, refreshed every Update.
    /// </summary>
    public State showState = State.Init;
	
	/// <summary>
	/// Builds the state machine and the statistics monitor before any other component's Start can
	/// call into the manager.
	/// </summary>
	void Awake() {
		s_instance = this;
		m_players = new FightPlayerInfo[MAX_PLAYER_COUNT];
		m_pauseType = PauseType.NotPause;
		
        InitFightStateMachine();
        m_statisticsMonitor = new FightStatisticsMonitor(this);
	}
	
	/// <summary>
	/// Subscribes to stage, screen, buff and hit-pause events. It also registers the victory and
	/// defeat screens as extra loading tasks, so every later fight load preloads them.
	/// </summary>
	void Start() {
		FightStage.Instance.onCharacterChanged += HandleFightStageCharacterChanged;
		TUIScreenMgr.onBeforeScreenChanged += HandleUIScreenChanged;
		BuffMgr.Instance.onEvent += HandleBuffMgrEvent;

		onHitPauseEnd += HandleHitPauseEnd;

        PreloadUITask f1 = new PreloadUITask(UIObjects.UIScreen.FightVictory);
        PreloadUITask f2 = new PreloadUITask(UIObjects.UIScreen.FightDefeated);
        RegisterExtraLoading(f1, f1.DoPreload);
        RegisterExtraLoading(f2, f2.DoPreload);
	}
	
	void Update() {
		UpdateFightStateMachine();
	}

    void OnDestroy() {
        TUIScreenMgr.onBeforeScreenChanged -= HandleUIScreenChanged;
        BuffMgr.Instance.onEvent -= HandleBuffMgrEvent;
        s_instance = null;
    }

    /// <summary>
    /// Overload chain: results with no flag are reported from the defender's side unless isDefender
    /// is passed false. Every path ends in the BaseEventArgs overload that raises onFightEvent.
    /// </summary>
    void TriggerEvent(AttackResult result, int val, AbilityPrototype ability) {
        TriggerEvent(result, val, ability, true);
    }

    void TriggerEvent(AttackResult result, int val, AbilityPrototype ability, bool isDefender) {
        TriggerEvent(result, val, FightEventFlag.None, ability, isDefender);
    }

    void TriggerEvent(AttackResult result, int val, FightEventFlag flag, AbilityPrototype ability, bool isDefender) {
        TriggerEvent(new FightEventArgs(isDefender, val, ability, result, flag));
    }

    /// <summary>
    /// A null array raises nothing; otherwise each entry is raised in order.
    /// </summary>
    void TriggerEvents(BaseEventArgs[] args) {
        if (args == null) {
            return;
        }
        foreach (BaseEventArgs arg in args) {
            TriggerEvent(arg);
        }
    }

    void TriggerEvent(BaseEventArgs args) {
        if (onFightEvent != null) {
            onFightEvent(args);
        }
    }

    /// <summary>
    /// True in Preparing, Attacking, CounterAttacking and OpponetStageChanging;
    /// UpdateFightStateMachine uses the same test to gate count regeneration.
    /// </summary>
    public bool IsFighting {
        get {
            State state = _sm.State;
            return state != State.Init && state != State.PreFight && state != State.Finishing;
        }
    }
	
	/// <summary>
	/// Builds the transition table. Every fighting state returns to Init on Reset or Error, and
	/// Finish leads to Finishing from Preparing, Attacking and CounterAttacking. Finishing may
	/// restart with Start, and entering Init through Reset calls OnFightFinished, which reports the
	/// result.
	/// </summary>
	void InitFightStateMachine() {
		StateMachine<State, Trigger> sm = new StateMachine<State, Trigger>(State.Init);

        // Init ignores Finish, Reset and Error, so ResetFight, AbortFight and UnloadAll can fire
        // them with no fight running without an exception; only Prepare leaves Init.
        sm.Configure(State.Init).OnEntryFrom(Trigger.Reset, OnFightFinished).OnEntryFrom(Trigger.Finish, OnFightFinished).OnEntry(OnEntryInit).OnExit(OnExitInit)
			.Ignore(Trigger.Finish)
			.Ignore(Trigger.Reset)
            .Ignore(Trigger.Error)
            .Permit(Trigger.Prepare, State.PreFight);

        // PreFight waits for the Start trigger from StartFight; Finish is ignored here, and Reset
        // or Error return to Init.
        sm.Configure(State.PreFight).OnEntry(OnEntryPreFight).OnExit(OnExitPreFight)
			.Ignore(Trigger.Finish)
            .Permit(Trigger.Reset, State.Init)
            .Permit(Trigger.Error, State.Init)
			.Permit(Trigger.Start, State.Preparing);
		
        // Re-entering on OpponentFrozenEnd runs exit and then entry again, which cancels and
        // reschedules the OnPreparingDone timer and counts one more Preparing entry.
        sm.Configure(State.Preparing).OnEntry(OnEntryPreparing).OnExit(OnExitPreparing)
			.PermitReentry(Trigger.OpponentFrozenEnd)
			.Permit(Trigger.StunStarted, State.CounterAttacking)
			.Permit(Trigger.OpponentStageChangingBegin, State.OpponetStageChanging)
			.Permit(Trigger.PreparingTimeout, State.Attacking)
			.Permit(Trigger.Finish, State.Finishing)
            .Permit(Trigger.Reset, State.Init)
            .Permit(Trigger.Error, State.Init);
		
        // OpponentCounterAttack re-enters Attacking so a fresh attack set is built;
        // OnEntryAttacking never launches a special for that trigger.
        sm.Configure(State.Attacking).OnEntry(OnEntryAttacking).OnExit(OnExitAttacking)
			.Permit(Trigger.StunStarted, State.CounterAttacking)
			.Permit(Trigger.AttackFinished, State.Preparing)
			.Permit(Trigger.OpponentFrozenEnd, State.Preparing)
			.Permit(Trigger.OpponentStageChangingBegin, State.OpponetStageChanging)
			.PermitReentry(Trigger.OpponentCounterAttack)
			.Permit(Trigger.Finish, State.Finishing)
            .Permit(Trigger.Reset, State.Init)
            .Permit(Trigger.Error, State.Init);
		
        // A repeated StunStarted re-enters and clears stun again, and frozen-end events are
        // dropped while in this state.
        sm.Configure(State.CounterAttacking).OnEntry(OnEntryCounterAttacking).OnExit(OnExitCounterAttacking)
			.Ignore(Trigger.OpponentFrozenEnd)
			.Permit(Trigger.OpponentStageChangingBegin, State.OpponetStageChanging)
			.PermitReentry(Trigger.StunStarted)
			.Permit(Trigger.StunFinished, State.Preparing)
			.Permit(Trigger.Finish, State.Finishing)
            .Permit(Trigger.Reset, State.Init)
            .Permit(Trigger.Error, State.Init);
		
		// No entry or exit actions: the state only waits for EndOpponentStageChanging to fire
		// OpponentStageChangingEnd back to Preparing, and StunFinished is dropped.
		sm.Configure(State.OpponetStageChanging)
			.Ignore(Trigger.StunFinished)
			.Permit(Trigger.OpponentStageChangingEnd, State.Preparing)
            .Permit(Trigger.Reset, State.Init)
            .Permit(Trigger.Error, State.Init);
		
		// Start is permitted so a finishing fight, for example after a revive, can go straight
		// back to Preparing; repeated Finish calls are ignored.
		sm.Configure(State.Finishing).OnEntry(OnEntryFinishing).OnExit(OnExitFinishing)
			.Ignore(Trigger.Finish)
			.Ignore(Trigger.OpponentFrozenEnd) // 敌人如果在这里被冻结了，什么都不要处理。
			.Ignore(Trigger.OpponentStageChangingBegin) // 敌人如果在这里转身了，什么都不要处理。
            .Permit(Trigger.Reset, State.Init)
			.Permit(Trigger.Start, State.Preparing);
		
		
		_sm = sm;
	}

    /// <summary>
    /// Touch input stays off outside a fight; OnExitPreFight turns it back on when the fight
    /// starts.
    /// </summary>
    void OnEntryInit()
    {
        TouchScreenController.Instance.Disable();
    }

    void OnExitInit()
    {
        ClearCameraEffects();
    }

    /// <summary>
    /// Adds the character's active special skills as non-passive abilities. Skills with no ability,
    /// or with a passive one, are logged and skipped, and each added ability takes the skill's
    /// localized name.
    /// </summary>
    void AddSpecials(CharacterDataWrapper dataWrapper, FightRuntimeInfo runtime) {
		SkillTree tree = dataWrapper.skillTree;
		List<Skill> specials = tree.GetActiveSkills(ResearchType.SPECIALS);
		foreach (Skill s in specials) {
			AbilityPrototype ability = s.CurAbility as AbilityPrototype;
			if (ability == null) {
				CLog.LogError("Speical ability not found: specialId=" + s.ID);
				continue;
			}
				
			if (ability.type == AbilityPrototype.AbilityType.Passive) {
				CLog.LogWarning("Speical ability " + ability + " should not be Passive ability!");
				continue;
			}

            ability.abilityName = s.Prototype.LocalizedName();

			runtime.abilityMgr.AddAbility(ability);
		}
	}
		
	/// <summary>
	/// Counterpart of AddSpecials for gene skills, which must be passive; their effects reach the
	/// stats only when ApplyPassiveAbilities runs.
	/// </summary>
	void AddGenes(CharacterDataWrapper dataWrapper, FightRuntimeInfo runtime) {
		SkillTree tree = dataWrapper.skillTree;
		List<Skill> genes = tree.GetActiveSkills(ResearchType.GENES);
		foreach (Skill s in genes) {
			AbilityPrototype ability = s.CurAbility as AbilityPrototype;
			if (ability == null) {
				CLog.LogError("Gene ability not found: geneId=" + s.ID);
				continue;
			}
				
			if (ability.type != AbilityPrototype.AbilityType.Passive) {
				CLog.LogWarning("Gene ability " + ability + " should be Passive ability!");
				continue;
			}
			
			runtime.abilityMgr.AddAbility(ability);
		}
	}
	
	/// <summary>
	/// Copies every buff on the source runtime onto the fight runtime, with the fight runtime as
	/// both caster and target.
	/// </summary>
	void AddAniformBuffs(FightRuntimeInfo copyFromRuntime, FightRuntimeInfo runtime) {
		BuffInstance[] all = BuffMgr.Instance.GetAll(copyFromRuntime);
		foreach (BuffInstance instance in all) {
            BuffMgr.Instance.AddBuff(instance, runtime, runtime);
		}
	}


	
	/// <summary>
	/// Adds buffs named in the character data. Unknown names, and adds that return id 0, are logged
	/// and skipped without stopping the loop.
	/// </summary>
	void AddExtraBuffs(List<string> buffs, FightRuntimeInfo runtime) {
		foreach (string buffName in buffs) {
			BuffPrototype prototype = BuffMgr.Instance.GetPrototype(buffName);
			if (prototype == null) {
				CLog.LogError("Extra buff not found \"" + buffName + "\" for " + runtime.name);
				continue;
			}
			int id = BuffMgr.Instance.AddBuff(prototype, runtime, runtime);
			if (id == 0) {
				CLog.LogWarning("Extra buff not added \"" + buffName + "\" for " + runtime.name);
				continue;
			}
		}
	}
	
	/// <summary>
	/// Order: buffs carried on the character, its extra buffs, then the level's initial buffs and
	/// the global initial buffs for its side. Revive calls this again for the player.
	/// </summary>
	void AddBuffsForFight(FightRuntimeInfo runtime, CharacterDataWrapper dataWrapper) {
        AddAniformBuffs(dataWrapper.runtime, runtime);
        AddExtraBuffs(dataWrapper.data.extra_buffs, runtime);
		if (runtime.isPlayer) {
			BuffMgr.Instance.AddBuffs(m_opponentLevelCfg.player.initialBuffs, runtime, runtime);
			BuffMgr.Instance.AddBuffs(configuration.initialBuffPlayer, runtime, runtime);
		} else {
			BuffMgr.Instance.AddBuffs(m_opponentLevelCfg.opponent.initialBuffs, runtime, runtime);
			BuffMgr.Instance.AddBuffs(configuration.initialBuffOpponent, runtime, runtime);
		}
	}

    CharacterDataWrapper m_opponentDataWrapper;
    public CharacterDataWrapper OpponentDataWrapper
    {
        get { return m_opponentDataWrapper; }
    }
	
	/// <summary>
	/// Sets both fighters up once the characters are loaded: abilities and buffs, HP, intros and
	/// stage context. It then announces readiness and reports controller use.
	/// </summary>
	void OnEntryPreFight() {
		FightRuntimeInfo playerRt = m_context.player;
		FightRuntimeInfo oppoRt = m_context.opponent;

        CharacterDataWrapper dataCache = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		// A new wrapper is built for the opponent every fight and kept for OpponentDataWrapper and
		// for the combat sequence manager.
		CharacterDataWrapper dataOpponnet = new CharacterDataWrapper(Opponent.character);
        m_opponentDataWrapper = dataOpponnet;
        dataOpponnet.InitBuff();

		CombatSequenceMgr.attackerData = dataOpponnet;

		// The HP ratio is taken before passives change totalHP, so the player keeps the same
		// fraction: 50 of 100 is 0.5, and if passives raise the total to 120 the player restarts
		// at 60.
		float playerHpRate = (float)playerRt.hp / (float)playerRt.properties.totalHP;

		// Specials are granted to both sides only once the special-equip tutorial flag is set;
		// genes always apply.
		if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped)) {
            AddSpecials(dataCache, playerRt);
			AddSpecials(dataOpponnet, oppoRt);
		}
		AddGenes(dataCache, playerRt);
		AddGenes(dataOpponnet, oppoRt);
		AddBuffsForFight(playerRt, dataCache);
		AddBuffsForFight(oppoRt, dataOpponnet);
		playerRt.abilityMgr.ApplyPassiveAbilities();
		oppoRt.abilityMgr.ApplyPassiveAbilities();

		playerRt.hp = Mathf.RoundToInt(playerHpRate * playerRt.properties.totalHP);
        // The opponent always starts at full HP, whatever HP InitPlayer gave it.
        oppoRt.hp = oppoRt.properties.totalHP;
        m_context.detail.playerStartingHP = playerRt.hp;
        m_context.detail.opponentStartingHP = oppoRt.hp;

        //播放敌人战前语音
        ArbitraryCfg introCfg = oppoRt.controller.RandomIntro(null);
        m_avoidIntro = null;
        if (introCfg != null) {
            // Same type or same animation set means both intros could use the same clip, so its
            // name is kept for the player's intro to avoid.
            if (oppoRt.typeIndex == playerRt.typeIndex || MonsterMgr.Instance.GetCfg(oppoRt.typeIndex).animation == MonsterMgr.Instance.GetCfg(playerRt.typeIndex).animation) {
                m_avoidIntro = introCfg.anim.name;
            }
        }

        // The player's intro runs through Invoke after a configurable delay, 2 s by default, so it
        // follows the opponent's.
        float delay = configuration.configCache.GetFloat("PlayerIntroDelay", 2f);
        Invoke("PlayPlayerIntro", delay);
		
		FightStage.Instance.InitStageContext();
        GameEventMgr.Instance.StartListenFightEvents();

        if (onFightReady != null)
        {
            onFightReady();
        }

		// Non-touch controllers report a FightWithController event once at fight start.
		if (Devices.ControllerType != Devices.ControllerTypes.TouchScreen) {
			TriggerEvent(AttackResult.FightWithController, 0, null);
		}
	}
	
	/// <summary>
	/// Only the move into Preparing starts the fight; an exit through Reset or Error skips input,
	/// timing and the time scale.
	/// </summary>
	void OnExitPreFight(Transition transition) {
		if (transition.Destination != State.Preparing) {
			return;
		}

		TouchScreenController.Instance.Enable(TouchScreenController.SwipeToButtonType.ForFight);
        // Stores the start timestamp; CompleteFight later turns it into a duration.
        m_context.detail.fightTime = Time.time;
		
		Time.timeScale = configuration.fightTimeScale;
		// Records the fight time scale as the value that ContinueFight and CancelSlowMotion
		// restore.
		m_originalTimeScale = Time.timeScale;
        if (onFightStart != null)
        {
            onFightStart();
        }
	}
	
	/// <summary>
	/// Schedules the end of the gap before the next attack set fightInterval seconds later, in
	/// scaled time, and counts another round.
	/// </summary>
	void OnEntryPreparing(Transition transition) {
		Invoke("OnPreparingDone", m_opponentLevelCfg.fightInterval);
		m_context.fightCount++;
	}
	
	/// <summary>
	/// Cancelling the pending timeout means leaving Preparing early, or re-entering it, leaves at
	/// most one scheduled call.
	/// </summary>
	void OnExitPreparing() {
		if (IsInvoking("OnPreparingDone")) {
			CancelInvoke("OnPreparingDone");
		}
	}
	
	/// <summary>
	/// The CanFire check drops a timeout that arrives after the state has moved on.
	/// </summary>
	void OnPreparingDone() {

		if (!_sm.CanFire(Trigger.PreparingTimeout))
		{
			return;
		}
		_sm.Fire(Trigger.PreparingTimeout);
	}

    /// <summary>
    /// Called through Invoke from OnEntryPreFight.
    /// </summary>
    private void PlayPlayerIntro()
    {
        m_context.player.controller.RandomIntro(m_avoidIntro);
    }

    /// <summary>
    /// Passes the level's interim animation names to the opponent controller before every attack
    /// set.
    /// </summary>
    void SetInterimAni(){
        List<string> interimList = new List<string>();

		AnimationController uaa = FightStage.Instance.opponetController;

        for (int i = 0; i < m_opponentLevelCfg.interims.Length; i++) {
            interimList.Add(m_opponentLevelCfg.interims[i]);
        }

        uaa.Interim(interimList);
    }

    /// <summary>
    /// Picks uniformly among the specials of the given type; returns null when none match.
    /// </summary>
    AbilityPrototype GetTurnedSpecial(List<AbilityPrototype> specials, AbilityPrototype.AbilityType type) {
        List<AbilityPrototype> result = new List<AbilityPrototype>();
        for (int i = 0; i < specials.Count; i++) {
            if (specials[i].type == type) {
                result.Add(specials[i]);
            }
        }

        if (result.Count == 0) {
            return null;
        }
        return result[UnityEngine.Random.Range(0, result.Count)];
    }

    /// <summary>
    /// Chooses the opponent's special from the player's HP. Above 60% a roll of 0 to 9 picks melee
    /// on 0 to 7 (80%), above 30% on 0 to 4 (50%), and otherwise melee always. Example: player at
    /// 45% HP with roll 6 looks for a spell. If the chosen type has none, any active special is
    /// drawn.
    /// </summary>
    AbilityPrototype AISpecialTurning() {
        FightRuntimeInfo player = m_context.player;
        FightRuntimeInfo oppo = m_context.opponent;
        int turn = UnityEngine.Random.Range(0, 10);
        float playerHpRate = (float)player.hp / (float)player.properties.totalHP;

        List<AbilityPrototype> activeSpecials = oppo.abilityMgr.ActiveAbilities;
        AbilityPrototype turnedSpecial = null;
        if (playerHpRate > 0.6f) {
            if (turn < 8) {
                turnedSpecial = GetTurnedSpecial(activeSpecials, AbilityPrototype.AbilityType.Melee);
            } else {
                turnedSpecial = GetTurnedSpecial(activeSpecials, AbilityPrototype.AbilityType.Spell);
            }
        } else if (playerHpRate > 0.3f) {
            if (turn < 5) {
                turnedSpecial = GetTurnedSpecial(activeSpecials, AbilityPrototype.AbilityType.Melee);
            } else {
                turnedSpecial = GetTurnedSpecial(activeSpecials, AbilityPrototype.AbilityType.Spell);
            }
        } else {
            turnedSpecial = GetTurnedSpecial(activeSpecials, AbilityPrototype.AbilityType.Melee);
        }

        // Callers only get here with at least one active special, so this draw always has
        // something to pick.
        if (turnedSpecial == null) {
            return activeSpecials[UnityEngine.Random.Range(0, activeSpecials.Count)];
        }

        return turnedSpecial;
    }
	
	/// <summary>
	/// Starts one opponent turn: a special when fury is full and the level and stage thresholds are
	/// met, otherwise a generated attack set queued on the opponent controller. Failures fire
	/// AttackFinished to go back to Preparing.
	/// </summary>
	void OnEntryAttacking(Transition transition) {
		AnimationController playerController = FightStage.Instance.opponetController;
		if (playerController == null) {
			// With no opponent controller the fight drops straight back to Init.
			_sm.Fire(Trigger.Error);
			return;
		}

        SetInterimAni();

		FightRuntimeInfo oppoRt = m_context.opponent;

		List<AbilityPrototype> activeSpecials = oppoRt.abilityMgr.ActiveAbilities;

        
        // Only entries from PreparingTimeout can launch a special; the OpponentCounterAttack
        // re-entry always builds a regular set.
        if (transition.Trigger != Trigger.OpponentCounterAttack && oppoRt.level >= configuration.opponentSpecialBeginLevel && oppoRt.stage >= configuration.opponentSpecialBeginStage && oppoRt.IsFuryFull && activeSpecials.Count > 0) {
			// 发动随机怒火技能
            AbilityPrototype turnedSpecial = AISpecialTurning();
            // On failure the turn ends at once; on success the special's animation carries the
            // rest of the turn.
            if (!DoSpecialAttack(m_context.opponent, turnedSpecial)) {
                CLog.LogWarning("Failed to do random special attack: " + turnedSpecial);
				_sm.Fire(Trigger.AttackFinished);
			}
			return;
		}
		
		// 发动一连击
		
		CombatSequenceMgr.SetForcedSequence(forcedSequence);
        AttackSet attackSet = CombatSequenceMgr.CreateAttackSet(m_context.opponent.abilityMgr.attacks, oppoRt);
		if (attackSet == null) {
			CLog.LogWarning("Failed to create random attack set");
			_sm.Fire(Trigger.AttackFinished);
			return;
		}
	
		// Counts attack sets started by the opponent.
		oppoRt.sequenceAttackCount++;

        m_context.attackSet = attackSet;
		
		if (playerController != null) {
            List<AnimationController.AttackSequenceSegment> attackSequence = AttackSetToAttackSequence(playerController, attackSet);
			if (attackSequence != null) {
				playerController.SetAttackQueue(attackSequence);
			}
		}
	}
	
	/// <summary>
	/// Resolves the animation clip for a move's ability and direction on the given controller.
	/// </summary>
	string AttackMoveToAnimation(AnimationController controller, AttackMove move) {
        return CharacterHelper.GetAbilityAnimation(controller, move.ability, move.direction);
	}
	
	/// <summary>
	/// Converts each move into an attack segment whose time scale is the inverse of the opponent's
	/// speed factor: speed 1.25 gives scale 0.8. Moves without an animation are dropped, so the
	/// queue can be shorter than the set.
	/// </summary>
	List<AnimationController.AttackSequenceSegment> AttackSetToAttackSequence(AnimationController opponetController, AttackSet attackSet) {
        List<AnimationController.AttackSequenceSegment> list = new List<AnimationController.AttackSequenceSegment>();
		for (int i = 0; i < attackSet.moves.Length; i++) {
			AttackMove move = attackSet.moves[i];
			string name = AttackMoveToAnimation(opponetController, move);
			if (string.IsNullOrEmpty(name)) {
				continue;
			}
        
			AbilityPrototype testAbility = move.ability;
			float speed = SpeedCalculator.GetSpeedFactor(m_context.opponent.properties, m_context.opponent.properties.agility, m_context.player.properties.agility, false, testAbility.category);
            AnimationController.AttackSequenceSegment segment = new AnimationController.AttackSequenceSegment();
            segment.type = AnimationController.AttackSequenceSegment.Type.Attack;
			segment.name = name;
			segment.times = new AbilityTimes();
			
			segment.times.useOriginal = true;
            segment.times.scale = 1 / speed;

            segment.passby = move;

            segment.option = move.animationOption;

			list.Add(segment);
		}
		
		return list;
	}
	
	/// <summary>
	/// Between turns the opponent's stun shrinks: with stun 50, stunTurnFactor 0.5 and stunReduce
	/// 0.8 the value floors to 20, so ModifyStun applies -30. Stun time is scaled by the matching
	/// time factors.
	/// </summary>
	void OnExitAttacking(Transition transition) {
		FightRuntimeInfo oppoRt = m_context.opponent;

		int finalStun = Mathf.FloorToInt(oppoRt.stun * configuration.stunTurnFactor * oppoRt.properties.stunReduce);

        // A negative change skips the regen scaling in ModifyStun, but it still has no effect
        // until the deflect script mark is over.
        ModifyStun(oppoRt, finalStun - oppoRt.stun);
        oppoRt.stunTime = oppoRt.stunTime * configuration.stunTimeTurnFactor * oppoRt.properties.stunTimeReduce;
	}
	
	/// <summary>
	/// Stun is used up when the counter-attack window opens: stun and stun time go to zero, the
	/// stunned flag is set and queued opponent attacks are cleared.
	/// </summary>
	void OnEntryCounterAttacking(Transition transition) {
		FightRuntimeInfo oppoRt = m_context.opponent;
        ModifyStun(oppoRt, 0 - oppoRt.stun);
        oppoRt.stunTime = 0;
		oppoRt.stunned = true;
		oppoRt.controller.ClearAttackQueue();
	}
	
	/// <summary>
	/// Combos in progress are cleared and the stunned flag dropped when the window closes.
	/// </summary>
	void OnExitCounterAttacking(Transition transition) {
        ComboController.Instance.ClearAll();
		FightRuntimeInfo oppoRt = m_context.opponent;
		oppoRt.stunned = false;
	}
	
	/// <summary>
	/// Surrender completes at once. Otherwise the loser's buffs are removed, the loser plays a
	/// defeat animation, and the flow resumes 2 s later through WaitOpponentDown or WaitPlayerDown.
	/// </summary>
	void OnEntryFinishing() {
        if (onFightEnd != null)
        {
            onFightEnd();
        }

        if (m_isSurrender)
        {
            CompleteFight();
        }
		else if (m_context.detail.victory) {
			BuffMgr.Instance.DelAll(m_context.opponent);
			FightStage.Instance.opponetController.RandomDefeated();
			FightStage.Instance.playerController.ClearAttackQueue();
			Invoke("WaitOpponentDown", 2);
		}
		else {
			BuffMgr.Instance.DelAll(m_context.player);
			FightStage.Instance.playerController.RandomDefeated();
			FightStage.Instance.opponetController.ClearAttackQueue();
			Invoke("WaitPlayerDown", 2);
		}
	}
	
	/// <summary>
	/// Calls CompleteFight unless a practice-fight handler takes over.
	/// </summary>
	void WaitOpponentDown() {
		bool isPracticeFight = false;
		if (onPracticeFightWin != null) {
			isPracticeFight = onPracticeFightWin();
		}
		
		if (!isPracticeFight) {
			CompleteFight();
		}
	}

	/// <summary>
	/// Hides the fight UI and waits half a second before choosing between the practice handler and
	/// the revive dialog.
	/// </summary>
	void WaitPlayerDown() {
		EndFightEffect.instance.HideFightScreenUI();

	    Invoke("WaitFightScreenHide", 0.5f);
	}
	
	/// <summary>
	/// A loss outside practice opens the revive dialog rather than calling CompleteFight.
	/// </summary>
	void WaitFightScreenHide() {
		bool isPracticeFight = false;
		if (onPracticeFightLose != null) {
			isPracticeFight = onPracticeFightLose();
		}
		
		if (!isPracticeFight) {
			TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogRevive, true);
		}
	}


    /// <summary>
    /// Restores the player for another round. Buffs and passives are applied again, defence counts
    /// refilled, fury emptied and HP raised to totalHP; no trigger is fired here.
    /// </summary>
    public void Revive()
    {
        FightRuntimeInfo playerRt = m_context.player;

        AddBuffsForFight(playerRt, PlayerDataMgr.Instance.CurrentCharacterWrapper);
        playerRt.abilityMgr.ApplyPassiveAbilities();
        playerRt.blockCount = playerRt.properties.maxBlockCount;
        playerRt.dodgeCount = playerRt.properties.maxDodgeCount;
        playerRt.deflectCount = playerRt.properties.maxDeflectCount;
        // ModifyFuryPreciously skips regen scaling, so exactly the current fury is removed.
        ModifyFuryPreciously(playerRt, -playerRt.fury);
        // Healing by the gap brings HP to totalHP with one onHpChanged event.
        ModifyHP(playerRt, playerRt.properties.totalHP - playerRt.hp);

        FightStage.Instance.playerController.RandomReviving();
        PlayEffect.PlayFX(playerRt, "Resurrection", 0, null);
        SoundMgr.PlayRecoverHealSound();

        CameraMgr.isFightOver = false;
        if (OnPlayerRevive != null)
            OnPlayerRevive();
    }

    /// <summary>
    /// Each revive costs 2 to the power of the new count in soft currency: the first costs 2, the
    /// second 4, the third 8.
    /// </summary>
    public void HandleReviveRsp(global::com.belnera.smash.proto.Message msg)
    {
        m_reviveCount++;
        PlayerDataMgr.Instance.SoftCurrency -= (int)Mathf.Pow(2, m_reviveCount);

        Revive();
    }

    /// <summary>
    /// Last step of a fight: records remaining HP, resumes a paused game, clears specials and all
    /// buffs, plays victory and defeat animations, sets the Finishing timeout and turns fightTime
    /// into a duration. It then schedules the result display.
    /// </summary>
    public void CompleteFight()
    {
        m_context.detail.playerRemainingHP = m_context.player.hp;
        m_context.detail.playerTotalHP = m_context.player.properties.totalHP;

        if (PauseManager.Instance != null && PauseManager.Instance.Paused)
        {
            PauseManager.Instance.Continue();
        }
        ClearSpecialRelated();
        BuffMgr.Instance.DelAll(m_context.opponent, true);
        BuffMgr.Instance.DelAll(m_context.player, true);
        if (m_context.detail.victory)
        {
            if (OnPlayerWin != null)
                OnPlayerWin();

            FightStage.Instance.playerController.ClearAttackQueue();
            FightStage.Instance.playerController.RandomVictory();
            FightStage.Instance.opponetController.RandomDefeated();
        }
        else
        {
            if (OnPlayerLose != null)
                OnPlayerLose();

            FightStage.Instance.playerController.RandomDefeated();
            FightStage.Instance.opponetController.ClearAttackQueue();
            FightStage.Instance.opponetController.RandomVictory();
        }

        m_finishingEndTime = Time.time + configuration.finishingTime;
        // fightTime held the start timestamp: a fight that started at 30 s and ends at 95 s lasted
        // 65 s.
        m_context.detail.fightTime = Time.time - m_context.detail.fightTime;

        InvokeDisplayFightResult();

        ControllerMgr.CloseKeyFilter();
    }

    /// <summary>
    /// Callback handed to the result screens. The commit runs in a coroutine that waits until the
    /// network client is idle.
    /// </summary>
    void ReadyCommitFight()
    {
        StartCoroutine("DelayedCommitFight");
    }

    /// <summary>
    /// Polls every 0.1 s. The tutorial flag is cleared only after CommitFight has read it for the
    /// request.
    /// </summary>
    IEnumerator DelayedCommitFight()
    {
        while (NetworkClient.Instance.IsBusy)
        {
            yield return new WaitForSeconds(0.1f);
        }
        CommitFight();
        TutorialConller.Instance.tutorialing = false;
    }
	
	/// <summary>
	/// Clearing the timestamp stops UpdateFinishing from resetting a later fight early.
	/// </summary>
	void OnExitFinishing() {
		m_finishingEndTime = 0;
	}
	
	/// <summary>
	/// Per-frame dispatcher: regenerates the player's defence counts while fighting, then runs the
	/// input and logic updates for the current state. Init, PreFight and OpponetStageChanging do
	/// nothing per frame.
	/// </summary>
	void UpdateFightStateMachine() {
		State state = _sm.State;

        showState = state;
		
        if (state != State.Init && state != State.PreFight && state != State.Finishing) {
			UpdateBlockCount();
			UpdateDodgeCount();
			UpdateDeflectCount();
		}
		
		switch (state) {
		case State.Init: {
			break;
		}
		case State.PreFight: {
			break;
		}
		case State.Preparing: {
			UpdateInputAttacking();
			UpdatePreparing();
			break;
		}
		case State.Attacking: {
			UpdateInputAttacking();
			UpdateAttacking();
			break;
		}
		case State.CounterAttacking: {
			UpdateInputCounterAttacking();
			UpdateCounterAttacking();
			break;
		}
		case State.OpponetStageChanging: {
			break;
		}
		case State.Finishing: {
			UpdateFinishing();
			break;
		}
		default: {
			break;
		}
		}	
	}

	/// <summary>
	/// Preparing only watches for finish, surrender, stage change and stun; the next attack comes
	/// from the OnPreparingDone timer.
	/// </summary>
	void UpdatePreparing() {
		if (UpdateCommonInFight()) {
			return;
		}
	}

	/// <summary>
	/// Time the opponent was first seen idle during Attacking; zero means the timer is not running.
	/// </summary>
	float m_idleStartTime = 0f;
	/// <summary>
	/// Ends the turn once the opponent controller has stayed idle for at least 0.1 s. First seen
	/// idle at 10.00 s starts the clock, a frame at 10.05 s waits, and a frame at 10.11 s fires
	/// AttackFinished. Any non-idle frame restarts the count.
	/// </summary>
	void UpdateAttacking() {
		if (UpdateCommonInFight()) {
			return;
		}

        AnimationController opponentAC = FightStage.Instance.opponetController;
        if (!opponentAC.IsIdle)
        {
            if (m_idleStartTime > 0f)
                m_idleStartTime = 0f;

            return;
        }

        if (m_idleStartTime == 0f)
        {
            m_idleStartTime = Time.time;
            return;
        }

        if (Time.time - m_idleStartTime < 0.1f)
        {
            return;
        }

        m_idleStartTime = 0f;
		_sm.Fire(Trigger.AttackFinished);
	}
	
	void UpdateCounterAttacking() {
		UpdateCommonInFight();
	}
	
	/// <summary>
	/// Shared checks in priority order; returns true when one of them acted, so the caller stops
	/// for this frame. A dead side fires Finish, surrender zeroes the player's HP so the next frame
	/// finishes, and then stage change and stun are tried.
	/// </summary>
	bool UpdateCommonInFight() {
		if (IsFinished(false)) {
			_sm.Fire(Trigger.Finish);
			return true;
		}

        if (m_isSurrender) {
			ModifyHP(m_context.player, 0 - m_context.player.hp);
			return true;
		}
		
		if (UpdateFightStage()) {
			return true;
		}
		
		if (CheckForStun()) {
            // When a stun starts, players with an active combo skill get the OnPlayCombo prompt.
            SkillTree tree = PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree;
            bool hasCombeSkill = tree.HasActiveSkill(ResearchType.COMBOS);
            if (hasCombeSkill && OnPlayCombo != null)
            {
                OnPlayCombo();
            }
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Once the finishing time has passed and both controllers are idle or gone, Reset returns to
	/// Init, whose entry reports onFightFinish.
	/// </summary>
	void UpdateFinishing() {
		if (m_finishingEndTime > 0 && m_finishingEndTime <= Time.time) {
			if (FightStage.Instance.opponetController == null || FightStage.Instance.opponetController.IsIdle) {
				if (FightStage.Instance.playerController == null || FightStage.Instance.playerController.IsIdle) {
					_sm.Fire(Trigger.Reset);
				}
			}
		}
	}
	
	/// <summary>
	/// Opponent death is checked first, so if both sides are dead the fight counts as a victory.
	/// detail.victory is set either way; the result screen opens only when showResult is true.
	/// </summary>
	bool IsFinished(bool showResult) {
		if (!m_context.opponent.IsAlive) {
			m_context.detail.victory = true;
			if (showResult) {
				ShowResult(true, m_context.detail);
			}
			return true;
		}
		
		if (!m_context.player.IsAlive) {
			m_context.detail.victory = false;
			if (showResult) {
				ShowResult(false, m_context.detail);
			}
			return true;
		}
		
		return false;
	}

    /// <summary>
    /// Start gate: needs a selected opponent and met start requirements, then asks the opponent
    /// manager for the opponent's character data.
    /// </summary>
    public bool StartLoading() 
    {
        OpponentInfo opponentInfo = OpponentMgr.Instance.selectedOpponent;
        if (opponentInfo == null)
        {
            return false;
        }

        if (!ButtonStartFight.instance.CheckForRequirements())
        {
            return false;
        }

        return OpponentMgr.Instance.RequestCharacterData();
    }

	/// <summary>
	/// Fires Start when permitted, which is in PreFight and Finishing.
	/// </summary>
	public bool StartFight() {
		if (!_sm.CanFire(Trigger.Start))
		{
			return false;
		}
		
		_sm.Fire(Trigger.Start);
		return true;
	}
	
	/// <summary>
	/// Builds both fighters from the loaded data and starts loading. Slot 0 uses the player's
	/// current HP, and slot 1 uses 100000, which OnEntryPreFight later overwrites with totalHP.
	/// Guardian opponents use their level's model scale.
	/// </summary>
	public bool OnOpponentCharacterDataLoaded(CharacterData characterData, OpponentInfo opponent) {
		if (opponent == null) {
			return false;
		}
		
		m_opponet = opponent;

        // Fires Finish first; with the machine in Init this trigger is ignored.
        ResetFight();
        InitPlayer(0, PlayerDataMgr.Instance.UserName, PlayerDataMgr.Instance.CurrentCharacter, PlayerDataMgr.Instance.CurrentCharacterWrapper.runtime.hp);
        float scale = 1;
        if (opponent.isGuardian)
        {
            GuardianLevel guardianLevel = configuration.GetGuardianCfg(characterData.level);
            if (guardianLevel != null)
            {
                scale = guardianLevel.modelScale;
            }
        }
        InitPlayer(1, opponent.ownerName, characterData, 100000, scale);

		bool ret = StartLoadingForFight();

        return ret;
	}
	
	/// <summary>
	/// Checks both slots, the Prepare trigger and the client state, then builds a new FightContext.
	/// Boss fights with a pending dialog hand over to the boss screen, and otherwise loading starts
	/// here. Returns true once the context is built, even when the boss screen defers loading.
	/// </summary>
	public bool StartLoadingForFight() {
		if (Player == null || Opponent == null) {
			return false;
		}
		
		FightRuntimeInfo playerRt = Player.runtime;
		FightRuntimeInfo oppoRt = Opponent.runtime;
		if (playerRt == null || oppoRt == null) {
			return false;
		}

		if (!_sm.CanFire(Trigger.Prepare)) {
			return false;
		}

        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.FightLoadBegin))
        {
            return false;
        }
		
		FightDetail detail = new FightDetail();
		detail.ownerName = Opponent.ownerName;
		detail.character = Opponent.character;
		
		FightContext context = new FightContext();
		context.player = playerRt;
		context.opponent = oppoRt;
		context.detail = detail;
		context.fightCount = 0;

		m_context = context;
		
		// Captured at load time, so CommitFight reports the fight type that applied when this
		// fight began.
		m_isTutorialFight = !PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over);
		
		ScreenOpponentMgr ssMgr = ScreenOpponentMgr.Instance;
		if (ssMgr && (ssMgr.CurrentScene.SelectedFightType.fightType == ScreenOpponentMgr.FightType.BOSS_FIGHT && BossFightDialogTagMgr.CheckFightBossDialogTag(ssMgr.CurrentScene.relatedClassDivision))) {
			ssMgr.EnterScreenBossFight();
        }else {
            StartLoadProcess();
        }

		return true;
	}

    /// <summary>
    /// Moves the client state into fight loading before the loading coroutine starts.
    /// </summary>
    public void StartLoadProcess()
    {
        // Actually start fight.
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.FightLoadBegin);
        StartCoroutine(LoadForFightProcess());
    }

    void AbortFightLoading() {
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.FightLoadAbort);
    }

    List<StartFightTask.ExtraLoadingInfo> m_extraLoading = new List<StartFightTask.ExtraLoadingInfo>();
    /// <summary>
    /// Queues a task and callback that every later StartFightTask receives. The list lives across
    /// fights, and registering the same pair twice adds two entries.
    /// </summary>
    public void RegisterExtraLoading(ITask task, Action onLoad)
    {
        StartFightTask.ExtraLoadingInfo extraLoadInfo = new StartFightTask.ExtraLoadingInfo();
        extraLoadInfo.task = task;
        extraLoadInfo.onLoad = onLoad;
        m_extraLoading.Add(extraLoadInfo);
    }

    /// <summary>
    /// Removes the first entry whose task and callback both match; nothing happens if none does.
    /// </summary>
    public void UnregisterExtraLoading(ITask task, Action onLoad)
    {
        StartFightTask.ExtraLoadingInfo extraLoadInfo = m_extraLoading.Find(c => c.task == task && c.onLoad == onLoad);
        if (extraLoadInfo == null)
        {
            return;
        }

        m_extraLoading.Remove(extraLoadInfo);
    }

    /// <summary>
    /// Bundle name derived from the character's model config and skin.
    /// </summary>
    public string GetModelBundle(FightPlayerInfo info)
    {
        CharacterCfgEntry cfgEntry = MonsterMgr.Instance.GetCfg(info.runtime.typeIndex);
        string bundleName = GameCharacterLoader.GetModelBundleName(cfgEntry.model, info.runtime.skinId);
        return bundleName;
    }

    /// <summary>
    /// When both fighters share one bundle it is unloaded once.
    /// </summary>
    void UnloadFightAssetBundles(string opponentBundle, string playerBundle)
    {
        ResourceMgr.UnloadAssetBundle(opponentBundle, "FightPreviewOpponnet");
        if (opponentBundle != playerBundle)
        {
            ResourceMgr.UnloadAssetBundle(playerBundle, "FightPreviewDefender");
        }
    }

    /// <summary>
    /// Drops the first six characters and appends _prev: prefixwolf becomes wolf_prev. Names
    /// shorter than six characters throw ArgumentOutOfRangeException.
    /// </summary>
    string GetPreviewTextureName(string bundleName)
    {
        return bundleName.Substring(6) + "_prev";
    }

    /// <summary>
    /// Loading coroutine. The order is preview bundles and textures for the loading screen, the
    /// arena scene, the player and then the opponent character, ability configs, controllers into
    /// the context, remaining tasks, and only then camera, fight screen and Prepare. PreFight entry
    /// plays intros through both controllers, so Prepare has to come last. A failed step aborts the
    /// client state and unwinds what was loaded.
    /// </summary>
    IEnumerator LoadForFightProcess()
    {
        m_arenaSceneName = ArenaMgr.GetArenaNameById(m_opponet.fightArena);
        // An unknown arena aborts before anything is loaded and re-enables UI operation.
        if (string.IsNullOrEmpty(m_arenaSceneName))
        {
            AbortFightLoading();
            MessageBox.Show(Localization.Localize("DIALOG_ARENA_NOT_AVAIABLE"));
            TUIScreenMgr.EnableOperation();

            yield break;
        }
		
        string opponentBundle = GetModelBundle(Opponent);
        string playerBundle = GetModelBundle(Player);
        // The opponent bundle is loaded first, and the player bundle only when it differs.
        yield return StartCoroutine(ResourceMgr.LoadAssetBundle(opponentBundle, "FightPreviewOpponnet"));
        if (opponentBundle != playerBundle)
        {
            yield return StartCoroutine(ResourceMgr.LoadAssetBundle(playerBundle, "FightPreviewPlayer"));
        }
        string playerTextureName = GetPreviewTextureName(playerBundle);
        Texture playerPreviewTexture = ResourceMgr.Load(playerBundle, playerTextureName, typeof(Texture)) as Texture;
        if(playerPreviewTexture == null)
        {
            playerPreviewTexture = ResourceMgr.Load(playerBundle, playerTextureName, typeof(Texture)) as Texture;
        }

        string opponentTextureName = GetPreviewTextureName(opponentBundle);
        Texture opponentPreviewTexture = ResourceMgr.Load(opponentBundle, opponentTextureName, typeof(Texture)) as Texture;
        if (opponentPreviewTexture == null)
        {
            opponentPreviewTexture = ResourceMgr.Load(opponentBundle, opponentTextureName, typeof(Texture)) as Texture;
        }
		
		Loading.SetPreviewTextures(playerPreviewTexture, opponentPreviewTexture);
		
        TUIScreenMgr.Instance.CloseAllScreens(true);
        TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.FightLoading, true);

        StartFightTask startFightTask = new StartFightTask(m_extraLoading);
        Loading.SetLoadingOperation(startFightTask);

        yield return new WaitForSeconds(0.1f);
		
	    TUIScreenMgr.EnableOperation();
        // Waits for the loading screen's intro animation before the heavy loading starts.
        while (!Loading.animationIsPlayed)
        {
            yield return new WaitForSeconds(0.5f);
        }

		// The opponent's attack sequence config is named after its lowercased config name plus
		// _sequence.
		string opponentName = MonsterMgr.Instance.GetCfg(m_context.opponent.typeIndex).name.ToLower();
        string opponentSequenceFile = opponentName + "_sequence";
        CombatSequenceMgr.LoadSequenceCfgFile(opponentSequenceFile);
		
        // Frees unused screens, the preview character and unused assets before the arena loads.
        ScreenFactory.Instance.UnloadUnused();
		PreviewStage.Instance.UnloadCharacter(false);	
        yield return Resources.UnloadUnusedAssets();

        // Load arena
        AsyncOperation loadSceneOperation = Application.LoadLevelAsync(m_arenaSceneName);
        if (loadSceneOperation == null)
        {
            CLog.LogError("LoadLevelAsync failed: " + m_arenaSceneName);
        }

        // Handed to the StartFightTask before the scene load is awaited.
        startFightTask.loadingOperation = loadSceneOperation;

        yield return loadSceneOperation;

        startFightTask.Next();

        // Load player
        int playerAniformIndex = m_context.player.typeIndex;
        int playerAnifromSkin = m_context.player.skinId;
        FightStage.Instance.LoadCharacter(true, playerAniformIndex, playerAnifromSkin);
        // Character loading is polled every 0.1 s; a null controller afterwards means the load
        // failed.
        while (FightStage.Instance.LoadingPlayer)
        {
            yield return new WaitForSeconds(0.1f);
        }
        if (FightStage.Instance.playerController == null)
        {
            UnloadFightAssetBundles(opponentBundle, playerBundle);
            AbortFightLoading();
            CLog.LogError("Player can not be loaded: " + playerAniformIndex);
            Loading.StopLoading();
            TUIScreenMgr.Instance.ReturnToParentScreen();
            yield break;
        }


        // Characters loaded
        m_context.player.abilityMgr.counterAttack = MonsterMgr.Instance.GetCfg(playerAniformIndex).LoadCounterAttack();

        startFightTask.Next();

        // Load opponent
        int opponentAniformIndex = m_context.opponent.typeIndex;
        int opponentAniformSkin = m_context.opponent.skinId;
        FightStage.Instance.LoadCharacter(false, opponentAniformIndex, opponentAniformSkin);
        while (FightStage.Instance.LoadingOpponent)
        {
            yield return new WaitForSeconds(0.1f);
        }

        if (FightStage.Instance.opponetController == null)
        {
            UnloadFightAssetBundles(opponentBundle, playerBundle);
            AbortFightLoading();
            CLog.LogError("Opponent can not be loaded: " + opponentAniformIndex);
            Loading.StopLoading();
            TUIScreenMgr.Instance.ReturnToParentScreen();
            // An opponent failure also unloads the player character that was already loaded.
            FightStage.Instance.UnloadCharacters();
            yield break;
        }

        ResourceMgr.UnloadAssetBundle(opponentBundle, "FightPreviewOpponnet");
        if (opponentBundle != playerBundle)
        {
            ResourceMgr.UnloadAssetBundle(playerBundle, "FightPreviewDefender");
        }

		
		CharacterCfgEntry opponentAniformCfg = MonsterMgr.Instance.GetCfg(opponentAniformIndex);
        // The opponent's attack abilities feed CombatSequenceMgr when attack sets are built.
        m_context.opponent.abilityMgr.attacks = opponentAniformCfg.LoadAttackAbility();

		// Controllers go into the context before Prepare, because PreFight entry plays intros
		// through them.
		m_context.player.controller = FightStage.Instance.playerController;
        m_context.opponent.controller = FightStage.Instance.opponetController;
        FightStage.Instance.OpponentExtraScale = Opponent.modelSacle;
       
        // Steps the remaining StartFightTask work until Next returns false.
        while (startFightTask.Next()) {
            yield return new WaitForSeconds(0.01f);
        }

        while (!Loading.loadingAnimationComplete)
        {
            yield return new WaitForSeconds(0.01f);
        }
        CreateCameraMgrSet();
        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.Fight, false);
        yield return new WaitForSeconds(0.01f);
        // Prepare moves Init to PreFight and runs OnEntryPreFight.
        _sm.Fire(Trigger.Prepare);

        if (GameCore.Config.backgroundMusicOn)
        {
            PlayBackGround();
        }

        gameCamera.SetActive(true);
	}

    /// <summary>
    /// Destroys the UI subtree through the child killer, then frees unused assets.
    /// </summary>
    IEnumerator DeleteUITree()
    {
        GameChildKillerMgr.Instance.Kill("UI");
        
        yield return Resources.UnloadUnusedAssets();
    }
	
	/// <summary>
	/// The music preference is kept as a boolean string, and an unset value is written as TRUE
	/// first. The looping AudioSource is created on the first call and replayed on later fights.
	/// </summary>
	public void PlayBackGround() {
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("MusicOn"))) {
			PlayerPrefs.SetString("MusicOn", "TRUE");
		}
		
		if (!Convert.ToBoolean(PlayerPrefs.GetString("MusicOn"))) {
			return;
		}

        SoundEffectConfiguration cfg = UIObjects.Instance.soundsEffectCfg;

		if (m_backgroundAudio != null) {
			m_backgroundAudio.Play();
		}
		else {
			GameObject go = new GameObject();
			go.name = "BackgroundMusic";
			m_backgroundAudio = go.AddComponent<AudioSource>();
			m_backgroundAudio.loop = true;
			m_backgroundAudio.clip = cfg.FightMusic;
			m_backgroundAudio.Play();
		}
	}

	public void StopBackGround() {
		if (m_backgroundAudio != null) {
			m_backgroundAudio.Stop();
		}
	}
	
	/// <summary>
	/// Runs on entering Init from Reset and reports whether the player won.
	/// </summary>
	void OnFightFinished(Transition transition) {
        if (onFightFinish != null)
            onFightFinish(m_context.detail.victory);
	}

    /// <summary>
    /// Arena scene resolved from the opponent's arena id at the start of loading.
    /// </summary>
    string m_arenaSceneName;
	
	/// <summary>
	/// Tears the fight down: resets the machine if a fight is active, notifies listeners, stops
	/// fight event listening and sends mission progress. It then unloads the camera and characters
	/// and finally loads the empty scene asynchronously.
	/// </summary>
	public void UnloadAll() {

		if (_sm.State != State.Init)
		{
			_sm.Fire(Trigger.Reset);
		}

        if (onFightExit != null)
        {
            onFightExit();
        }

		m_opponentDataWrapper = null;
        GameEventMgr.Instance.StopListenFightEvents();
        MissionReqRsp.SendMissionCommitProgressReq();

        gameCamera.SetActive(false);
        CameraMgrSet.Instance.Unload();
		FightStage.Instance.UnloadCharacters();
		FightStage.Instance.ClearStageContext();

        if (onFightUnload != null)
        {
            onFightUnload();
        }

		StartCoroutine("UnloadAllAsync");
	}
	
	/// <summary>
	/// Loading the empty scene first replaces the arena before unused assets are unloaded.
	/// </summary>
	IEnumerator UnloadAllAsync() {
        yield return Application.LoadLevelAsync(emptySceneName);
		yield return Resources.UnloadUnusedAssets();
	}

    /// <summary>
    /// Scene loaded by UnloadAllAsync in place of the arena.
    /// </summary>
    public string emptySceneName = "Empty";
	
	/// <summary>
	/// Picks a random ability from the config that suits the level and matches the preferred
	/// direction exactly, so the out direction always equals the preferred one. Returns false with
	/// a warning on a null config, an empty list or no match.
	/// </summary>
	bool CreateRandomAttack(AbilityConfiguration abilityCfg, AttackDirection preferDirection, 
								   out AbilityPrototype ability, out AttackDirection direction, FightRuntimeInfo defender) {
		ability = null;
		direction = AttackDirection.E;
		if (abilityCfg == null) {
			CLog.LogWarning("CreateRandomAttack abilityCfg is NULL");
			return false;
		}
		
		List<AbilityPrototype> abilities = abilityCfg.abilities;
		if (abilities.Count <= 0) {
			CLog.LogWarning("CreateRandomAttack no abilities");
			return false;
		}
		
		ability = RandomAbility(abilities, preferDirection, defender.level);	
		if (ability == null) {
			CLog.LogWarning("CreateRandomAttack no ability match condition: preferDirection=" + preferDirection);
			return false;
		}
		
		direction = preferDirection;
       
		return true;
	}

	/// <summary>
	/// Filters by level: maxLevel of zero or below means no upper limit, so min 5 with max 0 suits
	/// level 5 and up, while min 5 with max 10 suits 5 to 10. Null entries and other directions are
	/// skipped.
	/// </summary>
	AbilityPrototype RandomAbility(List<AbilityPrototype> abilities, AttackDirection preferDirection, int defenderLevel) {
		List<AbilityPrototype> notSpecials = new List<AbilityPrototype>();
		foreach (AbilityPrototype ability in abilities) {
			if (ability == null) {
				continue;
			}
			
			if (ability.maxLevel <= 0) {
				if (defenderLevel < ability.minLevel) {
					continue;
				}
			} else if (defenderLevel < ability.minLevel || defenderLevel > ability.maxLevel) {
				continue;
			}

			if (!HasAttackDirection(ability, preferDirection)) {
				continue;
			}
			
			notSpecials.Add(ability);
		}
		
		if (notSpecials.Count == 0) {
			return null;
		}
		
		// Scales Random.value by the list length to choose an index.
		int index = (int)(notSpecials.Count * UnityEngine.Random.value);
		return notSpecials[index];
	}

    /// <summary>
    /// Only the ability's default direction counts as a match.
    /// </summary>
    bool HasAttackDirection(AbilityPrototype ability, AttackDirection direction) {
        if (ability.DefaultDirection == direction) {
            return true;
        }
        return false;
    }	
	
	/// <summary>
	/// Plays a player swing in the swipe direction while the opponent attacks; CheckForDeflecting
	/// later decides whether it deflects. Refused while the controller cannot attack or is early in
	/// a recovery animation.
	/// </summary>
	public bool DoDeflectAttack(AttackDirection preferDirection, float modifier) {
		AnimationController controller = m_context.player.controller;
		if (!controller.CanAttack) {
			return false;
		}
		
        // While Recovering, the player must be past recoveringAllowAttackRatio of the animation;
        // 0.6 allows only the last 40%.
        if (controller.TheState == AnimationController.State.Recovering && controller.CurrentAnimationPlayedRatio < configuration.recoveringAllowAttackRatio) {
			return false;
		}
		
		AttackDirection direction;
		AbilityPrototype ability;
		
		FightRuntimeInfo player = m_context.player;
		AbilityConfiguration cfg = player.abilityMgr.counterAttack;
		
		if (!CreateRandomAttack(cfg, preferDirection, out ability, out direction, player)) {
			return false;
		}
		
		AttackMove attack = new AttackMove();
		attack.direction = direction;
        attack.directionModifier = modifier;
		attack.ability = ability;
		
		float speed = SpeedCalculator.GetPlayerSpeedFactor(player.properties);
		// A cloned AbilityTimes is scaled by the inverse speed: speed 1.25 multiplies every time
		// by 0.8.
		AbilityTimes originalTime = ability.time.Clone() as AbilityTimes;
		originalTime.Scale(1f / speed);

        // This path also adjusts the times for frame rate, which DoCounterAttack does not.
        FPSCalculate.ModifyAbilityTimeByFPS(originalTime);
		
        string name = AttackMoveToAnimation(controller, attack);
        if (!controller.PlayAttackImmediately(name, originalTime, attack, modifier)) {
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Decides whether the player's swing deflects the opponent's current attack: it must be a
	/// non-special, deflectable move whose direction fits the mirrored swing. The band comes from
	/// the opponent's animation ratio and the light or heavy thresholds: with 0.3 and 0.6, ratio
	/// 0.2 is PrePerfect, 0.45 Perfect and 0.7 PostPerfect.
	/// </summary>
	DeflectType CheckForDeflecting(AttackMove deflectingAttack) {
		AnimationController controller = m_context.opponent.controller;
		if (!controller.IsAttacking) {
			return DeflectType.None;
		}
		
		AttackMove attack = controller.CurrentAttackPassby as AttackMove;
		if (attack == null || attack.ability == null) {
			CLog.LogError("No attack move or ability, this shouldn't happen");
			return DeflectType.None;
		}

        if (attack.isSpecial) {
            return DeflectType.None;
        }
		
		if (!attack.ability.deflectable) {
			return DeflectType.None;
		}
		
		AttackDirection mirrorDirection = ControllerMgr.GetMirrorDirection(deflectingAttack.direction);
		if (!DirectionHelper.IsDeflectDirectionCorrect(attack.direction, mirrorDirection)) {
			return DeflectType.None;
		}
		
		float ratio = controller.CurrentAnimationPlayedRatio;
        AttackerLevel.AttackCfgs attackCfgs = attack.ability.category == AttackCategory.Normal ? m_opponentLevelCfg.lightAttack : m_opponentLevelCfg.heavyAttack;
		DeflectType deflectType = DeflectType.None;
        if (ratio < attackCfgs.deflectPrePerfectAnimationRatio) {
			deflectType = DeflectType.PrePerfect;
        } else if (ratio < attackCfgs.deflectPostPerfectAnimationRatio) {
			deflectType = DeflectType.Perfect;
		} else {
			deflectType = DeflectType.PostPerfect;
		}

        // Kept for DoDeflectLogic, which runs later when the hit resolves.
        m_opponentBeDeflectedAttack = attack;

		return deflectType;
	}

    /// <summary>
    /// Ends slow motion by restoring the fight time scale.
    /// </summary>
    void OnCompleteDeflectingPause() {
        CancelSlowMotion();
    }

    void OnUpdateTimeScale(float val) {
        SlowMotion(val);
    }
	
	/// <summary>
	/// Player swing used while the opponent is stunned. It uses the counter-attack recovery ratio
	/// and marks the move as a combo when the combo controller detects one for this direction.
	/// </summary>
	public bool DoCounterAttack(AttackDirection preferDirection, float modifier) {
		AnimationController controller = m_context.player.controller;
		if (!controller.CanAttack) {
			return false;
		}
		
        if (controller.TheState == AnimationController.State.Recovering && controller.CurrentAnimationPlayedRatio < configuration.recoveringAllowCounterAttackRatio) {
			return false;
		}
		
		AttackDirection direction;
		AbilityPrototype ability;
		FightRuntimeInfo player = m_context.player;
		AbilityConfiguration cfg = player.abilityMgr.counterAttack;

		if (!CreateRandomAttack(cfg, preferDirection, out ability, out direction, player)) {
			return false;
		}

        ComboConfiguration comboCfg = ComboController.Instance.Detection(direction);

		AttackMove attack = new AttackMove();
		attack.direction = direction;
        attack.directionModifier = modifier;
		attack.ability = ability;
        if (comboCfg != null) {
            attack.activeCombo = true;
            attack.combo = comboCfg;
        }

		float speed = SpeedCalculator.GetPlayerSpeedFactor(player.properties);
		AbilityTimes originalTime = ability.time.Clone() as AbilityTimes;
		originalTime.Scale(1f / speed);

		string name = AttackMoveToAnimation(controller, attack);
		if (!controller.PlayAttackImmediately(name, originalTime, attack, modifier)) {
			return false;
		}

		return true;
	}
	
	public bool DoSpecialAttack(AbilityPrototype ability) {
		return DoSpecialAttack(m_context.player, ability);
	}
	
	/// <summary>
	/// Launches a special for either side. Only fury sufficiency is checked here; the fury is taken
	/// when the about-to-hit or spell-cast handler runs. Melee specials play as an immediate
	/// attack, others as a spell, and onSpecialAttackBegin fires only when playback starts.
	/// </summary>
	public bool DoSpecialAttack(FightRuntimeInfo runtime, AbilityPrototype ability) {
		AttackMove move = new AttackMove();
		move.direction = AttackDirection.Straight;
		move.ability = ability;
        move.isSpecial = true;

		// The speed factor uses both fighters' agility and the caster's side; the animation scale
		// is its inverse.
		float speed = SpeedCalculator.GetSpeedFactor(runtime.properties, m_context.opponent.properties.agility, m_context.player.properties.agility, runtime.isPlayer, move.ability.category);
		
		AbilityTimes originalTime = new AbilityTimes();
		originalTime.scale = 1f / speed;
		originalTime.useOriginal = true;

        if (!CanAbilityCost(runtime, move)) {
            CLog.LogWarning("Special requirements are not met!");
            return false;
        }

        AnimationController controller = runtime.isPlayer ? FightStage.Instance.playerController : FightStage.Instance.opponetController;
		
		if (ability.type == AbilityPrototype.AbilityType.Melee) {
			if (!controller.PlayAttackImmediately(ability.animation, originalTime, move, 0)) {
				return false;
			}
		}
		else {
            if (!controller.PlaySpell(ability.animation, move)) {
				return false;
			}
		}

        if (onSpecialAttackBegin != null)
        {
            onSpecialAttackBegin(runtime, ability);
        }
		return true;
	}

    /// <summary>
    /// Checks, without charging, that the caster has at least the ability's fury cost; null inputs
    /// fail with a warning.
    /// </summary>
    bool CanAbilityCost(FightRuntimeInfo caster, AttackMove attack) {
        if (caster == null) {
            CLog.LogWarning("caster can not be null!");
            return false;
        }
        if (attack == null) {
            CLog.LogWarning("attack can not be null!");
            return false;
        }
        AbilityPrototype ability = attack.ability;
        if (ability == null) {
            CLog.LogWarning("ability can not be null!");
            return false;
        }

        int furyCost = ability.costFury;
        if (caster.fury < furyCost) {
            return false;
        }

        return true;
    }

	/// <summary>
	/// Takes the fury cost through ModifyFury; costs of zero or below change nothing.
	/// </summary>
	void DoAbilityCost(FightRuntimeInfo caster, AttackMove attack) {
        if (caster == null) {
            CLog.LogWarning("caster can not be null!");
            return;
        }
        if (attack == null) {
            CLog.LogWarning("attack can not be null!");
            return;
        }
        AbilityPrototype ability = attack.ability;
        if (ability == null) {
            CLog.LogWarning("ability can not be null!");
            return;
        }

        int furyCost = ability.costFury;
        if (furyCost > 0) {
            ModifyFury(caster, -furyCost);
		}
	}
	
	void HitModifyFuries(FightConfiguration.HitParameters hitParams) {
        ModifyFury(m_context.player, hitParams.playerFuryAdd);
        ModifyFury(m_context.opponent, hitParams.opponentFuryAdd);		
	}
	
	/// <summary>
	/// Gains are scaled by FuryRegFactor and rounded, losses are not: +10 with factor 1.5 becomes
	/// +15, while -10 stays -10.
	/// </summary>
	public void ModifyFury(FightRuntimeInfo runtime, int changeVal) {
		if (changeVal > 0) {
            changeVal = Mathf.RoundToInt(changeVal * runtime.properties.FuryRegFactor);
		}
		ModifyFuryPreciously(runtime, changeVal);
	}
	
	/// <summary>
	/// Clamps fury to 0..maxFury and raises onFuryChanged only when it moves. At 90 of 100, +25
	/// gives 100 with the full flag set; at 100, further gains return early with no event.
	/// </summary>
	public void ModifyFuryPreciously(FightRuntimeInfo runtime, int changeVal) {
		if (changeVal == 0) {
			return;
		}
		int oldFury = runtime.fury;
		
		int maxFury = runtime.properties.maxFury;
		if (changeVal > 0 && oldFury >= maxFury) {
			return;
		}
		
		if (changeVal < 0 && oldFury <= 0) {
			return;
		}
		
		int newFury = Mathf.Clamp(oldFury + changeVal, 0, maxFury);
		runtime.fury = newFury;
		
		if (onFuryChanged != null)
        {
			onFuryChanged(runtime, oldFury, newFury, runtime.IsFuryFull);
		}
	}

    /// <summary>
    /// Adds 100 fury to the opponent before regen scaling; ModifyFuryPreciously clamps the result
    /// to maxFury.
    /// </summary>
    public void ModifyAttackerFuryFull() {
        ModifyFury(m_context.opponent, 100);
    }

	/// <summary>
	/// Handler signatures for the change events below; the new value is the one stored after the
	/// change.
	/// </summary>
	public delegate void FuryChangedHandler(FightRuntimeInfo runtime, int oldFury, int newFury, bool isFull);

	public delegate void HpChangedHandler(FightRuntimeInfo runtime, int oldHp, int newHp);

	public delegate void StunChangedHandler(FightRuntimeInfo runtime, int oldStun, int newStun);

    public delegate void SpecialAttackBeginHandler(FightRuntimeInfo runtime, AbilityPrototype ability);

    public event SpecialAttackBeginHandler onSpecialAttackBegin;

    public event FuryChangedHandler onFuryChanged;

    public event HpChangedHandler onHpChanged;

    public event StunChangedHandler onStunChanged;
	
	/// <summary>
	/// The runtime applies the change and returns the new HP; onHpChanged fires only if the value
	/// actually moved.
	/// </summary>
	public void ModifyHP(FightRuntimeInfo runtime, int changeVal) {
		if (changeVal == 0) {
			return;
		}
		
		int oldHP = runtime.hp;
		int newHP = runtime.ModifyHP(changeVal);
		if (newHP == oldHP) {
			return;
		}

		if (onHpChanged != null)
        {
			onHpChanged(runtime, oldHP, newHP);
		}
	}

	/// <summary>
	/// Positive changes are scaled by the player's StunRegFactor whichever runtime is the target:
	/// +10 with factor 1.2 rounds to +12.
	/// </summary>
	public bool ModifyStun(FightRuntimeInfo runtime, int changeVal) {
		if (changeVal > 0) {
            changeVal = Mathf.RoundToInt(changeVal * m_context.player.properties.StunRegFactor);
		}
		return ModifyStunPreciously(runtime, changeVal);		
	}
	
	/// <summary>
	/// Returns false and changes nothing on zero, before the deflect script mark is over, or on a
	/// gain once stun has reached the threshold. Otherwise the value is floored at zero but not
	/// capped: threshold 100, stun 90 and +30 give 120. Callers use the bool to add stun time only
	/// when stun was applied.
	/// </summary>
	public bool ModifyStunPreciously(FightRuntimeInfo runtime, int changeVal) {
		if (changeVal == 0) {
			return false;
		}
        if (!ScriptMarkMgr.IsOver(ScriptMark.Fight_Deflect)) {
            return false;
        }
		if (runtime.stun >= runtime.properties.stunThreshold && changeVal > 0) {
			return false;
		}

        int oldValue = runtime.stun;
		runtime.stun += changeVal;
        if (runtime.stun < 0) {
            runtime.stun = 0;
        }
		
		if (onStunChanged != null)
        {
			onStunChanged(runtime, oldValue, runtime.stun);
		}
		
		return true;
	}

    /// <summary>
    /// Convenience overload: no critical roll, all damage types, every extra factor 1.
    /// </summary>
    public static int CaculateDamage(FightRuntimeInfo defender, FightRuntimeInfo attacker, float damageFactor, AbilityPrototype ability) {
        bool isCritical;
        return CaculateDamage(defender, attacker, damageFactor, ability, false, out isCritical, 1f, 1f, DamageType.All, 1f);
    }

    /// <summary>
    /// Damage from attacker to defender. Normal damage is totalDamage times a random variation, and
    /// element damage is added once the player is in class division 1 or has either tutorial flag.
    /// Abilities named spell or combo use element damage only and never crit. Example: totalDamage
    /// 100, roll 1.05, element 20, damageFactor 1.2 give (20 + 105) times 1.2 = 150, and 300 on a
    /// crit with total crit factor 2, before AbilityHelper's final step.
    /// </summary>
    public static int CaculateDamage(FightRuntimeInfo defender, FightRuntimeInfo attacker, float damageFactor, AbilityPrototype ability, bool canCritical, out bool isCritical, float criticalChanceFactor, float criticalDamageFactor, DamageType damageType = DamageType.All, float damageTypeFactor = 1f) {
        float movePowerLevel = ability == null ? 1f : ability.movePowerLevel;
        float variation = GameCore.FightCfg.damageVariationFactor;
        // The variation is uniform within plus or minus damageVariationFactor; 0.1 gives a factor
        // between 0.9 and 1.1.
        float variationFactor = 1f + UnityEngine.Random.Range(-variation, variation);
        bool isSpellOrCombo = ability != null && (ability.name.StartsWith("spell") || ability.name.StartsWith("combo"));

        float elementDamage = 0f;
        if (PlayerDataMgr.Instance.ClassDivision >= 1 || PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.ElementalTutorial) || PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped)) {
            // Element multipliers apply only when the attacker's level is above
            // s_elementActiveLevel; regular attacks use base element damage, spells and combos the
            // real values.
            elementDamage = CaculateElementDamage(attacker, defender, damageType, attacker.level > s_elementActiveLevel, !isSpellOrCombo);
        }

        float normalDamage = attacker.properties.totalDamage;
        elementDamage *= damageTypeFactor;
        normalDamage *= damageTypeFactor;
        normalDamage *= variationFactor;

        isCritical = false;
        float damage;
        if (isSpellOrCombo) {
            damage = elementDamage * damageFactor;
        } else {
            damage = (elementDamage + normalDamage) * damageFactor;
            if (canCritical) {
                float criticalChance = attacker.properties.criticalChance * criticalChanceFactor;
                if (UnityEngine.Random.value < criticalChance) {
                    damage *= attacker.properties.criticalDamageFactor * criticalDamageFactor;
                    isCritical = true;
                }
            }
        }

        // AbilityHelper turns the raw figure into the final integer using the bashing type and the
        // move's power level.
        return AbilityHelper.CaculateDamage(attacker, defender, damage, DamageType.Bashing, movePowerLevel);
    }

    /// <summary>
    /// Sums the selected elements the caster actually has (real damage above zero), each multiplied
    /// by its factor against the target, and truncates the total to int.
    /// </summary>
    public static int CaculateElementDamage(FightRuntimeInfo caster, FightRuntimeInfo target, DamageType damageType = DamageType.All, bool useElementFactor = true, bool isRegularAttack = true) {
        float damage = 0f;
        MonsterProperties properties = caster.properties;

        if (damageType == DamageType.Burning || damageType == DamageType.All) {
            if (properties.RealDamageFire > 0f) {
                float factor = useElementFactor ? ElementFactor(ElementType.FIRE, target.elementType) : 1f;
                damage += factor * (isRegularAttack ? properties.DamageFire : properties.RealDamageFire);
            }
        }

        if (damageType == DamageType.Frost || damageType == DamageType.All) {
            if (properties.RealDamageIce > 0f) {
                float factor = useElementFactor ? ElementFactor(ElementType.ICE, target.elementType) : 1f;
                damage += factor * (isRegularAttack ? properties.DamageIce : properties.RealDamageIce);
            }
        }

        if (damageType == DamageType.Shock || damageType == DamageType.All) {
            if (properties.RealDamageShock > 0f) {
                float factor = useElementFactor ? ElementFactor(ElementType.SHOCK, target.elementType) : 1f;
                damage += factor * (isRegularAttack ? properties.DamageShock : properties.RealDamageShock);
            }
        }

        if (damageType == DamageType.Caustic || damageType == DamageType.All) {
            if (properties.RealDamageToxin > 0f) {
                float factor = useElementFactor ? ElementFactor(ElementType.TOXIN, target.elementType) : 1f;
                damage += factor * (isRegularAttack ? properties.DamageToxin : properties.RealDamageToxin);
            }
        }

        return (int)damage;
    }

    /// <summary>
    /// Before the element tutorial is over and below class division 1, every pairing returns the
    /// common multiplier. Otherwise the caster is strong when its enum value is one below the
    /// target's or three above it, and weak in the reverse cases: with values 0 and 1, 0 against 1
    /// is strong and 1 against 0 is weak.
    /// </summary>
    public static float ElementFactor(ElementType caster, ElementType target) {
        if (s_elementStrongParam <= 0f) {
            GetElementParams();
        }

        if (!ScriptMarkMgr.IsOver(ScriptMark.TutorialElement) && PlayerDataMgr.Instance.ClassDivision < 1) {
            return s_elementCommonParam;
        }

        int diff = (int)caster - (int)target;
        if (diff == -1 || diff == 3) {
            return s_elementStrongParam;
        }
        if (-diff == -1 || -diff == 3) {
            return s_elementWeakParam;
        }
        return s_elementCommonParam;
    }

    /// <summary>
    /// Fills the static element parameters from the key-value configs. Floats parse with the
    /// invariant culture, so a dot decimal reads the same under any locale; keys that are absent
    /// leave earlier values.
    /// </summary>
    public static void GetElementParams() {
        FightConfiguration cfg = GameCore.FightCfg;
        int count = cfg.configs.Length;
        for (int i = 0; i < count; i++) {
            string key = cfg.configs[i].key;
            string val = cfg.configs[i].val;
            if (key == KEY_ElementStrongParam) {
                s_elementStrongParam = float.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
            } else if (key == KEY_ElementWeakParam) {
                s_elementWeakParam = float.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
            } else if (key == KEY_ElementCommonParam) {
                s_elementCommonParam = float.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
            } else if (key == KEY_ElementActiveLevel) {
                s_elementActiveLevel = int.Parse(val);
            }
        }
    }

    /// <summary>
    /// Maps a level difference to a multiplier in steps: -12 gives 0.2, -6 gives 0.5, -3 gives 0.8,
    /// -2 to 2 give 1, 3 and 4 give 1.5, 5 to 9 give 2, and 10 or more give 5.
    /// </summary>
    float GetLevelDiffFactor(int diff) {
        if (diff <= -10) {
            return 0.2f;
        }
        if (diff <= -5) {
            return 0.5f;
        }
        if (diff <= -3) {
            return 0.8f;
        }
        if (diff < 3) {
            return 1f;
        }
        if (diff < 5) {
            return 1.5f;
        }
        if (diff < 10) {
            return 2f;
        }
        return 5f;
    }

    /// <summary>
    /// Common part of a successful defence. It queues regain for the defender's counts, deals the
    /// defender's return damage to the attacker scaled by opponentDamageFactor, gives both sides
    /// fury and adds stun to the attacker. Stun time is added only when ModifyStun accepted the
    /// stun, and the return value is the damage dealt to the attacker.
    /// </summary>
    int DoDefendLogic(FightRuntimeInfo defender, FightRuntimeInfo attacker, AttackMove attack, FightConfiguration.DefendParameters defendParams) {
        defender.blockRegain += defendParams.addBlock;
        defender.dodgeRegain += defendParams.addDodge;
        defender.deflectRegain += defendParams.addDeflect;

        // The argument order makes the attacker the target and the defender the source of this
        // damage.
        int damage = CaculateDamage(attacker, defender, defendParams.opponentDamageFactor, attack.ability);
        ModifyHP(attacker, -damage);
        ModifyFury(defender, defendParams.playerFuryAdd);
        ModifyFury(attacker, defendParams.opponentFuryAdd);

        if (ModifyStun(attacker, defendParams.addStun)) {
            float stunTime = defendParams.addStunTime;
            if (stunTime > 0) {
                // Positive stun time is scaled by the defender's StunTimeRegFactor: 2 s with
                // factor 1.5 becomes 3 s.
                stunTime *= defender.properties.StunTimeRegFactor;
            }
            attacker.stunTime += stunTime;
        }
        return damage;
    }

    /// <summary>
    /// Chooses block parameters: a special blocked normally uses blockNormalSpecial, and otherwise
    /// exhausted wins over perfect, which wins over normal. The defender's BlockAddStun is added to
    /// the shared parameter object for DoDefendLogic and taken off again right after, so the
    /// configuration keeps its value.
    /// </summary>
    void DoBlockLogic(FightRuntimeInfo defender, FightRuntimeInfo attacker, AttackMove attack, FightDetail detail, bool perfect, bool exhausted) {
        FightConfiguration.DefendParameters defendParams;
        if (attack.isSpecial && !perfect && !exhausted) {
            defendParams = configuration.blockNormalSpecial;
        } else {
            defendParams = exhausted ? configuration.blockExhausted : (perfect ? configuration.blockPerfect : configuration.blockNormal);
        }
        defendParams.addStun += defender.properties.BlockAddStun;
        DoDefendLogic(defender, attacker, attack, defendParams);
        defendParams.addStun -= defender.properties.BlockAddStun;

        int damage = 0;
        // Normal blocks of regular attacks use a defence-based factor; specials, perfect and
        // exhausted blocks use the configured one. A factor of zero lets no damage through.
        float damageFactor = (attack.isSpecial || exhausted || perfect) ? defendParams.playerDamageFactor : Formular.CaculateBlockDamageFactor(defender.properties.defense);
        if (damageFactor > 0) {
            FightConfiguration.HitParameters hitParams = attack.isSpecial ? configuration.opponentSpecialAttack : configuration.opponentNormalAttack;
            damageFactor *= attack.isSpecial ? attacker.properties.SpecialPowerFactor : 1f;
            damage = DoAbilityLogic(attacker, defender, attack, hitParams, damageFactor);
        }

        // Each block spends one count, never going below zero; UpdateBlockCount refills it over
        // time.
        if (defender.blockCount > 0) {
            defender.blockCount--;
        }

        TriggerEvent(exhausted ? AttackResult.ExhaustedBlock : (perfect ? AttackResult.PerfectBlock : AttackResult.Block), -damage, attack.ability);
    }

    /// <summary>
    /// Same parameter choice as blocking, using the dodge tables; leaked damage depends only on the
    /// configured factor. Player dodge counts are spent when the dodge input starts, not here.
    /// </summary>
    void DoDodgeLogic(FightRuntimeInfo defender, FightRuntimeInfo attacker, AttackMove attack, FightDetail detail, bool perfect, bool exhausted) {
        FightConfiguration.DefendParameters defendParams;
        if (attack.isSpecial && !perfect && !exhausted) {
            defendParams = configuration.dodgeNormalSpecial;
        } else {
            defendParams = exhausted ? configuration.dodgeExhausted : (perfect ? configuration.dodgePerfect : configuration.dodgeNormal);
        }
        defendParams.addStun += defender.properties.DodgeAddStun;
        DoDefendLogic(defender, attacker, attack, defendParams);
        defendParams.addStun -= defender.properties.DodgeAddStun;

        int damage = 0;
        if (defendParams.playerDamageFactor > 0) {
            FightConfiguration.HitParameters hitParams = attack.isSpecial ? configuration.opponentSpecialAttack : configuration.opponentNormalAttack;
            float damageFactor = defendParams.playerDamageFactor;
            damageFactor *= attack.isSpecial ? attacker.properties.SpecialPowerFactor : 1f;
            damage = DoAbilityLogic(attacker, defender, attack, hitParams, damageFactor);
        }

        TriggerEvent(exhausted ? AttackResult.ExhaustedDodge : (perfect ? AttackResult.PerfectDodge : AttackResult.Dodge), -damage, attack.ability);
    }

    /// <summary>
    /// Exhausted deflects use deflectExhausted; otherwise the timing band picks the parameters and
    /// the reported result. Damage leaking to the player uses the attack stored by
    /// CheckForDeflecting. One event is raised from the player's side and one from the opponent's
    /// with the return damage, followed by a screen flash and a hit pause.
    /// </summary>
    void DoDeflectLogic(FightRuntimeInfo defender, FightRuntimeInfo attacker, AttackMove attack, FightDetail detail, DeflectType deflectType, bool exhausted) {
        FightConfiguration.DefendParameters defendParams = null;
        AttackResult result = AttackResult.Unknown;
        if (exhausted) {
            defendParams = configuration.deflectExhausted;
            result = AttackResult.ExhaustedDeflect;
        } else {
            switch (deflectType) {
            case DeflectType.PrePerfect:
                defendParams = configuration.deflectPrePerfect;
                result = AttackResult.DeflectEarly;
                break;
            case DeflectType.Perfect:
                defendParams = configuration.deflectPerfect;
                result = AttackResult.PerfectDeflect;
                break;
            case DeflectType.PostPerfect:
                defendParams = configuration.deflectPostPerfect;
                result = AttackResult.DeflectLate;
                break;
            default:
                CLog.LogError("Unknown deflectType " + deflectType);
                break;
            }
        }

        defendParams.addStun += defender.properties.DeflectAddStun;
        int attackerDamage = DoDefendLogic(defender, attacker, attack, defendParams);
        defendParams.addStun -= defender.properties.DeflectAddStun;

        int damage = 0;
        if (defendParams.playerDamageFactor > 0 && m_opponentBeDeflectedAttack != null) {
            FightConfiguration.HitParameters hitParams = m_opponentBeDeflectedAttack.isSpecial ? configuration.opponentSpecialAttack : configuration.opponentNormalAttack;
            float damageFactor = defendParams.playerDamageFactor;
            damageFactor *= m_opponentBeDeflectedAttack.isSpecial ? attacker.properties.SpecialPowerFactor : 1f;
            damage = DoAbilityLogic(attacker, defender, m_opponentBeDeflectedAttack, hitParams, damageFactor);
        }

        TriggerEvent(result, -damage, attack.ability);
        TriggerEvent(exhausted ? AttackResult.BeExhaustedDeflected : AttackResult.BeDeflected, -attackerDamage, attack.ability, false);
        ScreenFlashEffect(configuration.deflectScreenEffect);
        HitPause(false);
    }

    /// <summary>
    /// Applies one landed hit. The factor is the hit parameter times damageFactor, times
    /// specialPowerLevel for specials, clamped to 0..DamageFactorMax (5 by default): 1.5 times 2
    /// times 2 = 6 becomes 5. Regular attacks remove HP directly, while specials report zero and
    /// act only through ability effects. Returns the HP removed.
    /// </summary>
    int DoAbilityLogic(FightRuntimeInfo caster, FightRuntimeInfo target, AttackMove attack, FightConfiguration.HitParameters hitParams, float damageFactor) {
        AbilityPrototype ability = attack.ability;
        float factor = hitParams.damageFactor * damageFactor;
        if (attack.isSpecial) {
            factor *= configuration.specialPowerLevel;
        }
        float maxFactor = configuration.configCache.GetFloat("DamageFactorMax", 5f);
        factor = Mathf.Clamp(factor, 0f, maxFactor);

        bool isCritical;
        int damage = CaculateDamage(target, caster, factor, ability, true, out isCritical, hitParams.criticalChanceFactor, hitParams.criticalDamageFactor, DamageType.All, 1f);
        if (!attack.isSpecial) {
            ModifyHP(target, -damage);
        } else {
            damage = 0;
        }

        // Identity comparison: only the exact playerNormalAttack object raises BeInterrupted
        // instead of a hit event.
        if (object.ReferenceEquals(hitParams, configuration.playerNormalAttack)) {
            TriggerEvent(AttackResult.BeInterrupted, 0, null, false);
        } else {
            TriggerEvent(attack.isSpecial ? AttackResult.HitBySpecial : AttackResult.Hit, -damage, isCritical ? FightEventFlag.Critical : FightEventFlag.None, ability, target.isPlayer);
        }

        BaseEventArgs[] args = AbilityHelper.ApplyEffects(caster, target, ability, factor);
        TriggerEvents(args);
        return damage;
    }

    /// <summary>
    /// An opponent hit lands on the player. If it interrupted the player's own attack, the player
    /// is still charged that attack's fury cost; otherwise both sides gain the hit's fury. It
    /// always flashes the screen and pauses both animations.
    /// </summary>
    void DoPlayerBeHitLogic(AttackMove attack, FightDetail detail, AnimationController.Result result) {
        FightRuntimeInfo playerRt = m_context.player;
        FightRuntimeInfo opponentRt = m_context.opponent;
        bool interrupted = result == AnimationController.Result.Interrupt;
        bool isSpecial = attack.isSpecial;

        FightConfiguration.HitParameters hitParams = isSpecial ? configuration.opponentSpecialAttack : configuration.opponentNormalAttack;
        float damageFactor = isSpecial ? opponentRt.properties.SpecialPowerFactor : 1f;
        DoAbilityLogic(opponentRt, playerRt, attack, hitParams, damageFactor);

        if (interrupted) {
            DoAbilityCost(playerRt, playerRt.controller.CurrentAttackPassby as AttackMove);
        } else {
            HitModifyFuries(hitParams);
        }

        ScreenFlashEffect(configuration.hitScreenEffectPlayer);
        HitPause(true);
    }

    /// <summary>
    /// A player hit lands on the opponent. Hit parameters are chosen in the order special, stunned
    /// counter, interrupt, bonus, normal. Combos only resolve on a stunned target, and regular
    /// non-bonus hits outside a stun count as scrap attacks.
    /// </summary>
    void DoOpponentBeHitLogic(AttackMove attack, FightDetail detail, AnimationController.Result result) {
        FightRuntimeInfo playerRt = m_context.player;
        FightRuntimeInfo opponentRt = m_context.opponent;
        bool stunning = opponentRt.controller.IsStunning;
        bool isSpecial = attack.isSpecial;
        bool interrupted = result == AnimationController.Result.Interrupt;

        FightConfiguration.HitParameters hitParams = null;
        if (isSpecial) {
            hitParams = configuration.playerSpecialAttack;
        } else if (stunning) {
            hitParams = configuration.playerCounterAttack;
        } else if (interrupted) {
            hitParams = configuration.playerInterruptAttack;
        } else if (result == AnimationController.Result.Bonus) {
            hitParams = configuration.playerBonusAttack;
        } else {
            hitParams = configuration.playerNormalAttack;
        }

        float damageFactor = isSpecial ? playerRt.properties.SpecialPowerFactor : 1f;
        DoAbilityLogic(playerRt, opponentRt, attack, hitParams, damageFactor);
        HitModifyFuries(hitParams);

        if (isSpecial) {
            if (stunning) {
                ComboController.Instance.ClearAll();
            } else {
                TriggerEvent(AttackResult.SpecialNormalHit, 0, attack.ability);
            }
        } else {
            if (!stunning && result != AnimationController.Result.Bonus) {
                FightStatisticsMonitor.DoScrapAttack();
                TriggerEvent(AttackResult.BeInterrupted, 0, null, false);
            }

            if (stunning && attack.activeCombo) {
                ComboConfiguration combo = attack.combo;
                if (combo != null) {
                    ComboPrototypeMgr comboMgr = ComboPrototypeLoader.Instance.PrototypeMgr() as ComboPrototypeMgr;
                    int comboId = comboMgr.GetIdByName(combo.LocalizedName);
                    m_statisticsMonitor.fightRecord.RecordCombo(comboId);
                    TriggerEvent(new ComboEventArgs(true, combo));
                    BaseEventArgs[] args = AbilityHelper.ApplyEffects(playerRt, opponentRt, (BuffPrototype)null, combo.effects, 1);
                    TriggerEvents(args);
                }
            }

            if (result == AnimationController.Result.Bonus) {
                TriggerEvent(AttackResult.BonusAttack, 0, attack.ability);
            }
        }

        if (stunning) {
            TriggerEvent(AttackResult.CounterAttack, 0, attack.ability);
        }

        if (stunning || isSpecial) {
            ScreenFlashEffect(configuration.hitScreenEffectOpponent);
        }
    }

#region Hit Pause and Screen Flash

    /// <summary>
    /// Hit pause in progress; while it is set, new pauses are refused until HitPauseEnd clears it.
    /// </summary>
    FightConfiguration.HitEffectCfg m_currentHitPauseCfg;
    bool m_currentHitPausePlayer;

    void ScreenFlashEffect(FightConfiguration.ScreenFlashEffectCfg cfg) {
        FlashCommon.Show(cfg.color, cfg.inTime, cfg.outTime, cfg.maxAlpha, cfg.delayTime);
    }

    /// <summary>
    /// Freezes both fighters' current animations for the configured duration. Returns false and
    /// starts nothing while another pause runs; with a duration of zero or below it only raises
    /// onHitPauseEnd at once.
    /// </summary>
    bool HitPause(bool isPlayer) {
        
        if (m_currentHitPauseCfg != null) {
            return false;
        }

        FightConfiguration.HitEffectCfg cfg = isPlayer ? configuration.hitEffectPlayer : configuration.hitEffectOpponent;
        if (cfg.pauseDuration <= 0) {
            if (onHitPauseEnd != null) {
                onHitPauseEnd(isPlayer, cfg);
            }
            return false;
        }

        m_currentHitPauseCfg = cfg;
        m_currentHitPausePlayer = isPlayer;
        m_context.opponent.controller.PauseCurrentAnimation();
        m_context.player.controller.PauseCurrentAnimation();

        Invoke("HitPauseEnd", cfg.pauseDuration);

        return true;
    }

    /// <summary>
    /// Ignores a call when no pause is active.
    /// </summary>
    void HitPauseEnd() {
        if (m_currentHitPauseCfg == null) {
            return;
        }

        m_context.opponent.controller.ResumeCurrentAnimation();
        m_context.player.controller.ResumeCurrentAnimation();

        if (onHitPauseEnd != null) {
            onHitPauseEnd(m_currentHitPausePlayer, m_currentHitPauseCfg);
        }

        m_currentHitPauseCfg = null;
    }

    /// <summary>
    /// Raised when a hit pause ends, or immediately when the configured pause is zero or below.
    /// </summary>
    public event Action<bool, FightConfiguration.HitEffectCfg> onHitPauseEnd;
	
	/// <summary>
	/// Default listener added in Start; shakes the character on the given side.
	/// </summary>
	void HandleHitPauseEnd(bool isPlayer, FightConfiguration.HitEffectCfg cfg) {
		FightStage.Instance.ShakeCharacter(isPlayer);
	}
#endregion
	
	/// <summary>
	/// Applies a spell's effects when it is cast; a move with no ability does nothing.
	/// </summary>
	void DoSpell(FightRuntimeInfo caster, FightRuntimeInfo target, AttackMove attack) {
		AbilityPrototype ability = attack.ability;
		if (ability != null) {
			BaseEventArgs[] args = AbilityHelper.ApplyEffects(caster, target, ability);
			TriggerEvents(args);
		}
	}
	
	/// <summary>
	/// Stamps the result and time, stops the music and opens the win or lose screen with
	/// ReadyCommitFight as its callback.
	/// </summary>
	void ShowResult(bool victory, FightDetail detail) {
		detail.victory = victory;
		detail.time = DateTime.Now;

        StopBackGround();

		if (victory)
        {
            FightResultScreenWin.Show(detail, m_statisticsMonitor, ReadyCommitFight);
		}
		else
		{
            FightResultScreenLose.Show(detail, m_statisticsMonitor, ReadyCommitFight);
		}
	}
	
	/// <summary>
	/// Plays one random clip; empty arrays and null entries play nothing.
	/// </summary>
	void PlayRandomSound(AudioClip[] sounds) {
		if (sounds == null || sounds.Length == 0) {
			return;
		}
		
		int index = UnityEngine.Random.Range(0, sounds.Length);
		AudioClip sound = sounds[index];
		if (sound == null) {
			return;
		}
		
		NGUITools.PlaySound(sound);
	}
	
	/// <summary>
	/// True once the opponent's stun meets its threshold.
	/// </summary>
	bool ShouldOpponentBeStun {
		get {
			return (m_context.opponent.stun >= m_context.opponent.properties.stunThreshold);
		}
	}
	
	/// <summary>
	/// A stun starts only when the threshold is reached and the player's latest hit result was a
	/// deflect, Success or Bonus, so stun built up by blocking waits for the player's next landing
	/// or deflecting swing. It lasts the stored stunTime plus baseCounterAttackTime: 1.5 s stored
	/// and 3 s base give 4.5 s.
	/// </summary>
	bool CheckForStun() {
		if (!ShouldOpponentBeStun) {
			return false;
		}
		
		if (m_recentPlayerHitResult != AnimationController.Result.PrePerfectDeflect && 
            m_recentPlayerHitResult != AnimationController.Result.PerfectDeflect && 
            m_recentPlayerHitResult != AnimationController.Result.PostPerfectDeflect && 
            m_recentPlayerHitResult != AnimationController.Result.Success &&
            m_recentPlayerHitResult != AnimationController.Result.Bonus) {
			return false;
		}
		
		// Read before firing StunStarted, because CounterAttacking entry zeroes stunTime.
		float stunDuration = m_context.opponent.stunTime + configuration.baseCounterAttackTime;
		TriggerEvent(AttackResult.Stun, 0, null, false);
		// StunStarted moves the machine into CounterAttacking before the stun animation is forced.
		_sm.Fire(Trigger.StunStarted);
		FightStage.Instance.opponetController.ForceStun(stunDuration);
		
		return true;
	}
	
	/// <summary>
	/// Reading this property has a side effect: a true result starts the specialSelectionInterval
	/// cooldown, so a second read within it returns false.
	/// </summary>
	public bool CanSelectSpecial {
		get {
			if (m_nextSelectSpecialTime > Time.realtimeSinceStartup) {
				return false;
			}
			
			FightRuntimeInfo player = m_context.player;
            if (!player.IsFuryFull) {
				return false;
			}
			
            if (player.abilityMgr.ActiveAbilities.Count == 0) {
				return false;
			}

            AnimationController playerController = player.controller;
            if (!playerController.CanSpell || !playerController.CanAttack) {
                return false;
            }
			
			m_nextSelectSpecialTime = Time.realtimeSinceStartup + configuration.specialSelectionInterval;
			return true;
		}
	}
	
	/// <summary>
	/// OnShowSpecialSelection fires even when there are no specials; otherwise play pauses with
	/// SpecialPause and the picker opens.
	/// </summary>
	public bool ShowSpecialSelection() {
		if (OnShowSpecialSelection != null)
        {
			OnShowSpecialSelection();
		}
		if (m_context.player.abilityMgr.ActiveAbilities.Count == 0) {
			return false;
		}
		
		PauseFight(PauseType.SpecialPause);
		SpecialSelection.Instance.ShowSelection(m_context.player);
		return true;
	}
	
	/// <summary>
	/// With nothing selected, the controller flag is set so the directional picker stays active.
	/// Otherwise the picker hides, play resumes and the special is launched.
	/// </summary>
	public bool DoSelectedSpecial() {
		AbilityPrototype selection = SpecialSelection.Instance.SelectedAbility;
		if (selection == null) {
			CLog.LogWarning("No selected special ability!");
			m_specialSelectionTriggeredByControl = true;
			return false;
		}

        SpecialSelection.Instance.PlaySelectionAndHide();
        // Resuming first restores the time scale before the special's animation starts.
        ContinueFight();
		if (OnSelectSpecialAction != null)
        {
			OnSelectSpecialAction();
		}
        m_specialSelectionTriggeredByControl = false;
		return DoSpecialAttack(selection);
	}

	/// <summary>
	/// Resumes play and closes the picker; CompleteFight calls this as the fight ends.
	/// </summary>
	void ClearSpecialRelated() {
		ContinueFight();
		SpecialSelection.Instance.HideSelection();
		m_specialSelectionTriggeredByControl = false;
	}
	
	/// <summary>
	/// Picks the first stage factor whose HP range contains the opponent's HP ratio, rounded to two
	/// decimals (0.456 becomes 0.46). The loop stops at the first factor whose requireLevel is
	/// above the opponent's level, and with no match the stage is 0.
	/// </summary>
	int GetFightStage() {
		FightRuntimeInfo opponent = m_context.opponent;
		FightPlayerInfo opponentInfo = Opponent;

        MonsterProperties properties = opponentInfo.runtime.properties;
		
		float hpRatio = (float)opponent.hp / (float)properties.totalHP;
		float furyRatio = (float)opponent.fury / (float)properties.maxFury;
        float curLevel = opponent.level;
	
		hpRatio = Mathf.Round(hpRatio * 100) / 100f;
		furyRatio = Mathf.Round(furyRatio * 100) / 100f;
		
		FightConfiguration.Factor[] stageFactors = configuration.stageFactors;
		if (stageFactors == null || stageFactors.Length == 0) {
			return INVALID_FIGHT_STAGE;
		}
		
		int stage = 0;
		for (int i = 0; i < stageFactors.Length; i++) {
            if (curLevel < stageFactors[i].requireLevel) {
                break;
            }
            if (hpRatio >= stageFactors[i].hpScale.minValue && hpRatio <= stageFactors[i].hpScale.maxValue) {
				stage = i;
				break;
			}	
		}
		return stage;
	}
	
	/// <summary>
	/// Stages only rise. The stored stage jumps straight to the new value, but the buff and stage
	/// change move at most one step: from 0 with a new stage of 2, opponent.stage becomes 2 while
	/// the stage 1 buff is added and ChangeStage(1) is called.
	/// </summary>
	bool UpdateFightStage() {
		FightRuntimeInfo opponet = m_context.opponent;
		int newFightStage = GetFightStage();
		if (newFightStage == INVALID_FIGHT_STAGE) {
			return false;
		}
		
		int oldFightStage = opponet.stage;
		if (oldFightStage >= newFightStage) {
			return false;
		}
		
		opponet.stage = newFightStage;

        if (newFightStage - oldFightStage > 1)
        {
            newFightStage = oldFightStage + 1;
        }
		
		// Stages past the end of stageBuff, or with a null entry, add no buff.
		if (newFightStage < configuration.stageBuff.Length) {
			BuffPrototype buff = configuration.stageBuff[newFightStage];
			if (buff != null) {
				BuffMgr.Instance.AddBuff(buff, opponet, opponet);
			}
		}

        if (onFightStageChanging != null)
        {
            onFightStageChanging();
        }
		
		FightStage.Instance.StageContext.ChangeStage(newFightStage);
		return true;
	}
	
	/// <summary>
	/// Refills the player's block count from a fractional accumulator. At 0.5 per second a 20 ms
	/// frame adds 0.01, and a block is added once the total reaches 1, keeping the remainder. At
	/// the maximum the accumulator is zeroed so regain cannot build up in reserve.
	/// </summary>
	void UpdateBlockCount() {
		if (m_context == null) {
			return;
		}
		
		FightRuntimeInfo runtime = m_context.player;
		
		int maxBlockCount = runtime.properties.maxBlockCount;
		if (runtime.blockCount >= maxBlockCount) {
			if (runtime.blockRegain != 0) {
				runtime.blockRegain = 0;
			}
			return;
		}
		
		runtime.blockRegain += Time.deltaTime * runtime.properties.blockRegainSpeed;
		if (runtime.blockRegain < 1) {
			return;
		}
		
		int add = Mathf.FloorToInt(runtime.blockRegain);
		runtime.blockCount += add;
		runtime.blockRegain -= add;
	}
	
	/// <summary>
	/// Same refill scheme for dodge counts.
	/// </summary>
	void UpdateDodgeCount() {
		if (m_context == null) {
			return;
		}
		
		FightRuntimeInfo runtime = m_context.player;
		
		int maxDodgeCount = runtime.properties.maxDodgeCount;
		if (runtime.dodgeCount >= maxDodgeCount) {
			if (runtime.dodgeRegain != 0) {
				runtime.dodgeRegain = 0;
			}
			return;
		}
		
		runtime.dodgeRegain += Time.deltaTime * runtime.properties.dodgeRegainSpeed;
		if (runtime.dodgeRegain < 1) {
			return;
		}
		
		int add = Mathf.FloorToInt(runtime.dodgeRegain);
		runtime.dodgeCount += add;
		runtime.dodgeRegain -= add;
	}
	
	/// <summary>
	/// Same refill scheme for deflect counts.
	/// </summary>
	void UpdateDeflectCount() {
		if (m_context == null) {
			return;
		}
		
		FightRuntimeInfo runtime = m_context.player;
		
		int maxDeflectCount = runtime.properties.maxDeflectCount;
		if (runtime.deflectCount >= maxDeflectCount) {
			if (runtime.deflectRegain != 0) {
				runtime.deflectRegain = 0;
			}
			return;
		}
		
		runtime.deflectRegain += Time.deltaTime * runtime.properties.deflectRegainSpeed;
		if (runtime.deflectRegain < 1) {
			return;
		}
		
		int add = Mathf.FloorToInt(runtime.deflectRegain);
		runtime.deflectCount += add;
		runtime.deflectRegain -= add;
	}

	/// <summary>
	/// Runs when FightStage reports a character change and wires the fight callbacks and hit-logic
	/// handlers onto that side's controller.
	/// </summary>
	void HandleFightStageCharacterChanged(bool isPlayer, AnimationController controller) {
		if (isPlayer) {
			AnimationController playerAC = FightStage.Instance.playerController;
			playerAC.onIdle += OnPlayerIdle;
			playerAC.onHit += OnPlayerBeHit;
			playerAC.onTellingBegin += OnPlayerTellingBegin;
			playerAC.onAttackingBegin += OnPlayerAttackingBegin;
			playerAC.onAttackFinishingEnd += OnPlayerAttackFinishingEnd;
			playerAC.onSpellTellingBegin += OnPlayerSpellTellingBegin;
			playerAC.onSpellCast += OnPlayerSpellCast;
			playerAC.onVictoryBegin += OnVictoryBegin;
			playerAC.onDefeatedBegin += OnDefeatedBegin;
			
			playerAC.aboutToHitLogicHandler = PlayerAboutToHitLogicHandler;
            playerAC.spellAboutToCastLogicHandler = PlayerSpellAboutToCastLogicHandler;
		} else {
			AnimationController opponetAC = FightStage.Instance.opponetController;
			opponetAC.onHit += OnOpponentBeHit;
			opponetAC.onTellingBegin += OnOpponentTellingBegin;
			opponetAC.onAttackingBegin += OnOpponentAttackingBegin;
			opponetAC.onAttackFinishingBegin += OnOpponetAttackFinishingBegin;
			opponetAC.onAttackFinishingEnd += OnOpponetAttackFinishingEnd;
			opponetAC.onSpellTellingBegin += OnOpponentSpellTellingBegin;
			opponetAC.onSpellCast += OnOpponentSpellCast;
			opponetAC.onSpellRecoveringEnd += OnOpponentSpellRecoveringEnd;
			
			opponetAC.onStunBegin += OnOpponentStunBegin;
            opponetAC.onDodgeStunBegin += OnOpponentStunBegin;
			opponetAC.onStunEnd += OnOpponentStunEnd;
			opponetAC.onFrozenEnd += OnOpponentFrozenEnd;

			opponetAC.onStageChangingBegin += OnOpponetStageChangingBegin;
			
			opponetAC.aboutToHitLogicHandler = OpponentAboutToHitLogicHandler;
            opponetAC.spellAboutToCastLogicHandler = OpponentSpellAboutToCastLogicHandler;
		}
	}
	
	/// <summary>
	/// Decides what a player swing does at its hit frame. The player's fury cost is charged first,
	/// and specials always succeed. Otherwise the first matching rule wins: deflect timing, a
	/// forced success, stage change, stun or frozen, blocking, dodging, an opponent special in
	/// progress, the spell interrupt window, the bonus window, then whether the opponent can be
	/// hit.
	/// </summary>
	AnimationController.LogicResult PlayerAboutToHitLogicHandler(AnimationController controller, AttackCfg attack, object passby) {
		AnimationController.LogicResult result = new AnimationController.LogicResult();
		result.result = AnimationController.Result.Success;

		AttackMove move = passby as AttackMove;
        DoAbilityCost(m_context.player, move);
		
		if (move != null && move.isSpecial) {
			result.result = AnimationController.Result.Success;
            TriggerSpecialAttackEvent(move, result);
			return result;
		}
		
		AnimationController opponent = FightStage.Instance.opponetController;
		
		DeflectType deflectType = CheckForDeflecting(move);
		if (deflectType != DeflectType.None) {
			switch (deflectType) {
			case DeflectType.PrePerfect: 
				result.result = AnimationController.Result.PrePerfectDeflect;
				break;
			case DeflectType.Perfect:
				result.result = AnimationController.Result.PerfectDeflect;
				break;
			case DeflectType.PostPerfect:
				result.result = AnimationController.Result.PostPerfectDeflect;
				break;
			default:
				CLog.LogError("This shouldn't happen!");
				break;
			}
		} else if (m_dodgedToStunDetermined) {
			m_dodgedToStunDetermined = false;
			result.result = AnimationController.Result.Success;
		} else if (opponent.IsChangingStage) {
			result.result = AnimationController.Result.NotReachable;
		} else if (opponent.IsStunning) {
			result.result = AnimationController.Result.Success;
        } else if (opponent.TheState == AnimationController.State.Frozen) {
            result.result = AnimationController.Result.Success;
		} else if (opponent.IsBlocking) {
			result.result = AnimationController.Result.Scratch;
		} else if (opponent.IsDodging) {
            result.result = AnimationController.Result.NotReachable;
        } else if ((opponent.TheState == AnimationController.State.Telling || 
                    opponent.TheState == AnimationController.State.Attacking || 
                    opponent.TheState == AnimationController.State.AttackFinishing) && 
                   (opponent.CurrentAttackPassby as AttackMove).isSpecial) {
            result.result = AnimationController.Result.NotReachable;
		} else if (opponent.IsSpellTelling) {
            // An interruptible spell is broken off; otherwise the swing only scratches.
            if (m_opponentLevelCfg.opponent.IsSpellInterruptable(opponent.CurrentAnimationPlayedRatio)) {
                result.result = AnimationController.Result.Interrupt;
            } else {
                result.result = AnimationController.Result.Scratch;
            }
        } else if (m_bonusTime > Time.time) {
			m_bonusTime = 0;
			result.result = AnimationController.Result.Bonus;
		} else if (opponent.CanBeHit) {
			result.result = AnimationController.Result.Success;
		} else {
			result.result = AnimationController.Result.NotReachable;
		}

		// CheckForStun reads this value; OnPlayerTellingBegin and OnPlayerAttackFinishingEnd reset
		// it to None.
		m_recentPlayerHitResult = result.result;

        if (onPlayerAboutToHitLogicResult != null)
        {
           onPlayerAboutToHitLogicResult(result.result);
        }
		TriggerSpecialAttackEvent(move, result);
		return result;
	}

    /// <summary>
    /// For player specials only: records the special in the fight statistics when it landed, raises
    /// the stunned or not-stunned special event, and flags special-against-special when the
    /// opponent is casting or in a special attack.
    /// </summary>
    void TriggerSpecialAttackEvent(AttackMove attack, AnimationController.LogicResult result) {
        if (!attack.isSpecial) {
            return;
        }

        FightRuntimeInfo runtime = m_context.opponent;

        if (result.result == AnimationController.Result.Success) {
            AbilityPrototype specialAbility = attack.ability;
            SpecialPrototypeMgr specialMgr = (SpecialPrototypeLoader.Instance.PrototypeMgr() as SpecialPrototypeMgr);
            int specilID = specialMgr.GetIdByAbilidy(specialAbility);
            m_statisticsMonitor.fightRecord.RecordSpecial(specilID, runtime.controller.IsStunning, !runtime.IsAlive);
        }


        if (!runtime.controller.IsStunning) {
            TriggerEvent(AttackResult.SpecialWhenNotStun, 0, attack.ability);
        }

        if (runtime.controller.IsStunning) {
            TriggerEvent(AttackResult.SpecialWhenStun, 0, attack.ability);
        }

        AnimationController.State state = runtime.controller.TheState;
        if (state == AnimationController.State.SpellTelling) {
            TriggerEvent(AttackResult.SpecialCounterSpecial, 0, attack.ability);
        } else if (state == AnimationController.State.Telling || state == AnimationController.State.Attacking) {
            AttackMove oppoMove = runtime.controller.CurrentAttackPassby as AttackMove;
            if (oppoMove != null && oppoMove.isSpecial) {
                TriggerEvent(AttackResult.SpecialCounterSpecial, 0, attack.ability);
            }
        }
    }

    /// <summary>
    /// Spells are charged their fury cost at cast time and always report Casted.
    /// </summary>
    AnimationController.LogicResult PlayerSpellAboutToCastLogicHandler(AnimationController controller, SpellCfg attack, object passby) {
        AnimationController.LogicResult result = new AnimationController.LogicResult();
        result.result = AnimationController.Result.Casted;

        AttackMove move = passby as AttackMove;
        DoAbilityCost(m_context.player, move);

        return result;
    }

	void OpponentStopBlocking() {
		FightStage.Instance.opponetController.StopBlock();
	}
	
	/// <summary>
	/// Decides an opponent swing against the player, defaulting to Success. A casting player is
	/// interrupted inside the spell window and unreachable outside it. Blocks and dodges count only
	/// inside their animation windows, and a player in a special is unreachable.
	/// </summary>
	AnimationController.LogicResult OpponentAboutToHitLogicHandler(AnimationController controller, AttackCfg attack, object passby) {
		AnimationController.LogicResult result = new AnimationController.LogicResult();
		result.result = AnimationController.Result.Success;
		
		AttackMove move = passby as AttackMove;

        DoAbilityCost(m_context.opponent, move);

        if (move == null || move.ability == null) {
            result.result = AnimationController.Result.NotReachable;
            CLog.LogWarning("No attack move or ability, this shouldn't happen");
            return result;
        }
		
		AnimationController playerAC = FightStage.Instance.playerController;
		AnimationController.State playerACState = playerAC.TheState;
		float playerACAnimationPlayedTime = playerAC.CurrentAnimationPlayedRatio;

        CharacterCfgEntry playerCfg = MonsterMgr.Instance.GetCfg(m_context.player.typeIndex);

        if (playerAC.IsSpellTelling) {
            if (m_opponentLevelCfg.player.IsSpellInterruptable(playerAC.CurrentAnimationPlayedRatio)) {
                result.result = AnimationController.Result.Interrupt;
            } else {
                result.result = AnimationController.Result.NotReachable;
            }
        } else if (playerACState == AnimationController.State.BlockIdle || 
		    (playerACState == AnimationController.State.BlockPreparing && playerACAnimationPlayedTime >= configuration.blockPreparingAnimationRatio) ||
		    (playerACState == AnimationController.State.BlockRecovering && playerACAnimationPlayedTime < configuration.blockRecoveringAnimationRatio)) {
            if (!move.ability.blockable) {
                result.result = AnimationController.Result.BlockNotPossible;
            } else {
                // Perfect block window: prepare 0.4 s with ratio 0.5 gives 0.2 s, and adding a
                // perfect time of 0.1 s means a block held 0.3 s or less is perfect. An empty
                // block count makes the block exhausted and never perfect.
                float blockingPreparingTime = playerCfg.blockTimePlayer.prepare * configuration.blockPreparingAnimationRatio;
                float playerPlayedAnimationTime = playerAC.BlockingTime;
                bool wasExhausted = m_context.player.blockCount == 0;
                bool perfectBlocked = playerPlayedAnimationTime <= blockingPreparingTime + m_opponentLevelCfg.GetPerfectBlockTime(move.ability.category) && !wasExhausted;
                result.result = perfectBlocked ? AnimationController.Result.PerfectBlocked : (wasExhausted ? AnimationController.Result.ExhaustedBlocked : AnimationController.Result.Blocked);
            }
		} else if (playerACState == AnimationController.State.DodgeDodging || 
			       (playerACState == AnimationController.State.DodgePreparing && playerACAnimationPlayedTime >= configuration.dodgePreparingAnimationRatio) || 
			       (playerACState == AnimationController.State.DodgeRecovering && playerACAnimationPlayedTime < configuration.dodgeRecoveringAnimationRatio)){
            if (!move.ability.dodgable) {
                result.result = AnimationController.Result.DodgeNotPossible;
            } else {
                float dodgePreparingTime = playerCfg.dodgeTimePlayer.prepare * configuration.dodgePreparingAnimationRatio;
                float playerPlayedAnimationTime = playerAC.DodgingTime;
                bool wasExhausted = m_context.player.justExhaustedDodge;
                bool perfectDodged = playerPlayedAnimationTime <= dodgePreparingTime + m_opponentLevelCfg.GetPerfectDodgeTime(move.ability.category) && !wasExhausted;
                // A dodge in the wrong direction still takes the full hit.
                if (!DirectionHelper.IsDodgeDirectionCorrect(playerAC.DodgingDirection, attack.direction)) {
                    result.result = AnimationController.Result.Success;
                } else if (move.isSpecial && !perfectDodged && !wasExhausted && configuration.dodgeNormalSpecial.playerDamageFactor > 0) {
                    result.result = AnimationController.Result.SpecialDodged;
                } else {
                    result.result = perfectDodged ? AnimationController.Result.PerfectDodged : (wasExhausted ? AnimationController.Result.ExhaustedDodged : AnimationController.Result.Dodged);
                }
            }
		} else if ((playerACState == AnimationController.State.Telling || playerACState == AnimationController.State.Attacking) && (playerAC.CurrentAttackPassby as AttackMove).isSpecial) {
            result.result = AnimationController.Result.NotReachable;
		}
		
		// Read through GetCurrentAttakcResult; reset to None when an opponent attack starts
		// telling or finishes.
		m_recentOpponentHitResult = result.result;

        if (onOpponentAboutToHitLogicResult != null)
        {
            onOpponentAboutToHitLogicResult(result.result);

            CLog.Log("onOpponentAboutToHitLogicResult: " + result.result);
        }

		return result;
	}

	AnimationController.LogicResult OpponentSpellAboutToCastLogicHandler(AnimationController controller, SpellCfg attack, object passby) {
		AnimationController.LogicResult result = new AnimationController.LogicResult();
        result.result = AnimationController.Result.Casted;

        AttackMove move = passby as AttackMove;
        DoAbilityCost(m_context.opponent, move);

		return result;
	}
	
	/// <summary>
	/// Static hooks raised with each decided hit result; they stay assigned beyond the instance's
	/// lifetime.
	/// </summary>
	public static Action<AnimationController.Result> onPlayerAboutToHitLogicResult;
	public static Action<AnimationController.Result> onOpponentAboutToHitLogicResult;
	
	void OnPlayerIdle(AnimationController controller) {
	}
	
	/// <summary>
	/// Applies the opponent hit the controller resolved: blocks and dodges run defence logic,
	/// NotReachable does nothing, and every other result is a landed hit.
	/// </summary>
	void OnPlayerBeHit(AnimationController controller, AttackHitEvent e) {
		FightRuntimeInfo playerRt = m_context.player;
		FightRuntimeInfo opponetRt = m_context.opponent;
		AttackMove attack = e.passby as AttackMove;
		FightDetail detail = m_context.detail;

        // Successful blocks, dodges and block failures open the bonus window, 0.5 s by default;
        // exhausted defences do not.
        if (e.result == AnimationController.Result.Blocked ||
            e.result == AnimationController.Result.PerfectBlocked ||
            e.result == AnimationController.Result.BlockFailure ||
            e.result == AnimationController.Result.Dodged ||
            e.result == AnimationController.Result.PerfectDodged ||
            e.result == AnimationController.Result.SpecialDodged) {
            m_bonusTime = Time.time + configuration.configCache.GetFloat("BonusAttackWindowDuration", 0.5f);
        }

		switch (e.result)
		{
		case AnimationController.Result.Blocked:
			DoBlockLogic(playerRt, opponetRt, attack, detail, false, false);
			break;
		case AnimationController.Result.PerfectBlocked:
			DoBlockLogic(playerRt, opponetRt, attack, detail, true, false);
			break;
		case AnimationController.Result.ExhaustedBlocked:
			DoBlockLogic(playerRt, opponetRt, attack, detail, false, true);
			break;
		case AnimationController.Result.Dodged:
		case AnimationController.Result.SpecialDodged:
			DoDodgeLogic(playerRt, opponetRt, attack, detail, false, false);
			break;
		case AnimationController.Result.PerfectDodged:
			DoDodgeLogic(playerRt, opponetRt, attack, detail, true, false);
			break;
		case AnimationController.Result.ExhaustedDodged:
			DoDodgeLogic(playerRt, opponetRt, attack, detail, false, true);
			break;
		case AnimationController.Result.NotReachable:
			break;
		default:
			DoPlayerBeHitLogic(attack, detail, e.result);
			break;
		}

        SetLastAttackType(opponetRt, e);
	}
	
	/// <summary>
	/// A new player swing ends slow motion and clears the last hit result.
	/// </summary>
	void OnPlayerTellingBegin(AnimationController controller, object passby, float time, float originalTime) {
		CancelSlowMotion();
		m_recentPlayerHitResult = AnimationController.Result.None;
	}
	
	/// <summary>
	/// AI defence. Block-only characters block; dodge-and-block characters try a block first on a
	/// coin flip, and the rest try a dodge first, each falling back to the other move where
	/// allowed. A block is released 0.1 s after the player's current animation ends, and the out
	/// time is the block's prepare time or the dodge's total time.
	/// </summary>
	bool OpponentDefend(AttackMove attack, ref bool isBlock, ref float minDefendTime) {
		AnimationController opponentController = FightStage.Instance.opponetController;
		
		CharacterCfgEntry opponentCfg = MonsterMgr.Instance.GetCfg(m_context.opponent.typeIndex);
		if (opponentCfg == null) {
			return false;
		}
		
		AnimationController.DefendDirection dodgeDirection = DirectionHelper.GetCorrectDodgeDirection(
                                                                ControllerMgr.GetMirrorDirection(attack.direction));
		if (opponentCfg.defendCategory == DefendCategory.BlockOnly || 
		    (opponentCfg.defendCategory == DefendCategory.DodgeAndBlock && UnityEngine.Random.value >= 0.5f)) {
			if (opponentController.StartBlockImmediately(AnimationController.DefendDirection.Center, opponentCfg.blockTimeOpponent)) {
				if (IsInvoking("CancelOpponentBlock")) {
					CancelInvoke("CancelOpponentBlock");
				}
				Invoke("CancelOpponentBlock", FightStage.Instance.playerController.AnimationRemainingTime + 0.1f);
				isBlock = true;
				minDefendTime = opponentCfg.blockTimeOpponent.prepare;
				return true;
			} else if (opponentCfg.defendCategory != DefendCategory.BlockOnly && opponentController.Dodge(dodgeDirection, opponentCfg.dodgeTimeOpponent)) {
				isBlock = false;
				minDefendTime = opponentCfg.dodgeTimeOpponent.total;
				return true;
			}
		} else {
			if (opponentController.Dodge(dodgeDirection, opponentCfg.dodgeTimeOpponent)) {
				isBlock = false;
				minDefendTime = opponentCfg.dodgeTimeOpponent.total;
				return true;
			} else if (opponentCfg.defendCategory != DefendCategory.DodgeOnly && opponentController.StartBlockImmediately(AnimationController.DefendDirection.Center, opponentCfg.blockTimeOpponent)) {
				if (IsInvoking("CancelOpponentBlock")) {
					CancelInvoke("CancelOpponentBlock");
				}
				Invoke("CancelOpponentBlock", FightStage.Instance.playerController.AnimationRemainingTime + 0.1f);
				isBlock = true;
				minDefendTime = opponentCfg.blockTimeOpponent.prepare;
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// The opponent reacts only to a regular player swing, and only while recovering from stun,
	/// tricking, recovering from a spell or in an interruptible spell. After defending it gains
	/// fury and schedules OpponentCounterAttack after the longer of its defence time and the swing
	/// time, plus 0.01 s.
	/// </summary>
	void OnPlayerAttackingBegin(AnimationController controller, object passby, float time, float originalTime) {
		AttackMove attack = passby as AttackMove;
        if (attack.isSpecial) {
            return;
        }

        AnimationController opponetController = FightStage.Instance.opponetController;
        AnimationController.State opponetControllerState = opponetController.TheState;
        if (opponetController.IsSpellTelling) {
            if (!m_opponentLevelCfg.opponent.IsSpellInterruptable(opponetController.CurrentAnimationPlayedRatio)) {
                return;
            }
        } else if (opponetControllerState != AnimationController.State.StunRecovering && opponetControllerState != AnimationController.State.Tricking && opponetControllerState != AnimationController.State.SpellRecovering) {
            return;
        }

		bool isBlock = false;
		float minDefendTime = 0;
        if (!OpponentDefend(attack, ref isBlock, ref minDefendTime)) {
            return;
        }

        ModifyFury(m_context.opponent, isBlock ? configuration.opponentBlockFuryAdd : configuration.opponentDodgeFuryAdd);

		// A stun-recovering opponent drops its queued attacks before countering.
		if (opponetControllerState == AnimationController.State.StunRecovering) {
			opponetController.ClearAttackQueue();
		}
		
		minDefendTime = Mathf.Max(minDefendTime, time);
		if (IsInvoking("OpponentCounterAttack")) {
			CancelInvoke("OpponentCounterAttack");
		}

		Invoke("OpponentCounterAttack", minDefendTime + 0.01f);
	}

    /// <summary>
    /// Only Attacking permits this trigger; in any other state the call does nothing.
    /// </summary>
    void OpponentCounterAttack()
    {
        if (_sm.CanFire(Trigger.OpponentCounterAttack))
        {
            _sm.Fire(Trigger.OpponentCounterAttack);
        }
    }
	
	void OnPlayerAttackFinishingEnd(AnimationController controller, object passby) {
		m_recentPlayerHitResult = AnimationController.Result.None;
	}
	
	void OnPlayerSpellTellingBegin(AnimationController controller, object passby, float time, float originalTime) {
	}
	
	void OnPlayerSpellCast(AnimationController controller, object passby) {
		AttackMove attack = passby as AttackMove;
		DoSpell(m_context.player,  m_context.opponent, attack);
	}
	
	void OnVictoryBegin(AnimationController controller, string name) {
	}
	
	/// <summary>
	/// The defeat sound follows one second after the defeat animation starts.
	/// </summary>
	void OnDefeatedBegin(AnimationController controller, string name) {
		Invoke("PlayDefeatedSound", 1.0f);
	}
	
	void PlayDefeatedSound() {
		SoundMgr.PlayDefeatedSound();
	}
	
	void CancelOpponentBlock() {
		FightStage.Instance.opponetController.StopBlock();
	}

    /// <summary>
    /// Stores on the attacking runtime the kind of its last resolved attack: special melee or
    /// spell, combo, or normal. Unreachable hits and missing moves leave it unchanged; CommitFight
    /// reads the player's value to record a finish by special.
    /// </summary>
    void SetLastAttackType(FightRuntimeInfo runtime, AttackHitEvent e) {
        if (e.result == AnimationController.Result.NotReachable) {
            return;
        }

        AttackMove attack = e.passby as AttackMove;
        if (attack == null) {
            return;
        }

        AttackType attackType = AttackType.None;
        if (attack.isSpecial) {
            attackType = attack.ability.type == AbilityPrototype.AbilityType.Melee ? AttackType.SpecialMelee : AttackType.SpecialSpell;
        } else if (attack.activeCombo) {
            attackType = AttackType.Combo;
        } else {
            attackType = AttackType.Normal;
        }

        if (attackType == AttackType.None) {
            return;
        }

        runtime.lastAttackType = attackType;
    }
	
	/// <summary>
	/// Applies a player hit the opponent controller resolved. Deflects count as exhausted when the
	/// player has no deflect count left, and Blocked and NotReachable do nothing.
	/// </summary>
	void OnOpponentBeHit(AnimationController controller, AttackHitEvent e) {
		FightRuntimeInfo playerRt = m_context.player;
		FightRuntimeInfo opponetRt = m_context.opponent;
		AttackMove attack = e.passby as AttackMove;
		FightDetail detail = m_context.detail;
		switch (e.result)
		{
		case AnimationController.Result.PrePerfectDeflect:
			DoDeflectLogic(playerRt, opponetRt, attack, detail, DeflectType.PrePerfect, playerRt.deflectCount == 0);
			break;
		case AnimationController.Result.PerfectDeflect:
			DoDeflectLogic(playerRt, opponetRt, attack, detail, DeflectType.Perfect, playerRt.deflectCount == 0);
			break;
		case AnimationController.Result.PostPerfectDeflect:
			DoDeflectLogic(playerRt, opponetRt, attack, detail, DeflectType.PostPerfect, playerRt.deflectCount == 0);
			break;
		case AnimationController.Result.Bonus:
			DoOpponentBeHitLogic(attack, detail, e.result);
			break;
		case AnimationController.Result.Blocked:
			break;
		case AnimationController.Result.NotReachable:
			break;
		default:
			DoOpponentBeHitLogic(attack, detail, e.result);
			break;
		}

        SetLastAttackType(playerRt, e);
	}
	
	void OnOpponentTellingBegin(AnimationController controller, object passby, float time, float originalTime) {
		m_recentOpponentHitResult = AnimationController.Result.None;
	}

	void OnOpponentAttackingBegin(AnimationController controller, object passby, float time, float originalTime) {
	}
	
	void OnOpponetAttackFinishingBegin(AnimationController controller, object passby, float time, float originalTime) {
	}
	
	void OnOpponetAttackFinishingEnd(AnimationController controller, object passby) {
		m_recentOpponentHitResult = AnimationController.Result.None;
	}
	
	void OnOpponentSpellTellingBegin(AnimationController controller, object passby, float time, float originalTime) {
	}
	
	void OnOpponentSpellCast(AnimationController controller, object passby) {
		AttackMove attack = passby as AttackMove;
		DoSpell(m_context.opponent,  m_context.player, attack);
	}
	
	void OnOpponentSpellRecoveringEnd(AnimationController controller, object passby, bool isCompleted) {
	}
	
	void OnOpponentStunBegin(AnimationController controller, float stunTime) {
		SetStunned(true);
	}
	
	/// <summary>
	/// When the stun ends, the fight finishes if a side died; otherwise the counter-attack window
	/// closes back to Preparing.
	/// </summary>
	void OnOpponentStunEnd(AnimationController controller) {
		SetStunned(false);
        _sm.Fire(IsFinished(false) ? Trigger.Finish : Trigger.StunFinished);
	}

	void SetStunned(bool stunned) {
		if (stunnedFlag != null) {
            NGUITools.SetActive(stunnedFlag, stunned);
		}
	}
	
	/// <summary>
	/// Clears queued attacks, then restarts Preparing or ends an attack turn; CounterAttacking and
	/// Finishing drop the trigger.
	/// </summary>
	void OnOpponentFrozenEnd(AnimationController controller) {
		controller.ClearAttackQueue();
		_sm.Fire(Trigger.OpponentFrozenEnd);
	}
	
	/// <summary>
	/// Clears the queue and holds the machine in OpponetStageChanging until
	/// EndOpponentStageChanging is called.
	/// </summary>
	void OnOpponetStageChangingBegin(AnimationController controller, string name) {
		controller.ClearAttackQueue();
		_sm.Fire(Trigger.OpponentStageChangingBegin);
	}

    void OnOpponetStageChangingEnd(AnimationController controller) {
	}

	/// <summary>
	/// Special input is read first and ends the frame when it acts. The pause manager then reads
	/// its input, and defence input runs only while not paused.
	/// </summary>
	void UpdateInputAttacking() {
		FightStage fightStage = FightStage.Instance;
		if (fightStage == null) {
			return;
		}
		
		AnimationController playerController = fightStage.playerController;
		if (playerController == null) {
			return;
		}
		
		if (UpdateInputForSpecial()) {
			return;
		}

		PauseManager.Instance.UpdateInput();
		if (m_pauseType != PauseType.NotPause) {
			return;
		}
		
		UpdateInputForBlock();
		UpdateInputForDodge();
		UpdateInputForDeflect();
	}
	
	/// <summary>
	/// Counter-attack window: same order, with the counter-attack swipe in place of the deflect.
	/// </summary>
	void UpdateInputCounterAttacking() {
		FightStage fightStage = FightStage.Instance;
		if (fightStage == null) {
			return;
		}
		
		AnimationController playerController = fightStage.playerController;
		if (playerController == null) {
			return;
		}
		
		if (UpdateInputForSpecial()) {
			return;
		}

		PauseManager.Instance.UpdateInput();		
		if (m_pauseType != PauseType.NotPause) {
			return;
		}
		
		UpdateInputForBlock();
		UpdateInputForDodge();
		UpdateInputForCounterAttack();
	}

	/// <summary>
	/// Exhausted blocks take a new BlockTime built from the config with prepare scaled by
	/// ExhaustedBlockTimeScale, 1 by default: 0.2 s with 1.5 becomes 0.3 s.
	/// </summary>
	BlockTime GetBlockTime(CharacterCfgEntry cfg, bool exhausted) {
		BlockTime time;
		if (exhausted) {
			float exhaustedScale = configuration.configCache.GetFloat("ExhaustedBlockTimeScale", 1);
			time = new BlockTime(cfg.blockTimePlayer);
			time.prepare *= exhaustedScale;
		}
		else {
			time = cfg.blockTimePlayer;
		}
		return time;
	}

    /// <summary>
    /// Blocks and dodges are refused while the player casts a spell or is in any attack phase of a
    /// special.
    /// </summary>
    bool CanBlockOrDodge(AnimationController controller) {
        AnimationController.State theState = controller.TheState;
        
        if (theState == AnimationController.State.Telling || theState == AnimationController.State.Attacking || theState == AnimationController.State.AttackFinishing || theState == AnimationController.State.AttackBlocking) {
            AttackMove ccAttackPassby = controller.CurrentAttackPassby as AttackMove;
            if (ccAttackPassby.isSpecial) {
                return false;
            }
        } else if (theState == AnimationController.State.SpellTelling) {
            return false;
        }

        return true;
    }
	
	/// <summary>
	/// Block follows the held button. On press the state is stored only if StartBlock succeeds, so
	/// a refused start is retried every frame while held; release always stops the block. Exhausted
	/// blocks still start, with the exhausted timing.
	/// </summary>
	bool UpdateInputForBlock() {
		AnimationController ac = FightStage.Instance.playerController;
		FightRuntimeInfo runtime = m_context.player;
		CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(runtime.typeIndex);
		
		DefendCategory defendCategory = cfg.defendCategory;
		if (defendCategory == DefendCategory.DodgeOnly) {
			return false;
		}

        if (!CanBlockOrDodge(ac)) {
            return false;
        }
		
		bool newBlock = ControllerMgr.GetButton(0);
		if (newBlock != m_blocked) {
            AnimationController.DefendDirection direction = AnimationController.DefendDirection.Center;
            if (newBlock) {
                bool wasExhausted = runtime.blockCount <= 0;
                if (ac.StartBlock(direction, GetBlockTime(cfg, wasExhausted))) {
                    //到个人ui看到里面播手势的动效，看到通过IconTweencontroller发送的消息
                    IconTweencontroller.TriggerHold(direction);

                    m_blocked = newBlock;
                    return true;
                }
            } else {
                m_blocked = newBlock;

                //到个人ui看到里面播手势的动效，看到通过IconTweencontroller发送的消息
                IconTweencontroller.TriggerRelease(direction);

                ac.StopBlock();
                return true;
            }
		}
		return false;
	}
	
	/// <summary>
	/// Same as GetBlockTime, with ExhaustedDodgeTimeScale.
	/// </summary>
	DodgeTime GetDodgeTime(CharacterCfgEntry cfg, bool exhausted) {
		DodgeTime time;
		if (exhausted) {
			time = new DodgeTime(cfg.dodgeTimePlayer);
			float exhaustedScale = configuration.configCache.GetFloat("ExhaustedDodgeTimeScale", 1);
			time.prepare *= exhaustedScale;
		}
		else {
			time = cfg.dodgeTimePlayer;
		}
		return time;
	}

	/// <summary>
	/// Either of two buttons per side starts a dodge, and left is tried before right in the same
	/// frame. With counts left a dodge spends one; at zero it still happens but is flagged
	/// justExhaustedDodge, which OpponentAboutToHitLogicHandler treats as exhausted.
	/// </summary>
	bool UpdateInputForDodge() {
		AnimationController ac = FightStage.Instance.playerController;
		FightRuntimeInfo runtime = m_context.player;
		CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(runtime.typeIndex);
		
		DefendCategory defendCategory = cfg.defendCategory;
		if (defendCategory == DefendCategory.BlockOnly) {
			return false;
		}

        if (!CanBlockOrDodge(ac)) {
            return false;
        }

        bool wasExhausted = runtime.dodgeCount <= 0;

        if (ControllerMgr.GetButtonDown(9) || ControllerMgr.GetButtonDown(3)) {
			bool res = ac.Dodge(AnimationController.DefendDirection.Left, GetDodgeTime(cfg, wasExhausted));
			if (res) {
				if (!wasExhausted) {
					runtime.dodgeCount--;
                    runtime.justExhaustedDodge = false;
				} else {
                    runtime.justExhaustedDodge = true;
                }

                IconTweencontroller.TriggerClick(AnimationController.DefendDirection.Left);
				
				return true;
			}
		}

        if (ControllerMgr.GetButtonDown(12) || ControllerMgr.GetButtonDown(1)) {
			bool res = ac.Dodge(AnimationController.DefendDirection.Right, GetDodgeTime(cfg, wasExhausted));
			if (res) {
				if (!wasExhausted) {
					runtime.dodgeCount--;
                    runtime.justExhaustedDodge = false;
                } else {
                    runtime.justExhaustedDodge = true;
                }

                IconTweencontroller.TriggerClick(AnimationController.DefendDirection.Right);
				
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// Any swipe other than Straight tries a deflect swing, with minSwipeTime passed as the
	/// direction modifier.
	/// </summary>
	bool UpdateInputForDeflect() {
		float minSwipeTime = 0;
		AttackDirection inputDirection = ControllerMgr.GetInputDirectionDown(ref minSwipeTime);
		if (inputDirection != AttackDirection.Straight && DoDeflectAttack(inputDirection, minSwipeTime)) {
			return true;
		}
		
		return false;
	}
	
	bool UpdateInputForCounterAttack() {
		if (m_pauseType != PauseType.NotPause)
			return false;

		float minSwipeTime = 0;
		AttackDirection inputDirection = ControllerMgr.GetInputDirectionDown(ref minSwipeTime);
        if (inputDirection != AttackDirection.Straight && DoCounterAttack(inputDirection, minSwipeTime)) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Handles the special picker from controller buttons. A visible picker closes when fury drops
	/// below full. When a controller opened it, one button closes it outside tutorials and four
	/// button pairs select a special by direction and launch it. While hidden, the open button
	/// shows it if CanSelectSpecial allows.
	/// </summary>
	bool UpdateInputForSpecial() {
		if (m_pauseType != PauseType.NotPause && m_pauseType != PauseType.SpecialPause && m_pauseType != PauseType.TutorialGamePause) {
			return false;
		}

		bool isFuryFull = m_context.player.IsFuryFull;
		bool specialSelectionVisible = SpecialSelection.Instance.IsVisible;

		//special选择界面上按下顶上的那个方框的按钮
		bool specialComeTrigger = ControllerMgr.GetButtonDown(2);
		
		if (specialSelectionVisible) {
			if (!isFuryFull) {
                SpecialSelection.Instance.HideSelection();
				return false;
			}

			if (m_specialSelectionTriggeredByControl) {
				if (ControllerMgr.GetButtonDown(2) && !TutorialConller.Instance.tutorialing) {

	                SpecialSelection.Instance.HideSelection();
	               	ContinueFight();
					
					return false;
				}
				
				if (ControllerMgr.GetButtonDown(6) || ControllerMgr.GetButtonDown(17)) {
	                if (SpecialSelection.Instance.Select(-1f, 0)) {
	                    ReadyDoSelectedSpecial();
						return true;
					}
				}
				if (ControllerMgr.GetButtonDown(5) || ControllerMgr.GetButtonDown(15)) {
	                if (SpecialSelection.Instance.Select(0, 1f)) {
	                    ReadyDoSelectedSpecial();
						return true;
					}
				}
				if (ControllerMgr.GetButtonDown(7) || ControllerMgr.GetButtonDown(18)) {
	                if (SpecialSelection.Instance.Select(1f, 0)) {
	                    ReadyDoSelectedSpecial();
	                    return true;
	                }
				}
				if (ControllerMgr.GetButtonDown(4) || ControllerMgr.GetButtonDown(16)) {
	                if (SpecialSelection.Instance.Select(0, -1f)) {
	                    ReadyDoSelectedSpecial();
						return true;
					}
				}
			}
		} else if (specialComeTrigger && CanSelectSpecial) {
            ShowSpecialSelection();
            m_specialSelectionTriggeredByControl = true;
			return true;
		}

		return false;
	}

    void ReadyDoSelectedSpecial()
    {
        DoSelectedSpecial();
    }

#region The API related to fight logic

    /// <summary>
    /// Round number for display: Preparing entries so far plus one, or 0 with no fight context.
    /// </summary>
    public int fightNum
    {
        get
        {
            if (m_context == null)
            {
                return 0;
            }

            return m_context.fightCount + 1;

        }
    }

    /// <summary>
    /// True when the player's fury has reached its maximum.
    /// </summary>
    public bool furyIsMax
    {
        get
        {
            return Player.runtime.fury >= Player.runtime.properties.maxFury;
        }
    }

    /// <summary>
    /// Last hit results decided by the two about-to-hit handlers; None between swings.
    /// </summary>
    AnimationController.Result m_recentOpponentHitResult = AnimationController.Result.None;
    AnimationController.Result m_recentPlayerHitResult = AnimationController.Result.None;

    public FightPlayerInfo Player
    {
        get
        {
            return m_players[0];
        }
    }

    public FightPlayerInfo Opponent
    {
        get
        {
            return m_players[1];
        }
    }

    /// <summary>
    /// Returns null for slots outside 0..1.
    /// </summary>
    public FightPlayerInfo GetPlayer(int index)
    {
        if (index < 0 || index >= m_players.Length)
        {
            return null;
        }

        return m_players[index];
    }

    /// <summary>
    /// Ends a running fight through Finish; Init, PreFight and Finishing ignore this trigger.
    /// </summary>
    public void ResetFight()
    {
        _sm.Fire(Trigger.Finish);
    }

    /// <summary>
    /// Current pause reason: PauseFight sets it, ContinueFight clears it, and defence input is
    /// skipped while it is not NotPause.
    /// </summary>
    PauseType m_pauseType;
    /// <summary>
    /// Stops time only when it is not already stopped and no pause type is active, then registers
    /// the pause with PauseManager. Returns whether the pause took effect.
    /// </summary>
    public bool PauseFight(PauseType myPauseType)
    {
        if (Time.timeScale == 0)
			return false;

		if (m_pauseType != PauseType.NotPause)
			return false;

		m_pauseType = myPauseType;

        Time.timeScale = 0;
		if (PauseManager.Instance != null)
		{
			PauseManager.Instance.RegistPause();
		}
        return true;
    }

    /// <summary>
    /// Always clears the pause type, but restores the time scale and unregisters the pause only
    /// when the scale differs from the fight's.
    /// </summary>
    public void ContinueFight()
    {
		m_pauseType = PauseType.NotPause;
        if (Time.timeScale == m_originalTimeScale)
            return;

        Time.timeScale = m_originalTimeScale;
		if (PauseManager.Instance != null)
		{
			PauseManager.Instance.UnRegistPause();
		}
    }

    public void SlowMotion(float timeScale) {
        Time.timeScale = timeScale;
    }

    public void CancelSlowMotion() {
        Time.timeScale = m_originalTimeScale;
    }

   
    /// <summary>
    /// Creates the slot's info on first use and reinitialises its runtime from the character data;
    /// index 0 is the player. For slot 1 the opponent level config is looked up and an error is
    /// logged if it is missing. Out-of-range indices are ignored.
    /// </summary>
    public void InitPlayer(int index, string ownerName, CharacterData character, int hp = 100000, float modelScale = 1)
    {
        if (index < 0 || index >= m_players.Length)
        {
            return;
        }

        FightPlayerInfo playerInfo = m_players[index];
        if (playerInfo == null)
        {
            playerInfo = new FightPlayerInfo();
            m_players[index] = playerInfo;
        }

        playerInfo.character = character;
        playerInfo.ownerName = ownerName;
        bool isPlayer = index == 0;
        playerInfo.runtime.Init(isPlayer ? "FightAniform_Player" : "FightAniform_Opponent",
                                       true,
                                       isPlayer, character, hp);
        playerInfo.modelSacle = modelScale;

        if (index == 1)
        {
            m_opponentLevelCfg = AttackerLevelMgr.GetLevelCfg(playerInfo.runtime.level);
            if (m_opponentLevelCfg == null)
            {
                CLog.LogError("AttackerLevel not found: level=" + playerInfo.runtime.level);
            }
        }
    }

    public void AbortFight()
    {
        _sm.Fire(Trigger.Finish);
    }

    public OpponentInfo OpponentInfo
    {
        get { return m_opponet; }
    }

    /// <summary>
    /// Builds and sends the fight result request: outcome, HP, time, difficulty, defence and attack
    /// statistics and the fight record. It also stores the opponent ids as loser or enemy, then
    /// clears the surrender flag and the revive count.
    /// </summary>
    void CommitFight()
    {
        if (NetworkClient.Instance == null)
        {
            return;
        }

        if (!m_isTutorialFight)
        {
			ClassDivsionOneTutorial.fightType = ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType;
        }
        else
        {
			ClassDivsionOneTutorial.fightType = ScreenOpponentMgr.FightType.Tutorial;
        }

        if (ScreenOpponentMgr.Instance != null && ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT)
        {
            PlayerDataMgr.Instance.m_dailyFightCharacter = null;
        }

		FightResultType result;
		if (m_isSurrender) {
			result = FightResultType.SURRENDER;
		}
		else if (m_context.detail.victory) {
			result = FightResultType.WIN;
		}
		else {
			result = FightResultType.LOSE;
		}
		
		Dictionary<string,string> roundInfo = new Dictionary<string, string>();
		roundInfo.Add("Fight Result" , result.ToString());
		roundInfo.Add("Fight Defender Block Count" ,m_context.player.blockCount.ToString());
		roundInfo.Add("Fight Defender Deflect Count" ,m_context.player.deflectCount.ToString());
		roundInfo.Add("Fight Defender Dodge Count" , m_context.player.dodgeCount.ToString());
		roundInfo.Add("Fight Attacker Block Count" , m_context.opponent.blockCount.ToString());
		roundInfo.Add("Fight Attacker Deflect Count" ,m_context.opponent.deflectCount.ToString());
		roundInfo.Add("Fight Attacker Dodge Count" , m_context.opponent.dodgeCount.ToString());
		EventLogger.logEvent("Fight Result" , roundInfo);

        // Opponents with a non-negative owner id update the stored ids: a win or a social opponent
        // records the loser, and a loss records the enemy and its win and loss counts.
        if (m_opponet.ownerId >= 0)
        {
            if (result == FightResultType.WIN || ((m_opponet.socialOpenId != null) && (m_opponet.socialOpenId != string.Empty)))
            {
                if (m_opponet.ownerId == 0)
                {
                    PlayerDataMgr.Instance.opponentLoserId = m_opponet.characterId;
                }
                else
                {
                    PlayerDataMgr.Instance.opponentLoserId = m_opponet.ownerId;
                }

                PlayerDataMgr.Instance.enemyId = -1;
            }
            else
            {
                PlayerDataMgr.Instance.enemyId = m_opponet.ownerId;
                PlayerDataMgr.Instance.enemyCharacterId = m_opponet.characterId;
                PlayerDataMgr.Instance.opponentWinCount = m_opponet.monster.winCount;
                PlayerDataMgr.Instance.opponentLoseCount = m_opponet.monster.loseCount;
                PlayerDataMgr.Instance.opponentLoserId = -1;
            }
        }
		
		GpCommitFightReq req = new GpCommitFightReq();
		req.attacker_id = m_opponet.ownerId;
		req.attacker_character_id = m_opponet.characterId;
		req.defender_character_id = PlayerDataMgr.Instance.CurrentCharacterId;

        // After a revive, the reported starting HP is the full total instead of the HP the fight
        // began with.
        req.starting_hp_value = m_reviveCount > 0 ? m_context.detail.playerTotalHP : m_context.detail.playerStartingHP;
        req.hp_value = m_context.detail.playerRemainingHP;
        req.total_hp_value = m_context.detail.playerTotalHP;

		// Fight time is rounded and at least 1: 0.4 s reports 1, 65.6 s reports 66.
		req.fight_time = m_context.detail.fightTime < 1 ? 1 : Mathf.RoundToInt(m_context.detail.fightTime);
		req.sid = NetworkClient.Instance.MsgSid;
        req.attacker_starting_hp_value = m_context.detail.opponentStartingHP;

        req.playerBeHitBySpecialCount = m_statisticsMonitor.PlayerBeHitBySpecialCount;
        req.releaseSpecialCount = m_statisticsMonitor.SpecialWhenStunCount + m_statisticsMonitor.SpecialWhenNotStunCount;
        req.fightWithController = m_statisticsMonitor.FightWithController;

        req.tutorial = TutorialConller.Instance.tutorialing;

        if (m_isTutorialFight)
        {
            req.fight_type = (int)ScreenOpponentMgr.FightType.Tutorial;
            req.classDivision = 0;
        }
        else
        {
            req.fight_type = (int)ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType;
            req.classDivision = ScreenOpponentMgr.Instance.CurrentScene.relatedClassDivision;
        }

        req.difficulty = GetDifficulty();

        req.perfectDefenceCount = m_statisticsMonitor.PerfectDefenceCount;
        req.successDefenceCount = m_statisticsMonitor.SuccessDefenceCount;
        req.allDefenceCount = m_statisticsMonitor.PerfectDefenceCount + m_statisticsMonitor.SuccessDefenceCount + m_statisticsMonitor.FialDefenceCount;
        req.comboCount = m_statisticsMonitor.ComboCount;
        req.regularAttackCount = m_statisticsMonitor.RegularAttackCount;
        req.bonusAttackCount = m_statisticsMonitor.BonusAttackCount;
        req.scrapAttackCount = m_statisticsMonitor.ScrapAttackCount;

        if (m_context.player.lastAttackType == AttackType.SpecialMelee || m_context.player.lastAttackType == AttackType.SpecialSpell) {
            m_statisticsMonitor.fightRecord.KilledBySpecial(true);
        }

        req.fightRecordInfo = m_statisticsMonitor.fightRecord.ToBuilder();

        // Tutorial fights report fixed damage figures rather than measured ones.
        if (TutorialConller.Instance.tutorialing)
        {
            req.damage_dealt = 50;
            req.damage_received = 10;
        }
        else
        {
            req.damage_dealt = m_statisticsMonitor.DamageDealt;
            req.damage_received = m_statisticsMonitor.DamageReceived;
        }

        if (m_isSurrender)
        {
            m_isSurrender = false;
            req.result = global::com.belnera.smash.proto.FightResultType.SURRENDER;
        }
        else
        {
            req.result = m_context.detail.victory ? global::com.belnera.smash.proto.FightResultType.WIN
                                                  : global::com.belnera.smash.proto.FightResultType.LOSE;
        }

        if (m_opponet.socialOpenId != null && m_opponet.socialOpenId != string.Empty)
        {
            string userId = NetworkClient.Instance.UserId + string.Empty;
            if (userId != null)
            {
                req.friend_open_id = userId;
            }
        }
		
		MessageBody body = new MessageBody();
		body.gp_commit_fight_req = req;
        NetworkClient.RequestServer(MessageId.GP_COMMIT_FIGHT_REQ, body, BusyIndicator.Mode.Blocked, 1, 15);

        if (req.fight_type == (int)ScreenOpponentMgr.FightType.PIT_FIGHT)
        {
            PlayerDataMgr.Instance.lastEnemyTypeIndex = m_opponet.index;
        }

        m_reviveCount = 0;
    }

    /// <summary>
    /// Compares agility: a ratio above 1.2 gives 1, 0.8 or below gives 3, otherwise 2. Example: 130
    /// against 100 is 1.3, so 1; 90 against 100 is 0.9, so 2.
    /// </summary>
    public int GetDifficulty()
    {
        float playerAgility = m_players[0].character.attributes.agility_f;
        float otherAgility = m_players[1].character.attributes.agility_f;

        float ratio = playerAgility / otherAgility;

        if (ratio > 1.2f)
        {
            return 1;
        }

        if (ratio <= 0.8f)
        {
            return 3;
        }

        return 2;
    }

    public void Surrender()
    {
        m_isSurrender = true;
    }

    void HandleCommitFightReqError(NetworkClient.RequestInfo request)
    {
        MessageBox.ShowForNetworkRetry(OnCommitFightRetryPrompt, request);
    }

    void OnCommitFightRetryPrompt(object passby)
    {
        NetworkClient.RequestServer(passby as NetworkClient.RequestInfo);
    }

    /// <summary>
    /// On an error the result flow is dropped: screens close, opponent selection opens and the
    /// fight is unloaded. On success user data and rewards are updated, a win sound plays, and
    /// tutorial and unlock flags are set from the fight type and progress before
    /// onCommitFightResponse fires.
    /// </summary>
    public void HandleCommitFightRsp(global::com.belnera.smash.proto.Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS)
        {
            CLog.LogError("Commit fight rsp error: " + msg.head.error_code);
            TUIScreenMgr.Instance.CloseAllScreens(false);
            TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.OpponentSelection, false);
            UnloadAll();
            return;
        }

        RewardMgr.Instance.RecordCurrentData();

        TutorialFightReminder.Instance.Record();

        GpCommitFightRsp rsp = msg.body.gp_commit_fight_rsp;
		PlayerDataMgr.Instance.Set(rsp.updated_user_data, rsp.character_exts, false);

        RewardMgr.Instance.GetResultData(rsp);

        if (rsp.result == FightResultType.WIN)
        {
            PlayDefenderWinSound();
        }

        if (rsp.friendCharacterDesc != null && rsp.friendOpenId != null)
        {
            OpponentMgr.Instance.UpdateFriend(rsp.friendCharacterDesc, rsp.friendOpenId);
        }

        PlayerDataMgr pdm = PlayerDataMgr.Instance;

        if (RewardMgr.Instance.IsClassDivisionUp)
        {
            TutorialOpponentDivision.SetOpponentTutorialFlag(pdm.ClassDivision);
        }

        if (rsp.fightType == FightType.BossFight)
        {
            int winCount = pdm.GetBossFightProgress(0);
            // The leaderboard tutorial starts only on the step from 3 recorded wins to 4.
            if (winCount == 4)
            {
                int preWinCount = TutorialFightReminder.Instance.GetBossFightProgress(0);
                if (preWinCount == 3)
                {
                    pdm.SetEventFlag(TutorialEventFlag.LeaderBoardToturial, true, true);
                    if (PlatformOverlayTriggler.CheckPlatform())
                    {
                        pdm.SetEventFlag(TutorialEventFlag.MissionTutorialStart, true, true);
                        TutorialMissionActiviter.ActiveMission();
						MainMenuMgr.SetElementFocuse(0, 1);
                    }
                }
            }

            if (winCount == 0)
            {
                pdm.SetEventFlag(TutorialEventFlag.FirstBossFightLose, true, true);
            }

            if (winCount == 1)
            {
                pdm.SetEventFlag(TutorialEventFlag.FirstBossFightWin, true, true);
            }

            if (winCount == UnlockFightMgr.Instance.GetUnlockFigthNumber("PitFightVeteran"))
            {
                pdm.SetEventFlag(TutorialEventFlag.PitFight_Veteran, true, true);
            }

            if (pdm.GetBossFightProgress(1) >= UnlockFightMgr.Instance.GetUnlockFigthNumber("ChallangeFight"))
            {
                pdm.SetEventFlag(TutorialEventFlag.ChallengeFightTutorial, true, true);
            }
        }

        if (rsp.fightType == FightType.PitFight)
        {
            if (pdm.GetPitFightWinCount() >= UnlockFightMgr.Instance.GetUnlockFigthNumber("TournamentFight"))
            {
                pdm.SetEventFlag(TutorialEventFlag.Tournament_Fight, true, true);
            }
        }

        if (rsp.fightType == FightType.Tournament)
        {
            if (pdm.GetTournamentFightProgress(0) == UnlockFightMgr.Instance.GetUnlockFigthNumber("BossFight"))
            {
                pdm.SetEventFlag(TutorialEventFlag.UnlockBossFight, true, true);
            }
        }

        if (rsp.fightType == FightType.Tutorial)
        {
            ScriptMarkMgr.SetOver(ScriptMark.PracticeFightOver, true, true);
        }
        else
        {
            SkillOpponentTutorial.SetSkillTutorialEvent(pdm.CurrentCharacterWrapper.Level);
        }

        if (onCommitFightResponse != null)
        {
            onCommitFightResponse(rsp);
        }
    }

    public event Action<GpCommitFightRsp> onCommitFightResponse;

    /// <summary>
    /// Rank S or A plays the big victory sound; every other rank plays the normal one.
    /// </summary>
    void PlayDefenderWinSound()
    {
        if (RewardMgr.Instance.Rank == FightRank.S || RewardMgr.Instance.Rank == FightRank.A)
        {
            SoundMgr.PlayBigVictorySound();
        }
        else
        {
            SoundMgr.PlayVictorySound();
        }
    }
#endregion

    /// <summary>
    /// The result display waits FightResultDisplayDelay seconds, 0 by default, and IsFinished(true)
    /// then opens the result screen.
    /// </summary>
    void InvokeDisplayFightResult()
    {
        Invoke("DelayedDisplayFightResult", configuration.configCache.GetFloat("FightResultDisplayDelay", 0f));
    }

    void DelayedDisplayFightResult()
    {
        IsFinished(true);
    }

    void ClearCameraEffects()
    {
    }

    /// <summary>
    /// Unloads the fight when leaving any fight or post-fight screen for opponent selection, the
    /// slideshow, the main menu or the boss win screens.
    /// </summary>
    void HandleUIScreenChanged(UIObjects.UIScreen fromScreen, UIObjects.UIScreen toScreen)
    {
        if (fromScreen == UIObjects.UIScreen.FightVictory || fromScreen == UIObjects.UIScreen.FightDefeated
            || fromScreen == UIObjects.UIScreen.Fight || fromScreen == UIObjects.UIScreen.MonsterLevelUp
            || fromScreen == UIObjects.UIScreen.Reward || fromScreen == UIObjects.UIScreen.ScreenClassDivisionUp
            || fromScreen == UIObjects.UIScreen.ScreenJockeyLevelUp || fromScreen == UIObjects.UIScreen.ScreenBossFightWin || fromScreen == UIObjects.UIScreen.DialogBossFightWin
            || fromScreen == UIObjects.UIScreen.TutorialIntroduceDialog || fromScreen == UIObjects.UIScreen.ScreenLoseBossMessage)
        {
			if (toScreen == UIObjects.UIScreen.OpponentSelection || toScreen == UIObjects.UIScreen.ScreenSlidShow || toScreen == UIObjects.UIScreen.Main
			   || toScreen == UIObjects.UIScreen.ScreenBossFightWin || toScreen == UIObjects.UIScreen.DialogBossFightWin) {
              UnloadAll();
            }
        }
    }

    /// <summary>
    /// Forwards buff events only for runtimes that are in a fight.
    /// </summary>
    void HandleBuffMgrEvent(BuffInstance instance, BaseEventArgs args)
    {
        if (!instance.Target.isInFight)
        {
            return;
        }
        TriggerEvent(args);
    }

    public FightContext Context
    {
        get
        {
            return m_context;
        }
    }

    /// <summary>
    /// Debug overlay of both fighters' stats, drawn only during a fight while displayProperties is
    /// on.
    /// </summary>
    void OnGUI()
    {
        if (_sm.State == State.Init)
        {
            return;
        }

        if (m_context == null)
        {
            return;
        }

        if (configuration.displayProperties)
        {
            DrawMonsterInfo(m_context.player, 180, 210);
            DrawMonsterInfo(m_context.opponent, Screen.width - 420, 210);
        }
    }

    /// <summary>
    /// Draws the fixed runtime values first, then every MonsterProperties key, continuing the same
    /// index so the grid has no gaps.
    /// </summary>
    void DrawMonsterInfo(FightRuntimeInfo runtime, int x, int y)
    {
        string[] names = new string[]
        {
            "hp", "fury", "stun", "defending", "blockCount", "blockRegain", "blockRegainSpeed", "blockRegainSpeedMax", "dodgeCount", "dodgeRegain", "dodgeRegainSpeed", "dodgeRegainSpeedMax", "deflectCount", "deflectRegain", "deflectRegainSpeed", "totalStrength", "totalDefense", "totalAgility", "totalHP", "totalRestBashing", "totalRestBurning", "totalRestCaustic", "totalRestFrost", "totalRestShock", "totalRestStun", "totalCriticalChance", "totalCriticalDamage", "lightAttackSpeed", "heavyAttackSpeed"
        };

        float[] vals = new float[]
        {
            runtime.hp, runtime.fury, runtime.stun, runtime.defending, runtime.blockCount, runtime.blockRegain, runtime.properties.blockRegainSpeed, runtime.properties.blockRegainSpeedMax, runtime.dodgeCount, runtime.dodgeRegain, runtime.properties.dodgeRegainSpeed,
            runtime.properties.dodgeRegainSpeedMax, runtime.deflectCount, runtime.deflectRegain, runtime.properties.deflectRegainSpeed, runtime.properties.strength, runtime.properties.defense, runtime.properties.agility, runtime.properties.totalHP, runtime.properties.restBashing, runtime.properties.restBurning, runtime.properties.restCaustic, runtime.properties.restFrost, runtime.properties.restShock,
            runtime.properties.restStun, runtime.properties.criticalChance, runtime.properties.criticalDamageFactor, SpeedCalculator.lightAttackSpeed, SpeedCalculator.heavyAttackSpeed
        };

        int i = 0;
        for (; i < names.Length; i++) {
            GUI.Label(GetProperDisplayRect(x, y, i), string.Format("{0}: {1:0.00}", names[i], vals[i]));
        }

        string[] keys = MonsterProperties.KEYS;
        for (int j = 0; j < keys.Length; j++) {
            string key = keys[j];
            GUI.Label(GetProperDisplayRect(x, y, i + j), string.Format("{0}: {1}", key, runtime.properties[key]));
        }
    }

    /// <summary>
    /// Lays labels out in columns of 27 rows, each 200 wide and 22 high: index 30 sits in column 1,
    /// row 3, at x + 200, y + 66.
    /// </summary>
    Rect GetProperDisplayRect(int x, int y, int index) {
        int columnCount = 27, columnWidth = 200, rowHeight = 22;
        int currentCol = index / columnCount;
        int currentRow = index % columnCount;
        return new Rect(x + currentCol * columnWidth, y + rowHeight * currentRow, columnWidth, rowHeight);
    }
	
	public bool UpdateDefenderInputBlock() {
		return UpdateInputForBlock();
	}
	
	public bool UpdateDefenderInputDodge() {
		return UpdateInputForDodge();
	}
	
	public bool UpdateDefenderInputDeflect() {
		return UpdateInputForDeflect();
	}
	
	/// <summary>
	/// Sets up both slots from raw data with a blank OpponentInfo and each character's stored HP,
	/// without starting any loading.
	/// </summary>
	public void InitPlayerData(CharacterData playerData, CharacterData opponentData) {
		
		m_opponet = new OpponentInfo();
	
		InitPlayer(0, "Player", playerData, playerData.hp_value);
        InitPlayer(1, "Opponent", opponentData, opponentData.hp_value);

	}

    public AnimationController.Result GetPlayerDeflectResult
    {
        get
        {
            return this.m_recentPlayerHitResult;
        }
    }

    public AnimationController.Result GetCurrentAttakcResult
    {
        get
        {
            return this.m_recentOpponentHitResult;
        }
    }
	
	/// <summary>
	/// Forces a 60-second stun, entering CounterAttacking through StunStarted.
	/// </summary>
	public void ForceOpponentStun() {
		TriggerEvent(AttackResult.Stun, 0, null, false);
		_sm.Fire(Trigger.StunStarted);
		FightStage.Instance.opponetController.ForceStun(60);
	}
	
	/// <summary>
	/// Ends the stun early, but only while one is running.
	/// </summary>
	public void CancelOpponentStun() {
		if (!m_context.opponent.controller.IsStunning) {
			return;
		}

        FightStage.Instance.opponetController.CancelStun();
	}
	
	public bool IsOpponentStun() {
		if (m_context.opponent.controller.IsStunning) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Drops opponent HP to zero; the next Preparing, Attacking or CounterAttacking update fires
	/// Finish.
	/// </summary>
	public void ForceOpponentDead() {
		ModifyHP(m_context.opponent, 0-m_context.opponent.hp);
	}
	
	public void ForceShowResult() {
		ShowResult(true, m_context.detail);
	}
	
	public void EndOpponentStageChanging() {
		_sm.Fire(Trigger.OpponentStageChangingEnd);
	}

    public FightStatisticsMonitor FightStatisticsMonitor { get { return m_statisticsMonitor; } }

#endregion
    FightStatisticsMonitor m_statisticsMonitor;
    #region camera

    /// <summary>
    /// Loads the left and right camera managers under the game camera, resets shared camera
    /// parameters and starts on the left one.
    /// </summary>
    void CreateCameraMgrSet()
    {
        CameraMgrSet cameraMgrSet = CameraMgrSet.Instance;
        
        CameraMgr leftCameraMgr = CameraMgrSet.Load(leftCameraMgrName, gameCamera.transform);
        cameraMgrSet.SetLeftCameraMgr(leftCameraMgr);

        CameraMgr rightCameraMgr = CameraMgrSet.Load(rightCameraMgrName, gameCamera.transform);
        cameraMgrSet.SetRightCameraMgr(rightCameraMgr);

        CameraMgr.ResetGlobalParams();

        cameraMgrSet.SetCurrentCameraMgr(CameraMgrType.Left);
    }

    /// <summary>
    /// Names of the camera manager resources that CreateCameraMgrSet loads.
    /// </summary>
    public string leftCameraMgrName = "CameraMgr";
    public string rightCameraMgrName = "RightCameraMgr";

    #endregion
}
