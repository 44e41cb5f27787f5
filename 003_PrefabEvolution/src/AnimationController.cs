/*
 * Drives one fighter's legacy Animation component through a Stateless state machine whose states
 * are combat phases: telling and attacking, blocking, dodging, stun, spells, stage transitions and
 * game over. Awake builds the machine, and Start registers every clip named in animationCfg before
 * firing Start, so Idle's entry can already play a clip. Each frame Update polls the current
 * state. Most phases end when Time.time reaches m_nextStepTime, which PlayAnimation derives from
 * the clip's length and speed; dodge and stun end at their own absolute times, and stage turns and
 * moves end from iTween callbacks. Public calls either fire a trigger at once when CanFire allows
 * it, or leave a queued attack segment or a pending intention that polling states consume later.
 * Entry handlers pick clips by pose, direction and hit result, rescale clip speed to requested
 * durations, and raise events so game logic can follow each phase.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Stateless;




/// <summary>
/// One instance animates one combatant. The isPlayer flag switches many transitions and timing
/// rules between the player side and the opponent side.
/// </summary>
public class AnimationController : MonoBehaviour, EntityController
{
	/// <summary>
	/// Outcome of an attack. It comes from aboutToHitLogicHandler or arrives inside an
	/// AttackHitEvent. AttackResultToTriggerSelf maps it to the attacker's own trigger, and OnBeHit
	/// maps it to the defender's trigger.
	/// </summary>
	public enum Result
	{
		Success,
		Blocked,
		PerfectBlocked,
		ExhaustedBlocked,
		BlockFailure,
		BlockNotPossible,
		DeflectFailure,
		DeflectNotPossible,
		Dodged,
		PerfectDodged,
		ExhaustedDodged,
		SpecialDodged,
		DodgeNotPossible,
		PrePerfectDeflect,
		PerfectDeflect,
		PostPerfectDeflect,
		Scratch,
		NotReachable,
		Casted,
		Interrupt,
		Bonus,
		None,
	};

	/// <summary>
	/// Combat phases. UpdateStateMachine dispatches the per-frame work of each state, and
	/// InitStateMachine defines which triggers leave it.
	/// </summary>
	public enum State
	{
		Init,
		Idle,
		Intro,
		Tricking,
		Telling,
		Attacking,
		AttackFinishing,
		AttackBlocking,
		AttackDeflecting,
		AttackDefendedRecovering,
		Recovering,
		BeingHit,
		BlockPreparing,
		BlockIdle,
		BlockRecovering,
		BlockBeingHit,
		BlockBeingBreak,
		BlockRecoverBeingHit,
		DodgePreparing,
		DodgeDodging,
		DodgeRecovering,
		DodgeFailing,
		StunEntering,
		Stunning,
		StunBeingHit,
		StunBeingSpecialHit,
		StunRecovering,
		SpellTelling,
		SpellRecovering,
		StageChanging,
		VictoryEntering,
		VictoryIdle,
		DefeatedEntering,
		DefeatedIdle,
		RevivingEntering,
		Frozen,
		StageTurning,
		StageMoving,
		StageFixing
	};

	/// <summary>
	/// Mirror of the machine's state, rewritten at the end of every UpdateStateMachine call; as a
	/// public field of a MonoBehaviour it shows in the inspector.
	/// </summary>
	public State showState;
	/// <summary>
	/// Static, so shared by every controller; each controller's update overwrites it, leaving the
	/// state of whichever controller updated last in the frame.
	/// </summary>
	public static State currentState = State.Init;

	/// <summary>
	/// Inputs to the state machine. Firing one that the current state neither permits nor ignores
	/// makes Stateless throw, which is why most public calls test CanFire first.
	/// </summary>
	public enum Trigger
	{
		None,

		// common
		Start,
		Reset,
		// attack
		Attack,
		Connect,
		AttackSuccess,
		AttackBlocked,
		AttackDeflected,
		AttackDodged,
		RecoveringCompleted,
		SpellTell,
		SpellCast,
		// being hit
		BeHit,
		// block
		BlockStart,
		BlockStop,
		BlockBeBreak,
		BlockBeHit,
		// dodge
		Dodge,
		Dodged,
		// stun
		Stun,
		StunSpecialHit,
		StunCancelled,
		// trick
		Trick,
		// common
		Completed,

		// stage changing
		ChangeStage,

		// game over
		Victory,
		Defeated,

		// reviving
		Reviving,

		// freeze
		Freeze,
		Unfreeze,

		// intro
		Intro,

		Error,

		// stage
		StageTurn,
		StageMove,
		StageFix
	};

	public bool trickEnabled = true;
	/// <summary>
	/// When true, DoPlayAttack advances through animationCfg.attacks cyclically; when false it
	/// keeps queuing the same attack.
	/// </summary>
	public bool rotateAnimations = true;

	/// <summary>
	/// Source of every clip and sub-configuration. Several lookups read its arrays without null
	/// checks, so it must be assigned before Start registers clips.
	/// </summary>
	public AnimationConfiguration animationCfg;
	/// <summary>
	/// Optional body-part masks. GetPart searches them, and registered clips for a part get a
	/// layer-1 copy restricted to the part's transforms.
	/// </summary>
	public AnimationController.PartCfg[] parts;

	public enum PartType
	{
		None,
		UpperBody
	};

	/// <summary>
	/// One masked body part. The suffix is "_" plus the enum name, so UpperBody gives "_UpperBody";
	/// registration and playback both append it, so the two names always match.
	/// </summary>
	[System.Serializable]
	public class PartCfg
	{
		public PartType part;
		public Transform[] partTransforms;

		public string suffix	{
			get	{
				return "_" + part;
			}
		}
	};

	const string UPPER_BODY_ANIM_SUFFIX = "_upper";

	/// <summary>
	/// Seconds a player's queued attack may wait. CheckForAnimationQueue discards the player queue
	/// once the age since AppendAttack exceeds this.
	/// </summary>
	const float ATTACK_CMD_EXPIRE_TIME = 0.1f;

	const float TRICK_CHECK_INTERVAL = 1.0f; // seconds
	const float TRICK_PERCENTAGE = 0.25f; // 1/4 each second
	const float TRICK_COOLDOWN_INTERVAL = 3.0f; // seconds

	/// <summary>
	/// Fade length used whenever a PlayAnimation overload gets a true fade flag; PlayAnimation
	/// clamps it to the clip's playing duration.
	/// </summary>
	const float DEFAULT_CROSSFADE_TIME = 0.1f;
	const float DEFAULT_BE_DODGED_TO_STUN_CROSSFADE_TIME = 0.35f;

	public bool isPlayer = false;

	public AnimationScenario scenario;

	/// <summary>
	/// Pose index restored on idle, recovering, block, dodge and stun entry; opponent attack
	/// circles are matched against the current pose.
	/// </summary>
	public const int DEFAULT_POSE = 0;

	private Stateless.StateMachine<State, Trigger> m_sm;
	private Animation m_animation;

	/// <summary>
	/// Absolute Time.time at which the current phase counts as complete. PlayAnimation sets it,
	/// IsCompleted compares against it, and PauseCurrentAnimation parks it at float.MaxValue.
	/// </summary>
	private float m_nextStepTime = 0.0f;

	/// <summary>
	/// The current attack's config, circle, timing and end pose; UpdateCurrentAttack sets all four
	/// together from one dequeued segment.
	/// </summary>
	private AttackCfg m_currentAttack;
	private AttackCfg.AttackCircle m_currentAttackCircle;
	private AbilityTimes m_currentAttackTimes;
	private int m_currentAttackEndPose = 0;

	/// <summary>
	/// Opaque caller data that travels with an attack or spell into events and logic handlers; hit
	/// code casts it to AttackMove to detect special or combo moves.
	/// </summary>
	private object m_currentAttackPassby;

	private DodgeCircleCfg m_currentDodge;
	/// <summary>
	/// Next index into animationCfg.attacks for DoPlayAttack.
	/// </summary>
	private int m_currentAnimationIndex = 0;

	/// <summary>
	/// Most recent incoming hit, from OnBeHit or ForceBeHit. Every being-hit entry handler reads
	/// its direction, result and passby to pick a clip.
	/// </summary>
	private AttackHitEvent m_lastHit = null;

	public enum DefendDirection
	{
		Left,
		Center,
		Right
	};

	public class BlockParameter
	{
		public DefendDirection direction;
		public BlockTime time;
	};

	public class DodgeParameter
	{
		public DefendDirection direction;
		public DodgeTime time;
	};

	/// <summary>
	/// Deferred requests. StartBlock, StopBlock and PlayVictory store one, and CheckForIntention
	/// retries it each frame in polling states until a transition succeeds. A new request replaces
	/// an older pending one.
	/// </summary>
	enum IntentionType
	{
		None,
		StartBlock,
		StopBlock,
		Victory
	};

	private IntentionType m_intention;
	/// <summary>
	/// Absolute end of the dodge. It is set on DodgePreparing entry to now + prepare + dodging, so
	/// it spans both the preparing and dodging states.
	/// </summary>
	private float m_dodgingCompletedTime = 0.0f;
	/// <summary>
	/// Absolute end of the whole stun, set on StunEntering entry from m_stunTime; later hits during
	/// stun do not extend it.
	/// </summary>
	private float m_stunningCompletedTime = 0.0f;
	/// <summary>
	/// Pending stun length. ForceStun writes it, and OnEntryStunEntering consumes it and zeroes it.
	/// </summary>
	private float m_stunTime = 0.0f;
	/// <summary>
	/// Static flag set when a special or combo hit lands during stun; RandomDefeated clears it.
	/// Being static, it is shared between both fighters.
	/// </summary>
	public static bool preStunSpecialHit = false;
	private HitCfg m_currentHit = null;
	private BlockCircleCfg m_currentBlock = null;
	/// <summary>
	/// Time.time of the last BlockPreparing entry; zero means no block has started, and
	/// BlockingTime then reports zero.
	/// </summary>
	private float m_blockingStartTime = 0.0f;
	private float m_dodgingStartTime = 0.0f;

	/// <summary>
	/// PlayAnimation moves the current state into m_previousAnimation before storing the new one;
	/// pause and resume snapshot both.
	/// </summary>
	private AnimationState m_currentAnimation = null;
	private AnimationState m_previousAnimation = null;

	private VictoryCfg m_currentVictory = null;
	private DefeatedCfg m_currentDefeated = null;
	private RevivingCfg m_currentReviving = null;
	private SpellCfg m_currentSpell = null;

	private BeDefendedCfg m_currentBeDefended = null;

	private IdleCfg m_currentIdle = null;

	private float m_recoverTime = 0.0f;
	private int m_currentPose = DEFAULT_POSE;

	private InterimCfg m_currentInterim = null;

	/// <summary>
	/// Name of the last chosen idle clip, which GetRandomIdleCfg uses to avoid repeating a
	/// non-default idle twice in a row.
	/// </summary>
	private string m_lastIdleAnim = null; // last idle anim, excludes bored

	// pre-game intro animation
	private ArbitraryCfg m_currentIntro = null;

	/// <summary>
	/// One entry of the attack queue. UpdateCurrentAttack plays only Attack segments. For the
	/// player, modifier's sign selects one of two modifier clips and its magnitude is the blend
	/// weight.
	/// </summary>
	public class AttackSequenceSegment
	{
		public enum Type
		{
			Attack,
			FastConnect,
			SlowConnect,
			SpecialConnect,
			BlendConnect
		}

		public string name;
		public Type type;
		public AbilityTimes times;
		public object passby;
		public string option;

		public float modifier;
	};

	/// <summary>
	/// Pending attack segments, created in Awake. Idle, DodgeDodging and opponent finishing phases
	/// start the front segment, and OnEntryTelling dequeues it.
	/// </summary>
	Queue<AttackSequenceSegment> m_animationQueue = null;
	/// <summary>
	/// Time of the last AppendAttack, used for player expiry; zero disables expiry, as after
	/// ClearAttackQueue or SetAttackQueue.
	/// </summary>
	float m_animationQueueAppendTime = 0.0f;

	/// <summary>
	/// Speed of the current animation saved by DelayCurrentAnimation, restored by
	/// ResumeDelayedCurrentAnimation.
	/// </summary>
	float m_currentAnimationOriginalSpeed = 1.0f;

	/// <summary>
	/// Additive layer-1 state of a blended hit while it plays and fades; null when none is active.
	/// </summary>
	AnimationState m_blendedHitAnimState;

	/// <summary>
	/// Optional overlay clip for the player's attack, chosen in UpdateCurrentAttack, started on
	/// Telling, kept in speed with later phases and stopped when the chain is left early.
	/// </summary>
	AttackCfg.AttackModifier m_attackModifier = null;
	float m_attackModifierWeight = 0.0f;
	AnimationState m_attackModifierAnimState = null;

	/// <summary>
	/// Seconds left on m_nextStepTime when PauseCurrentAnimation ran; ResumeCurrentAnimation adds
	/// them back to the clock.
	/// </summary>
	float m_recordedNextStepDuration = 0.0f;

	/// <summary>
	/// Reused objects mutated in place by StartBlock, StartBlockImmediately and Dodge; entry
	/// handlers read the durations from them.
	/// </summary>
	private BlockParameter m_blockParameter = new BlockParameter();
	private DodgeParameter m_dodgeParameter = new DodgeParameter();

	/// <summary>
	/// Saved playback positions of the previous and current states, filled by PauseCurrentAnimation
	/// and applied and reset by ResumeCurrentAnimation.
	/// </summary>
	private AnimationStateSnapshot m_previousAnimationSnapshot = new AnimationStateSnapshot();
	private AnimationStateSnapshot m_currentAnimationSnapshot = new AnimationStateSnapshot();

	public AnimationState CurrentAnimation
	{
		get
		{
			return m_currentAnimation;
		}
	}

	/// <summary>
	/// Fraction of the current clip played; e.g. time 0.3 of a 0.6 s clip gives 0.5. It returns 1
	/// when nothing plays, so ratio gates such as BeingHitAllowAction pass. No clamping is applied
	/// to the ratio.
	/// </summary>
	public float CurrentAnimationPlayedRatio
	{
		get
		{
			if (m_currentAnimation == null || m_currentAnimation.length == 0.0f) {
				return 1.0f;
			}
			return m_currentAnimation.time / m_currentAnimation.length;
		}
	}

	private void Awake()
	{
		// Caches the component and keeps it animating when renderers are not visible.
		m_animation = animation;
		m_animation.cullingType = AnimationCullingType.AlwaysAnimate;

		// The queue must exist before any public call or update touches it; the machine is built
		// here, but Start fires its first trigger.
		m_animationQueue = new Queue<AttackSequenceSegment>();
		InitStateMachine();
	}

	private void Start()
	{
		// Clips must be registered before Start fires, because Idle's entry looks up its clip
		// state by name in the Animation component.
		InitAnimations();
		m_sm.Fire(Trigger.Start);
	}

	private void Update()
	{
		UpdateStateMachine();
	}

	/// <summary>
	/// Stops and destroys the Animation component and drops references to configs and states.
	/// </summary>
	private void OnDestroy()
	{
		if (m_animation != null) {
			m_animation.Stop();
			Destroy(m_animation);
			m_animation = null;
		}
		animationCfg = null;
		m_currentAnimation = null;
		m_previousAnimation = null;
		m_currentAnimationSnapshot = null;
		m_previousAnimationSnapshot = null;
		m_currentAttack = null;
		m_currentAttackCircle = null;
		m_currentAttackPassby = null;
		m_currentAttackTimes = null;
		m_currentBlock = null;
		m_currentBeDefended = null;
		m_currentDefeated = null;
		m_currentReviving = null;
		m_currentDodge = null;
		m_currentInterim = null;
		m_currentIntro = null;
		m_currentSpell = null;
		m_currentVictory = null;
	}

	/// <summary>
	/// Returns the first configured part with that type, or null for None or when no parts are set;
	/// a null result makes callers use the unmasked clip name.
	/// </summary>
	private PartCfg GetPart(PartType partType)
	{
		if (partType == PartType.None) {
			return null;
		}
		if (parts == null) {
			return null;
		}
		foreach (PartCfg cfg in parts) {
			if (cfg.part == partType) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Picks a weighted random idle for the current scenario. defaultIdle is the last matching
	/// default entry. Non-default idles played last time are skipped, so only the default idle can
	/// repeat back to back. Zero or negative weights and clips that are missing are excluded.
	/// Returns null if nothing qualifies.
	/// </summary>
	private IdleCfg GetRandomIdleCfg()
	{
		if (animationCfg.idles.Length == 0 && animationCfg.defaultIdles.Length == 0)  {
			return null;
		}

		string defaultIdle = null;
		foreach (IdleCfg cfg in animationCfg.defaultIdles) {
			if (cfg.scenario != scenario) {
				continue;
			}
			if (cfg.anim == null) {
				continue;
			}
			defaultIdle = cfg.anim.name;
		}

		float totalWeight = 0.0f;
		List<IdleCfg> validCfgs = new List<IdleCfg>();
		foreach (IdleCfg cfg in animationCfg.idles) {
			if (cfg.scenario != scenario) {
				continue;
			}
			if (cfg.anim == null) {
				continue;
			}
			if (cfg.weight <= 0.0f) {
				continue;
			}
			if (defaultIdle != null && cfg.anim.name != defaultIdle && cfg.anim.name == m_lastIdleAnim) {
				continue;
			}
			validCfgs.Add(cfg);
			totalWeight += cfg.weight;
		}
		if (validCfgs.Count == 0 || totalWeight <= 0.0f) {
			return null;
		}

		// Cumulative weight pick: weights 1, 2, 1 give total 4; v = 2.5 passes cumulative 1 and
		// stops at 3, choosing index 1. Since Random.Range for floats includes both ends, v = 0
		// picks the first entry.
		float v = Random.Range(0.0f, totalWeight);
		int index = 0;
		float checkWeight = 0.0f;
		for (int i = 0, length = validCfgs.Count; i < length; i++) {
			IdleCfg cfg = validCfgs[i];
			checkWeight += cfg.weight;
			if (checkWeight >= v) {
				index = i;
				break;
			}
		}

		IdleCfg result = validCfgs[index];
		// Remembered for the repeat check on the next call.
		m_lastIdleAnim = result.anim.name;

		return result;
	}

	private InterimCfg GetInterimCfg(string name)
	{
		if (animationCfg.interims == null || animationCfg.interims.Length == 0) {
			return null;
		}
		foreach (InterimCfg cfg in animationCfg.interims) {
			if (cfg.name == name) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Uniform choice among interims whose beginPose equals the given pose; the int Random.Range
	/// excludes its upper bound, so every index is reachable.
	/// </summary>
	private InterimCfg GetRandomInterimCfg(int pose)
	{
		if (animationCfg.interims == null || animationCfg.interims.Length == 0) {
			return null;
		}
		List<InterimCfg> validCfgs = new List<InterimCfg>();
		foreach (InterimCfg cfg in animationCfg.interims) {
			if (cfg.beginPose != pose) {
				continue;
			}
			validCfgs.Add(cfg);
		}
		if (validCfgs.Count == 0) {
			return null;
		}
		return validCfgs[Random.Range(0, validCfgs.Count)];
	}

	/// <summary>
	/// First attack whose name matches; names are expected to be unique per config.
	/// </summary>
	public AttackCfg GetAttackCfg(string name)
	{
		if (animationCfg.attacks == null) {
			return null;
		}
		foreach (AttackCfg cfg in animationCfg.attacks) {
			if (cfg.name == name) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// First attack with this direction that also has a player circle with a telling clip; attacks
	/// lacking one are skipped.
	/// </summary>
	public AttackCfg GetAttackCfg(AttackDirection direction)
	{
		if (animationCfg.attacks == null) {
			return null;
		}
		foreach (AttackCfg cfg in animationCfg.attacks) {
			if (cfg.direction == direction && cfg.player != null && cfg.player.telling != null) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// First be-defended entry whose CanBeginFrom accepts the pose; order in the config decides
	/// ties.
	/// </summary>
	public BeDefendedCfg GetBeDefendedCfg(int pose)
	{
		foreach (BeDefendedCfg cfg in animationCfg.beDefended) {
			if (cfg.CanBeginFrom(pose)) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Unlike the direction lookup above, this takes the first attack with the direction without
	/// checking its clips.
	/// </summary>
	private AttackCfg GetDeflectCfg(AttackDirection direction)
	{
		foreach (AttackCfg cfg in animationCfg.attacks) {
			if (cfg.direction == direction) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Name lookup within a hit table. A match is also stored in m_currentHit, which CurrentHit
	/// exposes, so each successful hit lookup overwrites it and a failed one leaves the old value.
	/// </summary>
	private HitCfg GetHitCfg(HitCfg[] cfgs, string name)
	{
		if (cfgs == null || cfgs.Length == 0) {
			return null;
		}
		foreach (HitCfg cfg in cfgs) {
			if (cfg.Name == name) {
				m_currentHit = cfg;
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Fallback that takes the first entry of the table and records it as the current hit.
	/// </summary>
	private HitCfg GetHitCfgAny(HitCfg[] cfgs)
	{
		if (cfgs == null || cfgs.Length == 0) {
			return null;
		}
		m_currentHit = cfgs[0];
		return cfgs[0];
	}

	/// <summary>
	/// Direction lookup with the same m_currentHit side effect as the name lookup.
	/// </summary>
	private HitCfg GetHitCfg(HitCfg[] cfgs, AttackDirection direction)
	{
		if (cfgs == null || cfgs.Length == 0) {
			return null;
		}
		foreach (HitCfg cfg in cfgs) {
			if (cfg.direction == direction) {
				m_currentHit = cfg;
				return cfg;
			}
		}
		return null;
	}

	private HitCfg GetHitCfg(string name)
	{
		return GetHitCfg(animationCfg.hits, name);
	}

	private HitCfg GetHitCfg(AttackDirection direction)
	{
		return GetHitCfg(animationCfg.hits, direction);
	}

	/// <summary>
	/// Stun hits fall back to the general hit table when the stun table is empty, then to the
	/// table's first entry when no direction matches.
	/// </summary>
	private HitCfg GetStunHitCfg(AttackDirection direction)
	{
		HitCfg[] hits = animationCfg.stun.hits;
		if (hits == null || hits.Length == 0) {
			hits = animationCfg.hits;
		}
		HitCfg cfg = GetHitCfg(hits, direction);
		if (cfg == null) {
			cfg = GetHitCfgAny(hits);
		}
		return cfg;
	}

	/// <summary>
	/// A successful block uses the block's own success hits; a failed or broken block uses the
	/// general hit table. Both fall back to the first entry.
	/// </summary>
	private HitCfg GetBlockHitCfg(BlockCircleCfg block, AttackDirection direction, bool success)
	{
		HitCfg[] hits = success ? block.success : animationCfg.hits;
		HitCfg cfg = GetHitCfg(hits, direction);
		if (cfg == null) {
			cfg = GetHitCfgAny(hits);
		}
		return cfg;
	}

	/// <summary>
	/// Maps the defend side to the block config for that side.
	/// </summary>
	private BlockCircleCfg GetBlockCfg(DefendDirection direction)
	{
		switch (direction) {
		case DefendDirection.Left:
			return animationCfg.block.left;
		case DefendDirection.Center:
			return animationCfg.block.center;
		case DefendDirection.Right:
			return animationCfg.block.right;
		default:
			return null;
		}
	}

	/// <summary>
	/// Maps the defend side to the dodge config for that side.
	/// </summary>
	private DodgeCircleCfg GetDodgeCfg(DefendDirection direction)
	{
		switch (direction) {
		case DefendDirection.Left:
			return animationCfg.dodge.left;
		case DefendDirection.Center:
			return animationCfg.dodge.center;
		case DefendDirection.Right:
			return animationCfg.dodge.right;
		default:
			return null;
		}
	}

	private VictoryCfg GetVictoryCfg(string name)
	{
		foreach (VictoryCfg cfg in animationCfg.victories) {
			if (cfg.Name == name) {
				return cfg;
			}
		}
		return null;
	}

	private DefeatedCfg GetDefeatedCfg(string name)
	{
		foreach (DefeatedCfg cfg in animationCfg.defeateds) {
			if (cfg.Name == name) {
				return cfg;
			}
		}
		return null;
	}

	private SpellCfg GetSpell(string name)
	{
		if (animationCfg == null || animationCfg.spells == null) {
			return null;
		}
		foreach (SpellCfg cfg in animationCfg.spells) {
			if (cfg.Name == name) {
				return cfg;
			}
		}
		return null;
	}

	/// <summary>
	/// Reports Init until Awake has built the machine, so callers may read it before Awake runs.
	/// </summary>
	public AnimationController.State TheState {
		get	{
			return m_sm == null ? State.Init : m_sm.State;
		}
	}

	/// <summary>
	/// Counts the victory and defeat idles as idle along with the normal one.
	/// </summary>
	public bool IsIdle {
		get
		{
			return m_sm.State == State.Idle || m_sm.State == State.VictoryIdle || m_sm.State == State.DefeatedIdle;
		}
	}

	public AttackCfg CurrentAttack {
		get {
			return m_currentAttack;
		}
	}

	public object CurrentAttackPassby {
		get {
			return m_currentAttackPassby;
		}
	}

	public AttackCfg.AttackCircle CurrentAttackCircle {
		get {
			return m_currentAttackCircle;
		}
	}

	public SpellCfg CurrentSpellCfg {
		get {
			return m_currentSpell;
		}
	}

	public HitCfg CurrentHit {
		get {
			return m_currentHit;
		}
	}

	public BlockCircleCfg CurrentBlockCircle {
		get {
			return m_currentBlock;
		}
	}

	public DodgeCircleCfg CurrentDodgeCircle {
		get {
			return m_currentDodge;
		}
	}

	public BeDefendedCfg CurrentBeDefended {
		get {
			return m_currentBeDefended;
		}
	}

	public IdleCfg CurrentIdle {
		get {
			return m_currentIdle;
		}
	}

	public InterimCfg CurrentInterim {
		get {
			return m_currentInterim;
		}
	}

	public VictoryCfg CurrentVictory {
		get {
			return m_currentVictory;
		}
	}

	public DefeatedCfg CurrentDefeated {
		get {
			return m_currentDefeated;
		}
	}

	public RevivingCfg CurrentReviving {
		get {
			return m_currentReviving;
		}
	}

	public ArbitraryCfg CurrentIntro {
		get {
			return m_currentIntro;
		}
	}

	/// <summary>
	/// Block preparing, holding and being hit count as blocking; breaking and recovering do not.
	/// </summary>
	public bool IsBlocking
	{
		get
		{
			return m_sm.State == State.BlockIdle || m_sm.State == State.BlockPreparing || m_sm.State == State.BlockBeingHit;
		}
	}

	/// <summary>
	/// Seconds since the latest BlockPreparing entry, or zero before any block.
	/// </summary>
	public float BlockingTime
	{
		get
		{
			return m_blockingStartTime == 0.0f ? 0.0f : Time.time - m_blockingStartTime;
		}
	}

	public bool IsDodging
	{
		get
		{
			State state = m_sm.State;
			return state == State.DodgeDodging || state == State.DodgePreparing || state == State.DodgeRecovering;
		}
	}

	public float DodgingTime
	{
		get
		{
			return m_dodgingStartTime == 0.0f ? 0.0f : Time.time - m_dodgingStartTime;
		}
	}

	public DefendDirection DodgingDirection {
		get	{
			return m_dodgeParameter.direction;
		}
	}

	public DefendDirection BlockingDirection {
		get	{
			return m_blockParameter.direction;
		}
	}

	public bool IsAttacking
	{
		get {
			return m_sm.State == State.Attacking;
		}
	}

	public float NextStepTime {
		get {
			return m_nextStepTime;
		}
		set {
			m_nextStepTime = value;
		}
	}

	/// <summary>
	/// Clamped at zero, unlike GetCompleteTimeRemaining, which goes negative once overdue.
	/// </summary>
	public float AnimationRemainingTime {
		get	{
			float currentTime = Time.time;
			return m_nextStepTime > currentTime ? m_nextStepTime - currentTime : 0.0f;
		}
	}

	public bool IsStunning
	{
		get {
			return m_sm.State == State.StunEntering || m_sm.State == State.Stunning || m_sm.State == State.StunBeingHit;
		}
	}

	/// <summary>
	/// States from which PlayDeflect may queue a deflect attack.
	/// </summary>
	public bool Deflectable
	{
		get {
			State state = m_sm.State;
			return state == State.Idle || state == State.Recovering || state == State.BeingHit;
		}
	}

	public float StunTime
	{
		get {
			return m_stunTime;
		}
		set {
			m_stunTime = value;
		}
	}

	public bool IsChangingStage
	{
		get {
			return m_sm.State == State.StageChanging || m_sm.State == State.StageFixing;
		}
	}

	public bool IsSpellCasting
	{
		get {
			return m_sm.State == State.SpellTelling || m_sm.State == State.SpellRecovering;
		}
	}

	public bool IsSpellTelling
	{
		get {
			return m_sm.State == State.SpellTelling;
		}
	}

	/// <summary>
	/// Uses the state's BeHit rules including guards, so the answer depends on isPlayer in states
	/// that use IsPlayer or IsOpponent.
	/// </summary>
	public bool CanBeHit {
		get
		{
			return m_sm.CanFire(Trigger.BeHit);
		}
	}

	bool BodyMoved {
		get	{
			State state = m_sm.State;
			return state == State.DodgePreparing || state == State.DodgeDodging || state == State.DodgeRecovering;
		}
	}

	bool IsPlayer()	{
		return isPlayer;
	}

	bool IsOpponent() {
		return !isPlayer;
	}

	/// <summary>
	/// True when the last hit came from ForceBeHit.
	/// </summary>
	bool IsForcedBeHit() {
		return m_lastHit != null && m_lastHit.forcedBeHit;
	}

	bool TellingCanNotBeHit() {
		return IsOpponent() && !IsForcedBeHit();
	}

	bool TellingCanBeHit() {
		return IsPlayer() || IsForcedBeHit();
	}

	/// <summary>
	/// Guard for leaving BeingHit by attack, block or dodge; with a ratio of 0.6 and a 0.5 s hit
	/// clip, actions open after 0.3 s.
	/// </summary>
	bool BeingHitAllowAction() {
		return CurrentAnimationPlayedRatio >= GameCore.FightCfg.beingHitAllowAttackRatio;
	}

	/// <summary>
	/// Destination chosen when Stunning completes. With a chance of 0.3 and Random.value 0.2 it
	/// goes to StunRecovering; when FightCfg is null the chance is 0, so it goes straight to Idle.
	/// </summary>
	State StunningCompleteDest() {
		float chance = 0.0f;
		if (GameCore.FightCfg != null) {
			chance = GameCore.FightCfg.stunRecoverChance;
		}
		return Random.value < chance ? State.StunRecovering : State.Idle;
	}

	/// <summary>
	/// Builds the transition table. Nearly every combat state accepts Reset, Victory, Defeated and
	/// the stage triggers, so those can interrupt most phases. In Idle, Tricking, Telling and
	/// Attacking the opponent ignores BeHit while the player enters BeingHit; OnBeHit turns special
	/// hits on the opponent in those states into AttackDeflected instead.
	/// </summary>
	void InitStateMachine()
	{
		StateMachine<State, Trigger> sm = new StateMachine<State, Trigger>(State.Init);

		{
			sm.Configure(State.Init)
				.Permit(Trigger.Start, State.Idle);
		}

		{
			// Completed re-enters Idle, so each idle clip's end re-runs OnEntryIdle and picks a
			// new idle; Reset also re-enters and replays.
			sm.Configure(State.Idle)
				.OnEntry(OnEntryIdle)
                .PermitReentry(Trigger.Reset)
				.PermitReentry(Trigger.Completed)
				.Permit(Trigger.Intro, State.Intro)
				.Permit(Trigger.Trick, State.Tricking)
				.Permit(Trigger.Attack, State.Telling)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.PermitIf(Trigger.BeHit, State.BeingHit, IsPlayer)
				.Permit(Trigger.AttackDeflected, State.BeingHit)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.SpellTell, State.SpellTelling)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering);
		}

		{
			// Intro ends only on Completed and, with no Reset rule, cannot be reset while playing.
			sm.Configure(State.Intro)
				.OnEntry(OnEntryIntro)
				.OnExit(OnExitIntro)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// A finished trick goes straight into Telling, which dequeues the next attack; with
			// nothing queued, OnEntryTelling fires Error and returns to Idle.
			sm.Configure(State.Tricking)
				.OnEntry(OnEntryTricking)
				.OnExit(OnExitTricking)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.PermitIf(Trigger.BeHit, State.BeingHit, IsPlayer)
				.Permit(Trigger.Attack, State.Telling)
				.Permit(Trigger.SpellTell, State.SpellTelling)
				.Permit(Trigger.AttackDeflected, State.BeingHit)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Completed, State.Telling);
		}

		{
			// Telling always proceeds to Attacking on Completed, or back to Idle on Error or
			// Reset.
			sm.Configure(State.Telling)
				.OnEntry(OnEntryTelling)
				.OnExit(OnExitTelling)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.PermitIf(Trigger.BeHit, State.BeingHit, IsPlayer)
				.Permit(Trigger.AttackDeflected, State.BeingHit)
				.Permit(Trigger.Error, State.Idle)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Completed, State.Attacking);
		}

		{
			// The attack result trigger decides the next phase. A blocked attack sends the player
			// into the AttackBlocking recoil, while the opponent simply finishes.
			sm.Configure(State.Attacking)
				.OnEntry(OnEntryAttacking)
				.OnExit(OnExitAttacking)
				.Permit(Trigger.Error, State.Idle)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.PermitIf(Trigger.BeHit, State.BeingHit, IsPlayer)
				.Permit(Trigger.AttackDeflected, State.AttackDeflecting)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.AttackSuccess, State.AttackFinishing)
				.Permit(Trigger.AttackDodged, State.AttackFinishing)
				.PermitIf(Trigger.AttackBlocked, State.AttackBlocking, IsPlayer)
				.PermitIf(Trigger.AttackBlocked, State.AttackFinishing, IsOpponent);
		}

		{
			// The opponent may chain a new attack straight from finishing; the player has to go
			// through Recovering.
			sm.Configure(State.AttackFinishing)
				.OnEntry(OnEntryAttackFinishing)
				.OnExit(OnExitAttackFinishing)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.AttackDeflected, State.AttackDeflecting)
				.PermitIf(Trigger.Attack, State.Telling, IsOpponent)
				.Permit(Trigger.Completed, State.Recovering);
		}

		{
			// Incoming hits are ignored during the recoil; an opponent may chain an attack, and
			// Completed leads to the defended recovery.
			sm.Configure(State.AttackBlocking)
				.OnEntry(OnEntryAttackBlocking)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.Trick, State.Tricking)
				.PermitIf(Trigger.Attack, State.Telling, IsOpponent)
				.Permit(Trigger.Completed, State.AttackDefendedRecovering);
		}

		{
			// Repeated deflects are ignored; a player hit restarts the deflect state and its entry
			// handler.
			sm.Configure(State.AttackDeflecting)
				.OnEntry(OnEntryAttackDeflecting)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.Ignore(Trigger.AttackDeflected)
				.PermitReentryIf(Trigger.BeHit, IsPlayer)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.Trick, State.Tricking)
				.PermitIf(Trigger.Attack, State.Telling, IsOpponent)
				.Permit(Trigger.Completed, State.AttackDefendedRecovering);
		}

		{
			// From the defended recovery any side may attack again.
			sm.Configure(State.AttackDefendedRecovering)
				.OnEntry(OnEntryAttackDefendedRecovering)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.PermitReentryIf(Trigger.BeHit, IsPlayer)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.Attack, State.Telling)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Recovering finishes on its own trigger, RecoveringCompleted, which
			// UpdateStateRecovering fires.
			sm.Configure(State.Recovering)
				.OnEntry(OnEntryRecovering)
				.OnExit(OnExitRecovering)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.AttackDeflected, State.AttackDeflecting)
				.Permit(Trigger.Attack, State.Telling)
				.Permit(Trigger.SpellTell, State.SpellTelling)
				.Permit(Trigger.RecoveringCompleted, State.Idle);
		}

		{
			// For the player a new hit re-enters and restarts the hit clip. Attack, block and
			// dodge wait for BeingHitAllowAction, while a spell may start at once.
			sm.Configure(State.BeingHit)
				.OnEntry(OnEntryBeingHit)
				.IgnoreIf(Trigger.BeHit, IsOpponent)
				.PermitReentryIf(Trigger.BeHit, IsPlayer)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Stun, State.StunEntering)
				.Permit(Trigger.Freeze, State.Frozen)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.SpellTell, State.SpellTelling)
				.PermitIf(Trigger.Attack, State.Telling, BeingHitAllowAction)
				.PermitIf(Trigger.BlockStart, State.BlockPreparing, BeingHitAllowAction)
				.PermitIf(Trigger.Dodge, State.DodgePreparing, BeingHitAllowAction)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Any hit during preparation becomes a block hit; the opponent alone may switch to a
			// dodge.
			sm.Configure(State.BlockPreparing)
				.OnEntry(OnEntryBlockPreparing)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockBeBreak, State.BlockBeingBreak)
				.Permit(Trigger.BeHit, State.BlockBeingHit)
				.Permit(Trigger.BlockBeHit, State.BlockBeingHit)
				.PermitIf(Trigger.Dodge, State.DodgePreparing, IsOpponent)
				.Permit(Trigger.Completed, State.BlockIdle);
		}

		{
			// Block hold has no Completed exit; it lasts until BlockStop, a hit, a break or, for
			// the opponent, an attack, spell or dodge.
			sm.Configure(State.BlockIdle)
				.OnEntry(OnEntryBlockIdle)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStop, State.BlockRecovering)
				.Permit(Trigger.BeHit, State.BlockBeingHit)
				.Permit(Trigger.BlockBeHit, State.BlockBeingHit)
				.PermitIf(Trigger.SpellTell, State.SpellTelling, IsOpponent)
				.PermitIf(Trigger.Attack, State.Telling, IsOpponent)
				.PermitIf(Trigger.Dodge, State.DodgePreparing, IsOpponent)
				.Permit(Trigger.BlockBeBreak, State.BlockBeingBreak);
		}

		{
			// Consecutive hits re-enter and replay the block hit; Completed returns to the hold.
			sm.Configure(State.BlockBeingHit)
				.OnEntry(OnEntryBlockBeingHit)
				.PermitReentry(Trigger.BeHit)
				.PermitReentry(Trigger.BlockBeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStop, State.BlockRecovering)
				.Permit(Trigger.BlockBeBreak, State.BlockBeingBreak)
				.Permit(Trigger.SpellTell, State.SpellTelling)
				.Permit(Trigger.Attack, State.Telling)
				.Permit(Trigger.Completed, State.BlockIdle);
		}

		{
			// A stop during a break skips block recovery and goes straight to Idle.
			sm.Configure(State.BlockBeingBreak)
				.OnEntry(OnEntryBlockBeingBreak)
				.PermitReentry(Trigger.BlockBeBreak)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStop, State.Idle)
				.Permit(Trigger.BeHit, State.BlockBeingHit)
				.PermitIf(Trigger.SpellTell, State.SpellTelling, IsOpponent)
				.PermitIf(Trigger.Attack, State.Telling, IsOpponent)
				.Permit(Trigger.Completed, State.BlockIdle);
		}

		{
			// Block recovery can be cut short by a new action only once
			// CanBlockRecoveringTerminate allows it.
			sm.Configure(State.BlockRecovering)
				.OnEntry(OnEntryBlockRecovering)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.BlockBeHit, State.BlockRecoverBeingHit)
				.PermitIf(Trigger.SpellTell, State.SpellTelling, CanBlockRecoveringTerminate)
				.PermitIf(Trigger.Attack, State.Telling, CanBlockRecoveringTerminate)
				.PermitIf(Trigger.Dodge, State.DodgePreparing, CanBlockRecoveringTerminate)
				.PermitIf(Trigger.BlockStart, State.BlockPreparing, CanBlockRecoveringTerminate)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// A block hit during recovery plays its hit here; BlockStop or Completed end in Idle.
			sm.Configure(State.BlockRecoverBeingHit)
				.OnEntry(OnEntryBlockRecoverBeingHit)
				.PermitReentry(Trigger.BlockBeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStop, State.Idle)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.SpellTell, State.SpellTelling)
				.Permit(Trigger.Attack, State.Telling)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Dodged is ignored during the dodge; a plain hit while preparing turns into
			// DodgeFailing.
			sm.Configure(State.DodgePreparing)
				.OnEntry(OnEntryDodgePreparing)
				.Ignore(Trigger.Dodged)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BeHit, State.DodgeFailing)
				.Permit(Trigger.Completed, State.DodgeDodging);
		}

		{
			sm.Configure(State.DodgeDodging)
				.OnEntry(OnEntryDodgeDodging)
				.Ignore(Trigger.Dodged)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BeHit, State.DodgeFailing)
				.PermitIf(Trigger.SpellTell, State.SpellTelling, IsOpponent)
				.PermitIf(Trigger.Attack, State.Telling, IsOpponent)
				.Permit(Trigger.Completed, State.DodgeRecovering);
		}

		{
			// After the failure clip the dodge resumes with DodgeDodging instead of ending.
			sm.Configure(State.DodgeFailing)
				.OnEntry(OnEntryDodgeFailing)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Completed, State.DodgeDodging);
		}

		{
			// Like block recovery, new actions here wait for CanDodgeRecoveringTerminate.
			sm.Configure(State.DodgeRecovering)
				.OnEntry(OnEntryDodgeRecovering)
				.Ignore(Trigger.Dodged)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.PermitIf(Trigger.SpellTell, State.SpellTelling, CanDodgeRecoveringTerminate)
				.PermitIf(Trigger.Attack, State.Telling, CanDodgeRecoveringTerminate)
				.PermitIf(Trigger.Dodge, State.DodgePreparing, CanDodgeRecoveringTerminate)
				.PermitIf(Trigger.BlockStart, State.BlockPreparing, CanDodgeRecoveringTerminate)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// A hit while entering stun goes to StunBeingHit; otherwise stun settles into
			// Stunning.
			sm.Configure(State.StunEntering)
				.OnEntry(OnEntryStunEntering)
				.OnExit(OnExtiStunEntering)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BeHit, State.StunBeingHit)
				.Permit(Trigger.Completed, State.Stunning);
		}

		{
			// PermitDynamic calls StunningCompleteDest at fire time, so each completion rolls the
			// recovery chance afresh.
			sm.Configure(State.Stunning)
				.OnEntry(OnEntryStunning)
				.OnExit(OnExitStunning)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.StunCancelled, State.StunRecovering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.PermitDynamic(Trigger.Completed, StunningCompleteDest)
				.Permit(Trigger.BeHit, State.StunBeingHit);
		}

		{
			// StunSpecialHit diverts to the special hit state; StunCancelled ends the stun early.
			sm.Configure(State.StunBeingHit)
				.OnEntry(OnEntryStunBeingHit)
				.OnExit(OnExitStunBeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.PermitReentry(Trigger.BeHit)
				.Permit(Trigger.StunCancelled, State.StunRecovering)
				.Permit(Trigger.StunSpecialHit, State.StunBeingSpecialHit)
				.Permit(Trigger.Completed, State.Stunning);
		}

		{
			// A special hit in stun goes straight to Idle on completion, skipping stun recovery.
			sm.Configure(State.StunBeingSpecialHit)
				.OnEntry(OnEntryStunBeingSpecialHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			sm.Configure(State.StunRecovering)
				.OnEntry(OnEntryStunRecovering)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Trick, State.Tricking)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Stage change runs StageChanging, then StageFixing, then Idle, and ignores hits
			// throughout.
			sm.Configure(State.StageChanging)
				.OnEntry(OnEntryStageChanging)
				.OnExit(OnExitStageChanging)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.Completed, State.StageFixing);
		}

		{
			sm.Configure(State.StageFixing)
				.OnEntry(OnEntryStageFixing)
				.OnExit(OnExitStageFixing)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// A move may cut a turn short; the turn and move states have no Reset rule.
			sm.Configure(State.StageTurning)
				.OnEntry(OnEntryStageTurning)
				.OnExit(OnExitStageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			sm.Configure(State.StageMoving)
				.OnEntry(OnEntryStageMoving)
				.OnExit(OnExitStageMoving)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Victory clip leads into the victory hold; only Reset leaves the hold.
			sm.Configure(State.VictoryEntering)
				.OnEntry(OnEntryVictoryEntering)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Completed, State.VictoryIdle);
		}

		{
			sm.Configure(State.VictoryIdle)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.OnEntry(OnEntryVictoryIdle);
		}

		{
			// Reviving may start even before the defeat clip has finished.
			sm.Configure(State.DefeatedEntering)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.OnEntry(OnEntryDefeatedEntering)
				.Permit(Trigger.Completed, State.DefeatedIdle)
				.Permit(Trigger.Reviving, State.RevivingEntering);
		}

		{
			// Defeat hold has no Reset; only Reviving leaves it.
			sm.Configure(State.DefeatedIdle)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reviving, State.RevivingEntering)
				.OnEntry(OnEntryDefeatedIdle);
		}

		{
			sm.Configure(State.RevivingEntering)
				.Ignore(Trigger.BeHit)
				.OnEntry(OnEntryReviving)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Spell telling leaves through SpellCast, or through Reset when the spell logic
			// rejects the cast.
			sm.Configure(State.SpellTelling)
				.OnEntry(OnEntrySpellTelling)
				.OnExit(OnExitSpellTelling)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.SpellCast, State.SpellRecovering);
		}

		{
			sm.Configure(State.SpellRecovering)
				.OnEntry(OnEntrySpellRecovering)
				.OnExit(OnExitSpellRecovering)
				.Permit(Trigger.BeHit, State.BeingHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.BlockStart, State.BlockPreparing)
				.Permit(Trigger.Dodge, State.DodgePreparing)
				.Permit(Trigger.Completed, State.Idle);
		}

		{
			// Frozen has no completion; it lasts until Unfreeze, Reset, game over or a stage
			// trigger.
			sm.Configure(State.Frozen)
				.OnEntry(OnEntryFrozen)
				.OnExit(OnExitFrozen)
				.Ignore(Trigger.BeHit)
				.Permit(Trigger.Reset, State.Idle)
				.Permit(Trigger.Victory, State.VictoryEntering)
				.Permit(Trigger.Defeated, State.DefeatedEntering)
				.Permit(Trigger.ChangeStage, State.StageChanging)
				.Permit(Trigger.StageFix, State.StageFixing)
				.Permit(Trigger.StageTurn, State.StageTurning)
				.Permit(Trigger.StageMove, State.StageMoving)
				.Permit(Trigger.Unfreeze, State.Idle);
		}
		// Assigned only after configuration, so TheState reports Init until the table is complete.
		m_sm = sm;
	}

	/// <summary>
	/// Runs the per-frame check of the current state. States without their own case fall to the
	/// default branch and complete when m_nextStepTime passes: Intro, Tricking,
	/// AttackDefendedRecovering, BlockPreparing, BlockRecoverBeingHit, DodgePreparing,
	/// DodgeFailing, StunEntering, SpellRecovering, VictoryEntering and DefeatedEntering.
	/// </summary>
	private void UpdateStateMachine()
	{
		switch (m_sm.State)
		{
		case State.Init:
			break;
		case State.Idle:
			UpdateStateIdle();
			break;
		case State.Telling:
			UpdateStateTelling();
			break;
		case State.Attacking:
			UpdateStateAttacking();
			break;
		case State.AttackFinishing:
			UpdateStateAttackFinishing();
			break;
		case State.AttackBlocking:
			UpdateStateAttackBlocking();
			break;
		case State.AttackDeflecting:
			UpdateStateAttackDeflecting();
			break;
		case State.Recovering:
			UpdateStateRecovering();
			break;
		case State.BeingHit:
			UpdateBeingHit();
			break;
		case State.BlockIdle:
			// The block hold never completes by time; only a pending intention such as StopBlock
			// moves it on.
			CheckForIntention();
			break;
		case State.BlockBeingHit:
		case State.BlockBeingBreak:
			// A pending intention takes priority over returning to the block hold.
			if (!CheckForIntention()) {
				CheckForCompleted();
			}
			break;
		case State.BlockRecovering:
			UpdateStateBlockRecovering();
			break;
		case State.DodgeRecovering:
			UpdateStateDodgeRecovering();
			break;
		case State.DodgeDodging:
			UpdateStateDodgeDodging();
			break;
		case State.Stunning:
			UpdateStateStunning();
			break;
		case State.StunBeingHit:
			UpdateStateStunBeingHit();
			break;
		case State.StunBeingSpecialHit:
			UpdateStateStunBeingSpecialHit();
			break;
		case State.StunRecovering:
			UpdateStateStunRecovering();
			break;
		// Holding states with no work; external triggers end them.
		case State.VictoryIdle:
		case State.DefeatedIdle:
			break;
		case State.RevivingEntering:
			UpdateStateReviving();
			break;
		case State.SpellTelling:
			UpdateStateSpellTelling();
			break;
		case State.Frozen:
			break;
		case State.StageChanging:
			UpdateStateStageChanging();
			break;
		case State.StageFixing:
			UpdateStateStageFixing();
			break;
		// Turn and move updaters are empty because their completion comes from iTween callbacks.
		case State.StageTurning:
			UpdateStateStageTurning();
			break;
		case State.StageMoving:
			UpdateStateStageMoving();
			break;
		default:
			CheckForCompleted();
			break;
		}

		// Read after any transition made this frame, so the mirrors show the resulting state.
		showState = m_sm.State;
		SetCurrentState(showState);
	}

	/// <summary>
	/// Uses &lt;=, so SetCompleteTime(0) makes the phase complete on the next update.
	/// </summary>
	private bool IsCompleted
	{
		get
		{
			return m_nextStepTime <= Time.time;
		}
	}

	/// <summary>
	/// Stores an absolute deadline; a duration of 0.5 at Time.time 10 gives 10.5.
	/// </summary>
	private void SetCompleteTime(float duration)
	{
		m_nextStepTime = Time.time + duration;
	}

	public float GetCompleteTimeRemaining()
	{
		return m_nextStepTime - Time.time;
	}

	/// <summary>
	/// Order matters: a pending intention wins, then a queued attack, and only then the idle loop's
	/// own completion.
	/// </summary>
	private void UpdateStateIdle()
	{
		if (CheckForIntention()) {
			return;
		}

		if (CheckForAnimationQueue(true)) {
			return;
		}

		CheckForCompleted();
	}

	private void UpdateStateTelling()
	{
		if (IsCompleted) {
			m_sm.Fire(Trigger.Completed);
			return;
		}
	}

	/// <summary>
	/// When the pre-hit phase ends, the logic handler decides the result. With no handler or a null
	/// answer the attack succeeds. The attacker's own trigger fires first, then OnAttackHit is sent
	/// up the hierarchy with the raw result, direction and passby.
	/// </summary>
	private void UpdateStateAttacking()
	{
		if (!IsCompleted) {
			return;
		}

		AnimationController.Result result = AnimationController.Result.Success;
		AnimationController.Trigger triggerSelf = AnimationController.Trigger.AttackSuccess;
		if (aboutToHitLogicHandler != null) {
			AnimationController.LogicResult logicResult = aboutToHitLogicHandler(this, m_currentAttack, m_currentAttackPassby);
			if (logicResult != null) {
				result = logicResult.result;
				// E.g. Blocked maps to AttackBlocked, leading the player into AttackBlocking and
				// the opponent into AttackFinishing.
				triggerSelf = AttackResultToTriggerSelf(result);
			}
		}
		m_sm.Fire(triggerSelf);

		AttackHitEvent hitEvent = new AttackHitEvent();
		hitEvent.isPlayer = isPlayer;
		hitEvent.attackDirection = m_currentAttack.direction;
		hitEvent.result = result;
		hitEvent.passby = m_currentAttackPassby;
		SendMessageUpwards("OnAttackHit", hitEvent, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// When the telling ends, Casted leads to SpellRecovering and any other handler result resets
	/// to Idle. With no handler the spell proceeds as cast while result stays Success, so the
	/// OnAttackHit message below is still sent.
	/// </summary>
	private void UpdateStateSpellTelling()
	{
		if (!IsCompleted) {
			return;
		}

		AnimationController.Result result = AnimationController.Result.Success;
		AnimationController.Trigger trigger = AnimationController.Trigger.SpellCast;
		if (spellAboutToCastLogicHandler != null) {
			AnimationController.LogicResult logicResult = spellAboutToCastLogicHandler(this, m_currentSpell, m_currentAttackPassby);
			if (logicResult != null) {
				result = logicResult.result;
				trigger = result == AnimationController.Result.Casted ? AnimationController.Trigger.SpellCast : AnimationController.Trigger.Reset;
			}
		}
		m_sm.Fire(trigger);

		if (result != AnimationController.Result.Casted) {
			AttackHitEvent hitEvent = new AttackHitEvent();
			hitEvent.isPlayer = isPlayer;
			hitEvent.result = result;
			hitEvent.passby = m_currentAttackPassby;
			SendMessageUpwards("OnAttackHit", hitEvent, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Maps a hit result to the attacker's next trigger. Blocks give AttackBlocked. Dodged and
	/// PerfectDodged, plus NotReachable, give AttackDodged. Exhausted and special dodges count as
	/// success. Casted gives SpellCast, and anything unlisted, such as None, stays AttackSuccess.
	/// </summary>
	AnimationController.Trigger AttackResultToTriggerSelf(AnimationController.Result result)
	{
		AnimationController.Trigger trigger = AnimationController.Trigger.AttackSuccess;
		switch (result) {
		case AnimationController.Result.Success:
		case AnimationController.Result.BlockFailure:
		case AnimationController.Result.BlockNotPossible:
		case AnimationController.Result.DeflectFailure:
		case AnimationController.Result.DeflectNotPossible:
		case AnimationController.Result.DodgeNotPossible:
		case AnimationController.Result.PrePerfectDeflect:
		case AnimationController.Result.PerfectDeflect:
		case AnimationController.Result.PostPerfectDeflect:
		case AnimationController.Result.Scratch:
		case AnimationController.Result.Interrupt:
		case AnimationController.Result.Bonus:
			trigger = AnimationController.Trigger.AttackSuccess;
			break;
		case AnimationController.Result.Blocked:
		case AnimationController.Result.PerfectBlocked:
		case AnimationController.Result.ExhaustedBlocked:
			trigger = AnimationController.Trigger.AttackBlocked;
			break;
		case AnimationController.Result.Dodged:
		case AnimationController.Result.PerfectDodged:
			trigger = AnimationController.Trigger.AttackDodged;
			break;
		case AnimationController.Result.ExhaustedDodged:
		case AnimationController.Result.SpecialDodged:
			trigger = AnimationController.Trigger.AttackSuccess;
			break;
		case AnimationController.Result.NotReachable:
			trigger = AnimationController.Trigger.AttackDodged;
			break;
		case AnimationController.Result.Casted:
			trigger = AnimationController.Trigger.SpellCast;
			break;
		default:
			break;
		}
		return trigger;
	}

	/// <summary>
	/// When finishing completes, the opponent first tries to chain a queued attack with a matching
	/// pose. Completed fires only if that did not already move the machine. Before completion the
	/// call only runs the queue's expiry check.
	/// </summary>
	private void UpdateStateAttackFinishing()
	{
		if (IsCompleted) {
			if (!isPlayer) {
				CheckForAnimationQueue(true);
			}
			if (m_sm.State == State.AttackFinishing) {
				m_sm.Fire(Trigger.Completed);
			}
			return;
		}

		CheckForAnimationQueue(false);
	}

	/// <summary>
	/// After the recoil the pose becomes the be-defended end pose, so a queued attack is matched
	/// from there. Attack is opponent-only in this state, hence the CanFire fallback to Completed
	/// for the player.
	/// </summary>
	private void UpdateStateAttackBlocking()
	{
		if (IsCompleted) {
			if (m_currentBeDefended != null) {
				m_currentPose = m_currentBeDefended.endPose;
			}
			Trigger next = GetNextSequenceTrigger(Trigger.Completed);
			if (!m_sm.CanFire(next)) {
				next = Trigger.Completed;
			}
			m_sm.Fire(next);
			return;
		}

		CheckForAnimationQueue(false);
	}

	/// <summary>
	/// Same flow as the blocking recoil, but the trigger from GetNextSequenceTrigger is fired
	/// without a CanFire check.
	/// </summary>
	private void UpdateStateAttackDeflecting()
	{
		if (IsCompleted) {
			if (m_currentBeDefended != null) {
				m_currentPose = m_currentBeDefended.endPose;
			}
			m_sm.Fire(GetNextSequenceTrigger(Trigger.Completed));
			return;
		}

		CheckForAnimationQueue(false);
	}

	private void UpdateStateRecovering()
	{
		if (IsCompleted) {
			m_sm.Fire(Trigger.RecoveringCompleted);
			return;
		}
	}

	private void UpdateBeingHit()
	{
		if (IsCompleted) {
			m_sm.Fire(Trigger.Completed);
			return;
		}
	}

	/// <summary>
	/// Player recovery can only be cut short after the configured ratio of the clip has played; the
	/// default of 1.0 requires the full clip, while 0.7 on a 0.5 s clip opens after 0.35 s. The
	/// opponent may always cut it short.
	/// </summary>
	bool CanBlockRecoveringTerminate()
	{
		if (isPlayer) {
			const float defaultRigidRatio = 1.0f;
			float ratio = GameCore.FightCfg.configCache.GetFloat("BlockRecoverRigidAnimationRatio", defaultRigidRatio);
			return (CurrentAnimationPlayedRatio >= ratio);
		}
		return true;
	}

	/// <summary>
	/// Intentions run only once termination is allowed; otherwise the recover clip plays out.
	/// </summary>
	private void UpdateStateBlockRecovering()
	{
		if (CanBlockRecoveringTerminate() && CheckForIntention()) {
			return;
		}

		if (IsCompleted) {
			m_sm.Fire(Trigger.Completed);
			return;
		}
	}

	public void UpdateStateReviving()
	{
		if (IsCompleted) {
			m_sm.Fire(Trigger.Completed);
			return;
		}
	}

	/// <summary>
	/// Dodge counterpart of CanBlockRecoveringTerminate, reading its own config key with the same
	/// default.
	/// </summary>
	bool CanDodgeRecoveringTerminate()
	{
		if (isPlayer) {
			const float defaultRigidRatio = 1.0f;
			float ratio = GameCore.FightCfg.configCache.GetFloat("DodgeRecoverRigidAnimationRatio", defaultRigidRatio);
			return (CurrentAnimationPlayedRatio >= ratio);
		}
		return true;
	}

	private void UpdateStateDodgeRecovering()
	{
		if (CanDodgeRecoveringTerminate() && CheckForIntention()) {
			return;
		}

		if (IsCompleted) {
			m_sm.Fire(Trigger.Completed);
			return;
		}
	}

	private void UpdateStateDodge()
	{
		if (CheckForAnimationQueue(true)) {
			return;
		}

		CheckForCompleted();
	}

	/// <summary>
	/// A queued attack takes priority; otherwise the dodge ends at the absolute time from
	/// DodgeTime, not at the end of the dodge clip.
	/// </summary>
	private void UpdateStateDodgeDodging()
	{
		if (CheckForAnimationQueue(true)) {
			return;
		}

		if (m_dodgingCompletedTime <= Time.time) {
			m_sm.Fire(Trigger.Completed);
		}
	}

	/// <summary>
	/// Stun lasts the full time given to ForceStun regardless of clip lengths.
	/// </summary>
	private void UpdateStateStunning()
	{
		if (m_stunningCompletedTime <= Time.time) {
			m_sm.Fire(Trigger.Completed);
		}
	}

	/// <summary>
	/// Stun expiry is checked first and cancels into StunRecovering. A special or combo hit then
	/// diverts to the special hit state. Otherwise the hit clip's completion returns to Stunning.
	/// </summary>
	private void UpdateStateStunBeingHit()
	{
		if (m_stunningCompletedTime <= Time.time) {
			m_sm.Fire(Trigger.StunCancelled);
			return;
		}

		if (IsPreHitBySpecialOrCombo()) {
			m_sm.Fire(Trigger.StunSpecialHit);
			return;
		}

		CheckForCompleted();
	}

	private void UpdateStateStunBeingSpecialHit()
	{
		CheckForCompleted();
	}

	private void UpdateStateStunBeingSpecialHitIdle()
	{
		if (m_stunningCompletedTime <= Time.time) {
			m_sm.Fire(Trigger.StunCancelled);
			return;
		}

		CheckForCompleted();
	}

	/// <summary>
	/// A pending intention may end stun recovery early.
	/// </summary>
	private void UpdateStateStunRecovering()
	{
		if (CheckForIntention()) {
			return;
		}

		CheckForCompleted();
	}

	private void CheckForCompleted()
	{
		if (IsCompleted) {
			m_sm.Fire(Trigger.Completed);
		}
	}

	/// <summary>
	/// Clears queued attacks and intentions, then resets to Idle if the current state allows it.
	/// From Idle this re-enters and replays an idle. States without a Reset rule, such as Intro or
	/// DefeatedIdle, are left unchanged.
	/// </summary>
	public void Reset()
	{
		if (m_sm == null) {
			return;
		}
		ClearAttackQueue();
		m_intention = IntentionType.None;
		if (m_sm.CanFire(Trigger.Reset)) {
			m_sm.Fire(Trigger.Reset);
		}
	}

	/// <summary>
	/// The overloads below map true fade flags to DEFAULT_CROSSFADE_TIME and false to zero, ending
	/// in the float version with an optional body part.
	/// </summary>
	private AnimationState PlayAnimation(AnimationClip clip)
	{
		return PlayAnimation(clip, false);
	}

	private AnimationState PlayAnimation(AnimationClip clip, bool crossFadeFromPrevious)
	{
		return PlayAnimation(clip, crossFadeFromPrevious, false);
	}

	private AnimationState PlayAnimation(AnimationClip clip, bool crossFadeFromPrevious, bool crossFadeToNext)
	{
		return PlayAnimation(clip, crossFadeFromPrevious, crossFadeToNext, PartType.None);
	}

	private AnimationState PlayAnimation(AnimationClip clip, bool crossFadeFromPrevious, bool crossFadeToNext, PartType partType)
	{
		return PlayAnimation(clip, (crossFadeFromPrevious ? DEFAULT_CROSSFADE_TIME : 0.0f), (crossFadeToNext ? DEFAULT_CROSSFADE_TIME : 0.0f), partType);
	}

	/// <summary>
	/// Fades in only; with no fade-out the phase lasts the clip's full duration.
	/// </summary>
	private AnimationState PlayAnimation(AnimationClip clip, float fadeTime)
	{
		return PlayAnimation(clip, fadeTime, 0.0f);
	}

	private AnimationState PlayAnimation(AnimationClip clip, float crossFadeFromPrevious, float crossFadeToNext)
	{
		return PlayAnimation(clip, crossFadeFromPrevious, crossFadeToNext, AnimationController.PartType.None);
	}

	/// <summary>
	/// Plays a registered clip and sets the phase deadline. A null clip or an unregistered name
	/// sets the deadline to now, so the phase completes on the next update, returns null, and
	/// leaves current and previous states unchanged.
	/// </summary>
	private AnimationState PlayAnimation(AnimationClip clip, float fadeTime, float nextFadeTime, PartType partType)
	{
		if (clip == null) {
			SetCompleteTime(0.0f);
			return null;
		}
		AnimationState state = m_animation[clip.name];
		if (state == null) {
			SetCompleteTime(0.0f);
			return null;
		}

		// clamp fade time if clip doesn't have enough length
		float clipSpeed = state.speed;
		float duration = state.length / clipSpeed;
		if (fadeTime > duration) {
			fadeTime = duration;
		}
		if (nextFadeTime > duration) {
			nextFadeTime = duration;
		}

		// A part play uses the suffixed, masked copy registered in AddAnimationClip, while speed
		// and length come from the base state.
		string name = clip.name;
		PartCfg pcfg = GetPart(partType);
		if (pcfg != null) {
			name += pcfg.suffix;
		}

		AnimationState currentAnim = null;
		if (fadeTime > 0.0f) {
			// The state returned by a queued crossfade is a separate copy, so the base state's
			// speed is applied to it explicitly.
			state.wrapMode = WrapMode.Loop;
			currentAnim = m_animation.CrossFadeQueued(name, fadeTime, QueueMode.PlayNow);
			currentAnim.speed = clipSpeed;
		}
		else {
			m_animation.Play(name);
			currentAnim = m_animation[name];
		}

		// Only whole-body plays set the deadline, so an upper-body overlay does not shorten the
		// running phase. The deadline subtracts the fade-out: 0.6 - 0.1 gives 0.5 s, letting the
		// next phase fade in while this clip ends.
		if (partType == PartType.None) {
			float completeTime = duration - nextFadeTime;
			SetCompleteTime(completeTime);
		}

		m_previousAnimation = m_currentAnimation;
		m_currentAnimation = currentAnim;

		return currentAnim;
	}

	/// <summary>
	/// Resets the pose and starts a random idle with a fade-out, so the Completed reentry picks the
	/// next idle about 0.1 s before the clip ends. If no idle qualifies, no clip plays and the old
	/// deadline stays.
	/// </summary>
	private void OnEntryIdle(StateMachine<State, Trigger>.Transition transition)
	{
		m_currentPose = DEFAULT_POSE;

		IdleCfg idleCfg = GetRandomIdleCfg();
		if (idleCfg != null) {
			// Restores normal speed in case ModifySpeed changed this clip's shared state earlier.
			ResetSpeed(idleCfg.anim);
			bool crossFade = true;
			// No fade-in when coming from Init, where nothing has played yet, or from StageFixing.
			if (transition.Source == State.Init || transition.Source == State.StageFixing) {
				crossFade = false;
			}
			m_currentIdle = idleCfg;
			PlayAnimation(idleCfg.anim, crossFade, true);
		}

		// onIdle fires only when arriving from another state, not on the idle loop's reentries or
		// a Reset from Idle.
		if (transition.Source != State.Idle && onIdle != null) {
			onIdle(this);
		}
	}

	public event System.Action<AnimationController> onIdle;

	// intro

	private void OnEntryIntro()
	{
		PlayAnimation(m_currentIntro.anim, true, true);
		if (onIntroBegin != null) {
			onIntroBegin(this, m_currentIntro);
		}
	}

	private void OnExitIntro()
	{
		if (onIntroEnd != null) {
			onIntroEnd(this, m_currentIntro);
		}
	}

	// interim

	private void OnEntryTricking()
	{
		if (m_currentInterim == null) {
			InterimCfg interimCfg = GetRandomInterimCfg(m_currentPose);
			if (interimCfg == null) {
				SetCompleteTime(0.0f);
				return;
			}
			m_currentInterim = interimCfg;
		}

		m_currentPose = m_currentInterim.beginPose;
		PlayAnimation(m_currentInterim.anim, true, true);
		if (onInterimBegin != null) {
			onInterimBegin(this, m_currentInterim.name);
		}
	}

	/// <summary>
	/// The pose moves to the interim's end pose only when the trick completed into Telling, so the
	/// next attack matches circles starting there. The interim is always cleared so the next trick
	/// chooses afresh.
	/// </summary>
	private void OnExitTricking(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Trigger == Trigger.Completed && m_currentInterim != null) {
			m_currentPose = m_currentInterim.endPose;
		}
		m_currentInterim = null;
	}


	// attack

	private void OnEntryTelling(StateMachine<State, Trigger>.Transition transition)
	{
		if (!UpdateCurrentAttack()) {
			m_sm.Fire(Trigger.Error);
			return;
		}

		float expectedTime = 0.0f;
		float originalTime = 0.0f;
		AnimationClip cfg = m_currentAttackCircle.telling;
		float speed = 1.0f;
		if (cfg != null) {
			expectedTime = cfg.length;
			originalTime = cfg.length;
			if (m_currentAttackTimes != null) {
				if (m_currentAttackTimes.useOriginal) {
					expectedTime *= m_currentAttackTimes.scale;
				}
				else {
					expectedTime = m_currentAttackTimes.tellingSec;
				}
			}
			speed = ModifySpeed(cfg, expectedTime);
		}
		// Fades in but not out, so the full telling duration passes before Attacking. The modifier
		// overlay starts at the same speed to stay aligned.
		PlayAnimation(cfg, true);
		BeginAttackModifier(speed);

		if (onTellingBegin != null) {
			onTellingBegin.Invoke(this, m_currentAttackPassby, expectedTime, originalTime);
		}
	}

	/// <summary>
	/// The modifier overlay survives only into Attacking; any other exit stops it.
	/// </summary>
	private void OnExitTelling(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Destination != State.Attacking) {
			CancelAttackModifier();
		}

		if (onTellingEnd != null) {
			onTellingEnd(this, m_currentAttackPassby);
		}
	}

	/// <summary>
	/// Entered from Telling, the attack is already dequeued and the clip starts without a fade.
	/// Entered from any other source, it dequeues its own attack and fades in over 0.1 s.
	/// </summary>
	private void OnEntryAttacking(StateMachine<State, Trigger>.Transition transition)
	{
		float fadeTime = 0.0f;
		if (transition.Source != State.Telling) {
			if (!UpdateCurrentAttack()) {
				m_sm.Fire(Trigger.Error);
				return;
			}
			fadeTime = DEFAULT_CROSSFADE_TIME;
		}

		float expectedTime = 0.0f;
		float originalTime = 0.0f;
		AnimationClip cfg = m_currentAttackCircle.attack;
		if (cfg != null) {
			expectedTime = cfg.length;
			originalTime = cfg.length;
		}
		if (m_currentAttackTimes != null) {
			if (m_currentAttackTimes.useOriginal) {
				expectedTime *= m_currentAttackTimes.scale;
			}
			else {
				// preHitSec sets how long until the hit resolves, since UpdateStateAttacking acts
				// when this clip's deadline passes.
				expectedTime = m_currentAttackTimes.preHitSec;
			}
		}
		float speed = ModifySpeed(cfg, expectedTime);
		PlayAnimation(cfg, fadeTime);
		SyncAttackModifier(speed);

		if (onAttackingBegin != null) {
			onAttackingBegin.Invoke(this, m_currentAttackPassby, expectedTime, originalTime);
		}
	}

	/// <summary>
	/// The modifier overlay continues only into AttackFinishing.
	/// </summary>
	private void OnExitAttacking(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Destination != State.AttackFinishing) {
			CancelAttackModifier();
		}

		if (onAttackingEnd != null) {
			onAttackingEnd(this, m_currentAttackPassby);
		}
	}

	/// <summary>
	/// The pose becomes the attack circle's end pose. A fade-out is requested only when the
	/// opponent has a queued attack matching that pose, so the finishing clip ends 0.1 s early and
	/// the next telling fades in.
	/// </summary>
	private void OnEntryAttackFinishing()
	{
		m_currentPose = m_currentAttackEndPose;

		float expectedTime = 0.0f;
		float originalTime = 0.0f;
		AnimationClip cfg = m_currentAttackCircle.success;
		if (cfg != null) {
			expectedTime = cfg.length;
			originalTime = cfg.length;
		}
		if (m_currentAttackTimes != null) {
			if (m_currentAttackTimes.useOriginal) {
				expectedTime *= m_currentAttackTimes.scale;
			}
			else {
				expectedTime = m_currentAttackTimes.postHitSec;
			}
		}
		float speed = ModifySpeed(cfg, expectedTime);
		bool crossFadeTo = HasMatchingFollowingAttack();
		PlayAnimation(cfg, false, crossFadeTo);
		SyncAttackModifier(speed);

		if (onAttackFinishingBegin != null) {
			onAttackFinishingBegin.Invoke(this, m_currentAttackPassby, expectedTime, originalTime);
		}
	}

	/// <summary>
	/// The modifier overlay continues only into Recovering.
	/// </summary>
	private void OnExitAttackFinishing(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Destination != State.Recovering) {
			CancelAttackModifier();
		}

		if (onAttackFinishingEnd != null) {
			onAttackFinishingEnd(this, m_currentAttackPassby);
		}
	}

	/// <summary>
	/// Recoil after the player's attack was blocked. With no be-defended clip for the end pose the
	/// phase completes at once, and UpdateStateAttackBlocking moves on.
	/// </summary>
	private void OnEntryAttackBlocking()
	{
		m_currentPose = m_currentAttackEndPose;

		BeDefendedCfg cfg = GetBeDefendedCfg(m_currentPose);
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}
		m_currentBeDefended = cfg;
		PlayAnimation(m_currentBeDefended.anim, true, true);
	}

	/// <summary>
	/// Chooses the CsHit variant when the hit that caused the deflect came from a special or combo
	/// AttackMove, otherwise the plain clip.
	/// </summary>
	private void OnEntryAttackDeflecting()
	{
		m_currentPose = m_currentAttackEndPose;

		BeDefendedCfg cfg = GetBeDefendedCfg(m_currentPose);
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}

		AttackMove move = m_lastHit != null ? m_lastHit.passby as AttackMove : null;
		if (move != null && (move.isSpecial || move.activeCombo)) {
			m_currentBeDefended = cfg;
			PlayAnimation(m_currentBeDefended.animCsHit, true, true);
		}
		else {
			m_currentBeDefended = cfg;
			PlayAnimation(m_currentBeDefended.anim, true, true);
		}
	}

	/// <summary>
	/// Recovers from the recoil stored by blocking or deflecting, using the same special-or-combo
	/// choice; without a stored config it completes at once.
	/// </summary>
	private void OnEntryAttackDefendedRecovering()
	{
		if (m_currentBeDefended == null) {
			SetCompleteTime(0.0f);
			return;
		}

		AttackMove move = m_lastHit != null ? m_lastHit.passby as AttackMove : null;
		if (move != null && (move.isSpecial || move.activeCombo)) {
			PlayAnimation(m_currentBeDefended.recoverCsHit, false, true);
		}
		else {
			PlayAnimation(m_currentBeDefended.recover, false, true);
		}
	}

	/// <summary>
	/// Only a source of AttackFinishing yields a recover clip (the circle's successRecover). Other
	/// sources complete at once. The opponent fades in and out, while the player snaps and plays
	/// the full duration.
	/// </summary>
	private void OnEntryRecovering(StateMachine<State, Trigger>.Transition transition)
	{
		m_currentPose = DEFAULT_POSE;

		AnimationClip anim = GetRecoverAnimation(transition.Source);
		if (anim == null) {
			SetCompleteTime(0.0f);
			return;
		}

		float expectedTime = anim.length;
		float originalTime = anim.length;
		if (m_currentAttackTimes != null) {
			if (m_currentAttackTimes.useOriginal) {
				expectedTime *= m_currentAttackTimes.scale;
			}
			else {
				expectedTime = m_currentAttackTimes.recoverSec;
			}
		}
		float speed = ModifySpeed(anim, expectedTime);
		if (!isPlayer) {
			PlayAnimation(anim, true, true);
		}
		else {
			PlayAnimation(anim, false, false);
		}
		SyncAttackModifier(speed);

		if (onAttackRecoveringBegin != null) {
			onAttackRecoveringBegin.Invoke(this, m_currentAttackPassby, expectedTime, originalTime);
		}
	}

	private void OnExitRecovering()
	{
		if (onAttackRecoveringEnd != null) {
			onAttackRecoveringEnd.Invoke(this, m_currentAttackPassby);
		}
	}

	// being hit

	private void OnEntryBeingHit()
	{
		PlayBeHit(false);
	}

	/// <summary>
	/// Plays the hit clip for the mirrored attack direction, choosing randomly between the two
	/// special clips for special or combo hits. The int Random.Range(0, 2) gives 0 or 1. For
	/// upper-body plays the phase deadline is never touched, even on failure.
	/// </summary>
	private void PlayBeHit(bool upperBodyOnly)
	{
		if (m_lastHit == null) {
			if (!upperBodyOnly) {
				SetCompleteTime(0.0f);
			}
			return;
		}

		if (IsPreHitBySpecialOrCombo()) {
			HitCfg cfg = GetHitCfg(AttackDirectionToBeHitDirection(m_lastHit.attackDirection));
			if (cfg == null) {
				if (!upperBodyOnly) {
					SetCompleteTime(0.0f);
				}
				return;
			}

			// random special hit
			int index = Random.Range(0, 2);
			if (index == 0) {
				PlayAnimation(cfg.specialAnim, true, true, upperBodyOnly ? PartType.UpperBody : PartType.None);
			}
			else {
				PlayAnimation(cfg.specialAnim1, true, true, upperBodyOnly ? PartType.UpperBody : PartType.None);
			}
		}
		else {
			HitCfg cfg = GetHitCfg(AttackDirectionToBeHitDirection(m_lastHit.attackDirection));
			if (cfg == null) {
				if (!upperBodyOnly) {
					SetCompleteTime(0.0f);
				}
				return;
			}
			PlayAnimation(cfg.anim, true, true, upperBodyOnly ? PartType.UpperBody : PartType.None);
		}
	}

	// block

	private void OnEntryBlockPreparing()
	{
		m_currentPose = DEFAULT_POSE;
		AnimationClip anim = m_currentBlock.prepare;
		if (anim != null) {
			ModifySpeed(anim, m_blockParameter.time.prepare);
		}
		PlayAnimation(anim, true);
		m_blockingStartTime = Time.time;
	}

	/// <summary>
	/// Enters the block hold without a fade when coming from preparing or a block hit, and with the
	/// 0.1 s fade otherwise.
	/// </summary>
	private void OnEntryBlockIdle(StateMachine<State, Trigger>.Transition transition)
	{
		float crossFadeTime = DEFAULT_CROSSFADE_TIME;
		switch (transition.Source) {
		case State.BlockPreparing:
		case State.BlockBeingHit:
			crossFadeTime = 0.0f;
			break;
		case State.BlockBeingBreak:
			break;
		}
		PlayAnimation(m_currentBlock.idle, crossFadeTime);
	}

	/// <summary>
	/// Plays a success reaction for blocked results and a general hit otherwise, mirrored to the
	/// defender's side.
	/// </summary>
	private void OnEntryBlockBeingHit()
	{
		if (m_lastHit == null) {
			SetCompleteTime(0.0f);
			return;
		}

		bool success =
			m_lastHit.result == Result.PerfectBlocked
				|| m_lastHit.result == Result.Blocked
				|| m_lastHit.result == Result.ExhaustedBlocked
		;
		AttackDirection direction = AttackDirectionToBeHitDirection(m_lastHit.attackDirection);
		HitCfg cfg = GetBlockHitCfg(m_currentBlock, direction, success);
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}

		PlayAnimation(cfg.anim, true, true);
	}

	/// <summary>
	/// A break always uses the general hit table, never the block's success hits.
	/// </summary>
	private void OnEntryBlockBeingBreak()
	{
		if (m_lastHit == null) {
			SetCompleteTime(0.0f);
			return;
		}

		AttackDirection direction = AttackDirectionToBeHitDirection(m_lastHit.attackDirection);
		HitCfg cfg = GetBlockHitCfg(m_currentBlock, direction, false);
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}
		PlayAnimation(cfg.anim, true, true);
	}

	/// <summary>
	/// The block recover clip is stretched to BlockTime.recover.
	/// </summary>
	private void OnEntryBlockRecovering()
	{
		AnimationClip anim = m_currentBlock.recover;
		if (anim != null) {
			ModifySpeed(anim, m_blockParameter.time.recover);
		}
		PlayAnimation(anim, true, true);
	}

	/// <summary>
	/// Same clip choice as a block hit, but the state leads to Idle afterwards instead of back to
	/// the hold.
	/// </summary>
	private void OnEntryBlockRecoverBeingHit()
	{
		if (m_lastHit == null) {
			SetCompleteTime(0.0f);
			return;
		}

		bool success =
			m_lastHit.result == Result.PerfectBlocked
				|| m_lastHit.result == Result.Blocked
				|| m_lastHit.result == Result.ExhaustedBlocked
		;
		AttackDirection direction = AttackDirectionToBeHitDirection(m_lastHit.attackDirection);
		HitCfg cfg = GetBlockHitCfg(m_currentBlock, direction, success);
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}
		PlayAnimation(cfg.anim, true, true);
	}

	// dodge

	private void OnEntryDodgePreparing()
	{
		m_currentPose = DEFAULT_POSE;

		AnimationClip anim = m_currentDodge.prepare;
		if (anim != null) {
			ModifySpeed(anim, m_dodgeParameter.time.prepare);
		}
		PlayAnimation(anim, true);

		m_dodgingCompletedTime = Time.time + m_dodgeParameter.time.dodging + m_dodgeParameter.time.prepare;
		m_dodgingStartTime = Time.time;

		if (onDodgeBegin != null)	{
			onDodgeBegin.Invoke(this, DodgingDirection);
		}
	}

	/// <summary>
	/// No fade-in; the clip is stretched to the dodging time, but the state ends at
	/// m_dodgingCompletedTime.
	/// </summary>
	private void OnEntryDodgeDodging()
	{
		AnimationClip anim = m_currentDodge.dodge;
		if (anim != null) {
			ModifySpeed(anim, m_dodgeParameter.time.dodging);
		}
		PlayAnimation(anim);
	}

	/// <summary>
	/// The recover clip is stretched to DodgeTime.recover and faded at both ends.
	/// </summary>
	private void OnEntryDodgeRecovering()
	{
		AnimationClip anim = m_currentDodge.recover;
		if (anim != null) {
			ModifySpeed(anim, m_dodgeParameter.time.recover);
		}
		PlayAnimation(anim, true, true);
	}

	/// <summary>
	/// Plays a random failure reaction from the dodge config and reports the failure to the fight
	/// statistics when a FightMgr exists.
	/// </summary>
	private void OnEntryDodgeFailing()
	{
		HitCfg[] cfgs = m_currentDodge.failure;
		if (cfgs.Length == 0) {
			SetCompleteTime(0.0f);
			return;
		}
		HitCfg cfg = cfgs[Random.Range(0, cfgs.Length)];
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}

		if (FightMgr.Instance != null)
			FightMgr.Instance.FightStatisticsMonitor.DoDodgeFail();
		
		PlayAnimation(cfg.anim, true, true);
	}

	// stun

	private void OnEntryStunEntering(StateMachine<State, Trigger>.Transition transition)
	{
		CancelBlendedHit();
		m_currentPose = DEFAULT_POSE;
		PlayAnimation(animationCfg.stun.prepare, true);

		float stunTime = m_stunTime;
		m_stunningCompletedTime = Time.time + m_stunTime;
		m_stunTime = 0.0f;

		if (onStunBegin != null) {
			onStunBegin.Invoke(this, stunTime);
		}
	}

	/// <summary>
	/// Stun-end listeners fire only when leaving the stun family, for example on Reset or Victory;
	/// moving on to Stunning or StunBeingHit stays silent.
	/// </summary>
	private void OnExtiStunEntering(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Destination != State.Stunning && transition.Destination != State.StunBeingHit) {
			NotifyStunEnded();
		}
	}

	/// <summary>
	/// Snaps into the stun hold after entering, and fades in when returning from a stun hit.
	/// </summary>
	private void OnEntryStunning(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Source == State.StunEntering) {
			PlayAnimation(animationCfg.stun.idle);
		}
		else if (transition.Source == State.StunBeingHit) {
			PlayAnimation(animationCfg.stun.idle, true);
		}
	}

	private void OnExitStunning(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Destination != State.StunBeingHit) {
			NotifyStunEnded();
		}
	}

	/// <summary>
	/// A special or combo hit only raises the static flag here and keeps the old deadline;
	/// UpdateStateStunBeingHit then fires StunSpecialHit on the next update. Other hits play a stun
	/// hit clip.
	/// </summary>
	private void OnEntryStunBeingHit()
	{
		if (m_lastHit == null) {
			SetCompleteTime(0.0f);
			return;
		}

		if (IsPreHitBySpecialOrCombo()) {
			preStunSpecialHit = true;
		} else {
			PlayNormalHit();
		}
	}

	/// <summary>
	/// If a defeat was already chosen, a random defeat plays instead of the special hit; this state
	/// permits Defeated, so the transition happens from inside this handler.
	/// </summary>
	private void OnEntryStunBeingSpecialHit()
	{
		if (m_lastHit == null) {
			SetCompleteTime(0.0f);
			return;
		}

		if (m_currentDefeated != null) {
			SetCompleteTime(0.0f);
			RandomDefeated();
			return;
		}

		PlaySpecialHit();
	}

	private void OnExitStunBeingHit(StateMachine<State, Trigger>.Transition transition)
	{
		if (transition.Destination != State.Stunning && transition.Destination != State.StunBeingHit) {
			NotifyStunEnded();
		}
	}

	private void OnEntryStunRecovering()
	{
		PlayAnimation(animationCfg.stun.recover, true, true);
	}

	/// <summary>
	/// Single place that raises onStunEnd for all exit paths.
	/// </summary>
	private void NotifyStunEnded()
	{
		if (onStunEnd != null) {
			onStunEnd.Invoke(this);
		}
	}

	/// <summary>
	/// Victory clip and name come from PlayVictory, applied later through the intention.
	/// </summary>
	private void OnEntryVictoryEntering()
	{
		CancelBlendedHit();
		PlayAnimation(m_currentVictory.prepare, true);
		if (onVictoryBegin != null) {
			onVictoryBegin.Invoke(this, m_currentVictory.name);
		}
	}

	private void OnEntryVictoryIdle()
	{
		PlayAnimation(m_currentVictory.idle);
	}

	/// <summary>
	/// m_currentDefeated is set by PlayDefeated just before Defeated fires.
	/// </summary>
	private void OnEntryDefeatedEntering()
	{
		CancelBlendedHit();
		PlayAnimation(m_currentDefeated.prepare, true);
		if (onDefeatedBegin != null) {
			onDefeatedBegin.Invoke(this, m_currentDefeated.name);
		}
	}

	private void OnEntryDefeatedIdle()
	{
		PlayAnimation(m_currentDefeated.idle);
	}

	private void OnEntryReviving()
	{
		CancelBlendedHit();
		PlayAnimation(m_currentReviving.reviving, true, true);
		if (onRevivingBegin != null) {
			onRevivingBegin.Invoke(this, m_currentReviving.name);
		}
	}

	// spell

	private void OnEntrySpellTelling()
	{
		float expectedTime = 0.0f;
		float originalTime = 0.0f;
		AnimationClip cfg = m_currentSpell.tell;
		if (cfg != null) {
			expectedTime = cfg.length;
			originalTime = cfg.length;
		}
		PlayAnimation(cfg, true);

		if (onSpellTellingBegin != null) {
			onSpellTellingBegin.Invoke(this, m_currentAttackPassby, expectedTime, originalTime);
		}
	}

	/// <summary>
	/// cast is true only when leaving through SpellCast; a Reset or interruption reports false.
	/// </summary>
	private void OnExitSpellTelling(StateMachine<State, Trigger>.Transition transition)
	{
		bool cast = transition.Trigger == Trigger.SpellCast;
		if (onSpellTellingEnd != null) {
			onSpellTellingEnd.Invoke(this, m_currentAttackPassby, cast);
		}
	}

	/// <summary>
	/// onSpellCast is raised before the recovering-begin event.
	/// </summary>
	private void OnEntrySpellRecovering()
	{
		float expectedTime = 0.0f;
		float originalTime = 0.0f;
		AnimationClip anim = m_currentSpell.recover;
		if (anim != null) {
			expectedTime = anim.length;
			originalTime = anim.length;
		}
		PlayAnimation(anim);

		if (onSpellCast != null) {
			onSpellCast(this, m_currentAttackPassby);
		}
		if (onSpellRecoveringBegin != null) {
			onSpellRecoveringBegin(this, m_currentAttackPassby, expectedTime, originalTime);
		}
	}

	/// <summary>
	/// completed is false when an interruption such as a hit or a block ends the recovery.
	/// </summary>
	private void OnExitSpellRecovering(StateMachine<State, Trigger>.Transition transition)
	{
		bool completed = transition.Trigger == Trigger.Completed;
		if (onSpellRecoveringEnd != null) {
			onSpellRecoveringEnd.Invoke(this, m_currentAttackPassby, completed);
		}
	}

	// freeze

	private void OnEntryFrozen()
	{
		m_animation.Stop();
		if (onFrozenBegin != null) {
			onFrozenBegin.Invoke(this);
		}
	}

	private void OnExitFrozen()
	{
		if (onFrozenEnd != null) {
			onFrozenEnd.Invoke(this);
		}
	}

	// handlers

	public event System.Action<AnimationController, AttackHitEvent> onHit;
	public event System.Action<AnimationController, DefendDirection> onDodgeBegin;
	public event System.Action<AnimationController, DefendDirection> onBlockBegin;
	public event System.Action<AnimationController, DefendDirection> onBlockEnd;
	public event System.Action<AnimationController, string> onVictoryBegin;
	public event System.Action<AnimationController, string> onDefeatedBegin;
	public event System.Action<AnimationController, float> onStunBegin;
	public event System.Action<AnimationController, float> onDodgeStunBegin;
	public event System.Action<AnimationController> onStunEnd;
	public event System.Action<AnimationController, object, float, float> onTellingBegin;
	public event System.Action<AnimationController, object> onTellingEnd;
	public event System.Action<AnimationController, object, float, float> onAttackingBegin;
	public event System.Action<AnimationController, object> onAttackingEnd;
	public event System.Action<AnimationController, object, float, float> onAttackFinishingBegin;
	public event System.Action<AnimationController, object> onAttackFinishingEnd;
	public event System.Action<AnimationController, object, float, float> onAttackRecoveringBegin;
	public event System.Action<AnimationController, object> onAttackRecoveringEnd;
	public event System.Action<AnimationController, string> onRevivingBegin;

	public event System.Action<AnimationController, object, float, float> onSpellTellingBegin;
	public event System.Action<AnimationController, object, bool> onSpellTellingEnd;
	public event System.Action<AnimationController, object> onSpellCast;
	public event System.Action<AnimationController, object, float, float> onSpellRecoveringBegin;
	public event System.Action<AnimationController, object, bool> onSpellRecoveringEnd;

	public event System.Action<AnimationController> onFrozenBegin;
	public event System.Action<AnimationController> onFrozenEnd;

	// stage changing

	public event System.Action<AnimationController, string> onStageChangingBegin;
	public event System.Action<AnimationController> onStageMovingEnd;

	// interim ("trick")

	public event System.Action<AnimationController, string> onInterimBegin;

	// intro

	public event System.Action<AnimationController, ArbitraryCfg> onIntroBegin;
	public event System.Action<AnimationController, ArbitraryCfg> onIntroEnd;

	// logic handler to determine attack hit result

	public class LogicResult
	{
		public Result result;
	};

	/// <summary>
	/// Called by UpdateStateAttacking and UpdateStateSpellTelling when a pre-hit or telling phase
	/// completes, to decide how the action resolves.
	/// </summary>
	public delegate LogicResult LogicHandler(AnimationController controller, AttackCfg attack, object passby);
	public delegate LogicResult SpellLogicHandler(AnimationController controller, SpellCfg spell, object passby);
	public LogicHandler aboutToHitLogicHandler;
	public SpellLogicHandler spellAboutToCastLogicHandler;

	/// <summary>
	/// Registers the four clips of one attack circle; null clips are skipped.
	/// </summary>
	void AddAnimationAttack(AttackCfg.AttackCircle attack)
	{
		AddAnimationClip(attack.telling);
		AddAnimationClip(attack.attack);
		AddAnimationClip(attack.success);
		AddAnimationClip(attack.successRecover);
	}

	void AddAnimationClipHits(HitCfg[] hits)
	{
		if (hits == null || hits.Length == 0) {
			return;
		}
		foreach (HitCfg hit in hits) {
			AddAnimationClip(hit.anim);
			AddAnimationClip(hit.specialAnim);
			AddAnimationClip(hit.specialAnim1);
		}
	}

	/// <summary>
	/// The block hold clip is registered as looping, the others as they are.
	/// </summary>
	void AddAnimationClipBlock(BlockCircleCfg block)
	{
		if (block == null) {
			return;
		}
		AddAnimationClip(block.prepare);
		AddAnimationClip(block.idle, true);
		AddAnimationClip(block.recover);
		AddAnimationClipHits(block.success);
	}

	/// <summary>
	/// The dodge clip loops, so it can outlast its length while the dodge time runs.
	/// </summary>
	void AddAnimationClipDodge(DodgeCircleCfg dodge)
	{
		if (dodge == null) {
			return;
		}
		AddAnimationClip(dodge.prepare);
		AddAnimationClip(dodge.dodge, true);
		AddAnimationClip(dodge.recover);
		AddAnimationClipHits(dodge.failure);
	}

	void AddAnimationClip(AnimationClip clip)
	{
		if (clip == null) {
			return;
		}
		AddAnimationClip(clip, PartType.None);
	}

	/// <summary>
	/// Sets the clip's own wrap mode before registering it.
	/// </summary>
	void AddAnimationClip(AnimationClip clip, bool loop)
	{
		if (clip == null) {
			return;
		}
		clip.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
		AddAnimationClip(clip);
	}

	/// <summary>
	/// Registers a clip under its name. For a configured part it also gets a suffixed copy on layer
	/// 1, restricted to that part's transforms. Hit clips are registered both ways, so the
	/// whole-body and upper-body versions exist side by side.
	/// </summary>
	void AddAnimationClip(AnimationClip clip, PartType part)
	{
		if (clip == null) {
			return;
		}

		string clipName = clip.name;
		Transform[] transforms = null;
		PartCfg pcfg = GetPart(part);
		if (pcfg != null) {
			clipName += pcfg.suffix;
			transforms = pcfg.partTransforms;
		}

		m_animation.AddClip(clip, clipName);
		if (transforms != null) {
			AnimationState state = m_animation[clipName];
			state.layer = 1;
			foreach (Transform transform in transforms) {
				state.AddMixingTransform(transform);
			}
		}
	}

	void AddAnimationClipVictory(VictoryCfg cfg)
	{
		AddAnimationClip(cfg.prepare);
		AddAnimationClip(cfg.idle, true);
	}

	void AddAnimationClipDefeated(DefeatedCfg cfg)
	{
		AddAnimationClip(cfg.prepare);
		AddAnimationClip(cfg.idle, true);
	}

	void AddAnimationClipReviving(RevivingCfg cfg)
	{
		AddAnimationClip(cfg.reviving);
	}

	void AddAnimationClipSpell(SpellCfg cfg)
	{
		AddAnimationClip(cfg.tell);
		AddAnimationClip(cfg.recover);
	}

	/// <summary>
	/// Registers every clip in animationCfg with the Animation component so later plays can find
	/// them by name.
	/// </summary>
	void InitAnimations()
	{
		if (m_animation == null) {
			return;
		}

		if (animationCfg.attacks != null) {
			foreach (AttackCfg attack in animationCfg.attacks) {
				AddAnimationAttack(attack.player);
				AddAnimationAttack(attack.opponent);
				foreach (AttackCfg.AttackCircleEntry ce in attack.options) {
					AddAnimationAttack(ce.animation);
					// Fills in option defaults in the config objects themselves: an end pose of -1
					// inherits the attack's end pose, and a missing successRecover borrows the
					// opponent circle's.
					if (ce.endPose == -1) {
						ce.endPose = attack.endPose;
					}
					if (ce.animation.successRecover == null) {
						ce.animation.successRecover = attack.opponent.successRecover;
					}
				}
				// Modifier clips go to layer 1 with Blend mode so they mix over the attack at the
				// weight set in BeginAttackModifier.
				foreach (AttackCfg.AttackModifier modifier in attack.modifiers) {
					AnimationClip anim = modifier.clip;
					if (anim == null) {
						continue;
					}
					AddAnimationClip(anim);
					AnimationState state = m_animation[anim.name];
					state.layer = 1;
					state.blendMode = AnimationBlendMode.Blend;
					state.wrapMode = WrapMode.Default;
				}
			}
		}

		if (animationCfg.beDefended != null) {
			foreach (BeDefendedCfg beDefended in animationCfg.beDefended) {
				AddAnimationClip(beDefended.anim);
				AddAnimationClip(beDefended.animCsHit);
				AddAnimationClip(beDefended.recover);
				AddAnimationClip(beDefended.recoverCsHit);
			}
		}

		if (animationCfg.hits != null) {
			foreach (HitCfg hit in animationCfg.hits) {
				AddAnimationClip(hit.anim);
				AddAnimationClip(hit.anim, PartType.UpperBody);
				AddAnimationClip(hit.specialAnim);
				AddAnimationClip(hit.specialAnim1);
			}
		}
		// Blended hits are additive on layer 1 and clamp on their last frame, so they hold until
		// FadeoutBlendedHit lowers the weight.
		if (animationCfg.blendedHits != null) {
			foreach (HitCfg hit in animationCfg.blendedHits) {
				AnimationClip anim = hit.anim;
				AddAnimationClip(anim);
				AnimationState state = m_animation[anim.name];
				state.layer = 1;
				state.blendMode = AnimationBlendMode.Additive;
				state.wrapMode = WrapMode.ClampForever;
			}
		}

		if (animationCfg.idles != null) {
			foreach (IdleCfg idle in animationCfg.idles) {
				AddAnimationClip(idle.anim, true);
			}
		}

		if (animationCfg.interims != null) {
			foreach (InterimCfg interim in animationCfg.interims) {
				AddAnimationClip(interim.anim, false);
			}
		}

		if (animationCfg.block != null) {
			AddAnimationClipBlock(animationCfg.block.left);
			AddAnimationClipBlock(animationCfg.block.center);
			AddAnimationClipBlock(animationCfg.block.right);
		}

		if (animationCfg.dodge != null) {
			AddAnimationClipDodge(animationCfg.dodge.left);
			AddAnimationClipDodge(animationCfg.dodge.center);
			AddAnimationClipDodge(animationCfg.dodge.right);
		}

		if (animationCfg.stun != null) {
			AddAnimationClip(animationCfg.stun.prepare);
			AddAnimationClip(animationCfg.stun.idle, true);
			AddAnimationClip(animationCfg.stun.recover);
			AddAnimationClipHits(animationCfg.stun.hits);
		}

		// stage changing
		if (animationCfg.stageTransactions != null) {
			foreach (StageTransactionCfg cfg in animationCfg.stageTransactions) {
				AddAnimationClipStageTransaction(cfg);
			}
		}

		if (animationCfg.victories != null) {
			foreach (VictoryCfg cfg in animationCfg.victories) {
				AddAnimationClipVictory(cfg);
			}
		}

		if (animationCfg.defeateds != null) {
			foreach (DefeatedCfg cfg in animationCfg.defeateds) {
				AddAnimationClipDefeated(cfg);
			}
		}

		if (animationCfg.revivings != null) {
			foreach (RevivingCfg cfg in animationCfg.revivings) {
				AddAnimationClipReviving(cfg);
			}
		}

		if (animationCfg.spells != null) {
			foreach (SpellCfg cfg in animationCfg.spells) {
				AddAnimationClipSpell(cfg);
			}
		}

		if (animationCfg.arbitrary != null) {
			foreach (ArbitraryCfg cfg in animationCfg.arbitrary) {
				AddAnimationClip(cfg.anim);
			}
		}
	}

	/// <summary>
	/// Queues the attack at the rotating index; with three attacks the index runs 0, 1, 2, 0.
	/// </summary>
	private void DoPlayAttack()
	{
		AppendAttack(animationCfg.attacks[m_currentAnimationIndex].name);
		if (rotateAnimations) {
			m_currentAnimationIndex = (m_currentAnimationIndex + 1) % animationCfg.attacks.Length;
		}
	}

	/// <summary>
	/// Peeks without dequeuing: returns Attack if the front segment names an attack whose circle
	/// fits the current pose and option, else the default.
	/// </summary>
	private Trigger GetNextSequenceTrigger(Trigger defaultTrigger)
	{
		// test if queue will occur attack
		if (m_animationQueue.Count > 0) {
			AttackSequenceSegment seg = m_animationQueue.Peek();
			if (seg != null) {
				AttackCfg cfg = GetAttackCfg(seg.name);
				if (cfg != null) {
					int unusedEndPose;
					AttackCfg.AttackCircle circle = cfg.FindMatchingAttackCircle(m_currentPose, out unusedEndPose, seg.option);
					if (circle != null) {
						return Trigger.Attack;
					}
				}
			}
		}

		return defaultTrigger;
	}

	/// <summary>
	/// Dequeues the next attack and makes it current. One leading non-Attack segment is skipped by
	/// a second dequeue. Any failure returns false, and callers then fire Error.
	/// </summary>
	private bool UpdateCurrentAttack()
	{
		if (m_animationQueue.Count == 0) {
			return false;
		}

		AttackSequenceSegment seg = m_animationQueue.Dequeue();
		if (seg.type != AttackSequenceSegment.Type.Attack) {
			seg = m_animationQueue.Dequeue();
		}
		if (seg.type != AttackSequenceSegment.Type.Attack) {
			return false;
		}

		AttackCfg cfg = GetAttackCfg(seg.name);
		if (cfg == null) {
			return false;
		}

		int endPose = cfg.endPose;
		// The player always uses the player circle and keeps the attack's end pose. The opponent
		// searches by current pose and option, then from the default pose, then from the default
		// pose without the option, logging a warning if that last try fails.
		AttackCfg.AttackCircle circle = isPlayer ? cfg.player : cfg.FindMatchingAttackCircle(m_currentPose, out endPose, seg.option);
		if (circle == null) {
			circle = cfg.FindMatchingAttackCircle(DEFAULT_POSE, out endPose, seg.option);
			if (circle == null) {
				// Using attack circle outside option
				if (!string.IsNullOrEmpty(seg.option)) {
					circle = cfg.FindMatchingAttackCircle(DEFAULT_POSE, out endPose, null);
					if (circle == null) {
						CLog.LogWarning(
							"Attack circle not found for [isPlayer=" + isPlayer + "] pose " + m_currentPose + " on \"" + seg.name +
							"\" without option");
						return false;
					}
				}
				else {
					return false;
				}
			}
		}

		m_currentAttack = cfg;
		m_currentAttackTimes = seg.times;
		m_currentAttackCircle = circle;
		m_currentAttackPassby = seg.passby;
		m_currentAttackEndPose = endPose;

		m_attackModifier = null;
		{
			// Player-only overlay: with exactly two modifiers, a negative value picks the first
			// and a positive one the second. Its absolute value is the weight, e.g. -0.4 picks
			// modifiers[0] at 0.4.
			if (isPlayer && seg.modifier != 0.0f) {
				if (cfg.modifiers != null && cfg.modifiers.Length == 2) {
					AttackCfg.AttackModifier modifier = cfg.modifiers[seg.modifier >0.0f ? 1 : 0];
					if (modifier.clip != null) {
						m_attackModifier = modifier;
						m_attackModifierWeight = Mathf.Abs(seg.modifier);
					}
				}
				// With no usable modifier, the AttackMove passby's directionModifier is set to
				// zero.
				if (m_attackModifier == null) {
					if (m_currentAttackPassby != null && m_currentAttackPassby.GetType() == typeof(AttackMove)) {
						(m_currentAttackPassby as AttackMove).directionModifier = 0;
					}
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Only a recovery after AttackFinishing has a clip; every other source returns null.
	/// </summary>
	private AnimationClip GetRecoverAnimation(State sourceState)
	{
		if (m_currentAttackCircle == null) {
			return null;
		}
		AnimationClip anim = null;
		switch (sourceState) {
		case State.AttackFinishing:
			anim = m_currentAttackCircle.successRecover;
			break;
		default:
			break;
		}
		return anim;
	}

	/// <summary>
	/// Returns true if a queued attack exists and is still valid. A player queue older than
	/// ATTACK_CMD_EXPIRE_TIME is cleared: appended at 5.00 and checked at 5.12 gives 0.12 &gt; 0.1.
	/// With firePlay, the opponent first needs a circle matching the current pose, otherwise the
	/// queue stays and false is returned.
	/// </summary>
	private bool CheckForAnimationQueue(bool firePlay)
	{
		if (m_animationQueue.Count == 0) {
			return false;
		}

		// Can not execute the "queued" move too late.
		if (isPlayer && m_animationQueueAppendTime > 0.0f && Time.time - m_animationQueueAppendTime > ATTACK_CMD_EXPIRE_TIME) {
			ClearAttackQueue();
			return false;
		}

		AttackSequenceSegment anim = m_animationQueue.Peek();
		if (firePlay) {
			AttackCfg cfg = GetAttackCfg(anim.name);
			if (cfg != null && !isPlayer) {
				// check there's matching pose in other player's attack sequences
				int unusedEndPose;
				AttackCfg.AttackCircle circle = cfg.FindMatchingAttackCircle(m_currentPose, out unusedEndPose, anim.option);
				if (circle == null) {
					return false;
				}
			}
			m_sm.Fire(Trigger.Attack);
			return true;
		}
		else {
			return true;
		}
	}

	/// <summary>
	/// Only the opponent chains attacks from finishing, so the player always gets false.
	/// </summary>
	private bool HasMatchingFollowingAttack()
	{
		if (m_animationQueue.Count == 0) {
			return false;
		}

		if (isPlayer) {
			return false;
		}
		AttackSequenceSegment anim = m_animationQueue.Peek();
		AttackCfg cfg = GetAttackCfg(anim.name);
		if (cfg == null) {
			return false;
		}
		int unusedEndPose;
		AttackCfg.AttackCircle circle = cfg.FindMatchingAttackCircle(m_currentPose, out unusedEndPose, anim.option);
		return (circle != null);
	}

	/// <summary>
	/// Performs the pending intention and clears it only on success, so a request keeps retrying
	/// every update of a polling state until a transition is allowed.
	/// </summary>
	private bool CheckForIntention()
	{
		switch (m_intention) {
		case IntentionType.None:
			break;
		case IntentionType.StartBlock:
			if (StartBlockInternal()) {
				m_intention = IntentionType.None;
				return true;
			}
			break;
		case IntentionType.StopBlock:
			if (StopBlockInternal()) {
				m_intention = IntentionType.None;
				return true;
			}
			break;
		case IntentionType.Victory:
			if (PlayVictoryInternal()) {
				m_intention = IntentionType.None;
				return true;
			}
			break;
		default:
			break;
		}
		return false;
	}

	/// <summary>
	/// Stamps the append time that the player's expiry check measures from.
	/// </summary>
	private void AppendAttack(string name, AbilityTimes times = null, object passby = null, string option = null, float modifier = 0.0f)
	{
		AttackSequenceSegment seg = new AttackSequenceSegment();
		seg.type = AttackSequenceSegment.Type.Attack;
		seg.name = name;
		seg.times = times;
		seg.passby = passby;
		seg.option = option;
		seg.modifier = modifier;

		m_animationQueue.Enqueue(seg);
		m_animationQueueAppendTime = Time.time;
	}

	/// <summary>
	/// Replaces the queue with a prepared sequence; the append time stays zero, so these segments
	/// never expire.
	/// </summary>
	public void SetAttackQueue(IEnumerable<AttackSequenceSegment> attackSequence)
	{
		ClearAttackQueue();
		foreach (AttackSequenceSegment segment in attackSequence) {
			m_animationQueue.Enqueue(segment);
		}
	}

	public void ClearAttackQueue()
	{
		if (m_animationQueue == null) {
			return;
		}

		m_animationQueue.Clear();
		m_animationQueueAppendTime = 0.0f;
	}

	/// <summary>
	/// Queues one attack only when the queue is empty; it starts later when a polling state
	/// consumes the queue.
	/// </summary>
	public bool PlayAttack(string name, AbilityTimes times, object passby)
	{
		if (m_animationQueue.Count > 0) {
			return false;
		}

		AppendAttack(name, times, passby);
		return true;
	}

	/// <summary>
	/// Sets the pose at once, so the opponent's circle lookup matches from beginPose.
	/// </summary>
	public bool PlayAttack(string name, AbilityTimes times, object passby, string option, int beginPose)
	{
		if (m_animationQueue.Count > 0) {
			return false;
		}

		m_currentPose = beginPose;
		AppendAttack(name, times, passby, option);
		return true;
	}

	/// <summary>
	/// Replaces the queue and tries to start the attack this frame. If CheckForAnimationQueue
	/// declines, for instance through a pose mismatch, the queue is emptied again so nothing starts
	/// later.
	/// </summary>
	public bool PlayAttackImmediately(string name, AbilityTimes times, object passby, float modifier = 0.0f)
	{
		if (!m_sm.CanFire(Trigger.Attack)) {
			return false;
		}

		m_animationQueue.Clear();
		AppendAttack(name, times, passby, null, modifier);

		if (CheckForAnimationQueue(true)) {
			return true;
		}

		m_animationQueue.Clear();
		return false;
	}

	/// <summary>
	/// Fires the given trigger if allowed; the hit config is only checked for null, and the entry
	/// handler chooses clips from m_lastHit.
	/// </summary>
	public bool PlayHit(HitCfg hit, Trigger trigger)
	{
		if (!m_sm.CanFire(trigger)) {
			return false;
		}
		if (hit == null) {
			return false;
		}
		m_sm.Fire(trigger);
		return true;
	}

	// spell

	public bool RandomSpell(object passby)
	{
		if (animationCfg.spells == null || animationCfg.spells.Length == 0) {
			CLog.Log("No spell");
			return false;
		}
		SpellCfg cfg = animationCfg.spells[Random.Range(0, animationCfg.spells.Length)];
		return PlaySpell(cfg.Name, passby);
	}

	public bool PlaySpell(string name)
	{
		return PlaySpell(name, null);
	}

	/// <summary>
	/// Stores the spell and passby before firing, because the telling entry and its events read
	/// them.
	/// </summary>
	public bool PlaySpell(string name, object passby)
	{
		if (!m_sm.CanFire(Trigger.SpellTell)) {
			return false;
		}
		SpellCfg cfg = GetSpell(name);
		if (cfg == null) {
			return false;
		}
		m_currentSpell = cfg;
		m_currentAttackPassby = passby;
		m_sm.Fire(Trigger.SpellTell);
		return true;
	}

	// block

	public bool StartBlock(DefendDirection direction, BlockTime time)
	{
		BlockCircleCfg cfg = GetBlockCfg(direction);
		if (cfg == null || cfg.idle == null) {
			return false;
		}

		m_blockParameter.direction = direction;
		m_blockParameter.time = time;
		m_intention = IntentionType.StartBlock;

		if (onBlockBegin != null)	{
			onBlockBegin.Invoke(this, BlockingDirection);
		}
		return true;
	}

	/// <summary>
	/// Starts the block at once; onBlockBegin fires only on success.
	/// </summary>
	public bool StartBlockImmediately(DefendDirection direction, BlockTime time)
	{
		m_blockParameter.direction = direction;
		m_blockParameter.time = time;
		if (!StartBlockInternal()) {
			return false;
		}

		if (onBlockBegin != null) {
			onBlockBegin.Invoke(this, BlockingDirection);
		}
		return true;
	}

	/// <summary>
	/// Records the stop as an intention, replacing any pending start, and raises onBlockEnd
	/// immediately.
	/// </summary>
	public void StopBlock()
	{
		m_intention = IntentionType.StopBlock;

		if (onBlockEnd != null)	{
			onBlockEnd.Invoke(this, BlockingDirection);
		}
	}

	public bool CanBlock
	{
		get
		{
			return m_sm.CanFire(Trigger.BlockStart);
		}
	}

	/// <summary>
	/// Performs the block start when the state allows it, storing the side's config for the block
	/// entry handlers.
	/// </summary>
	private bool StartBlockInternal()
	{
		if (!CanBlock) {
			return false;
		}
		BlockCircleCfg cfg = GetBlockCfg(m_blockParameter.direction);
		if (cfg == null || cfg.idle == null) {
			return false;
		}

		m_currentBlock = cfg;
		m_sm.Fire(Trigger.BlockStart);
		return true;
	}

	private bool StopBlockInternal()
	{
		if (!m_sm.CanFire(Trigger.BlockStop)) {
			return false;
		}
		m_sm.Fire(Trigger.BlockStop);
		return true;
	}

	/// <summary>
	/// Queues the first attack with this direction as the deflect. It returns true even when
	/// PlayAttack refused because the queue was not empty.
	/// </summary>
	public bool PlayDeflect(AttackDirection direction)
	{
		if (!Deflectable) {
			return false;
		}
		AttackCfg cfg = GetDeflectCfg(direction);
		if (cfg == null) {
			return false;
		}
		PlayAttack(cfg.name, null, null);
		return true;
	}

	public bool CanAttack
	{
		get
		{
			return m_sm.CanFire(Trigger.Attack);
		}
	}

	public bool CanSpell
	{
		get
		{
			return m_sm.CanFire(Trigger.SpellTell);
		}
	}

	// dodge

	public bool CanDodge
	{
		get
		{
			return m_sm.CanFire(Trigger.Dodge);
		}
	}

	/// <summary>
	/// Dodges at once: the parameters and config are stored before firing, because
	/// OnEntryDodgePreparing reads them.
	/// </summary>
	public bool Dodge(DefendDirection direction, DodgeTime time)
	{
		if (time == null) {
			return false;
		}
		if (!CanDodge) {
			return false;
		}
		DodgeCircleCfg cfg = GetDodgeCfg(direction);
		if (cfg == null || cfg.dodge == null) {
			return false;
		}

		m_dodgeParameter.direction = direction;
		m_dodgeParameter.time = time;
		m_currentDodge = cfg;
		m_sm.Fire(Trigger.Dodge);
		return true;
	}

	// victory

	public bool RandomVictory()
	{
		if (animationCfg.victories == null || animationCfg.victories.Length == 0) {
			return false;
		}
		VictoryCfg cfg = animationCfg.victories[Random.Range(0, animationCfg.victories.Length)];
		if (cfg == null) {
			return false;
		}
		return PlayVictory(cfg.Name);
	}

	/// <summary>
	/// Stores the victory and an intention; the transition happens when a polling state runs
	/// CheckForIntention.
	/// </summary>
	public bool PlayVictory(string name)
	{
		VictoryCfg cfg = GetVictoryCfg(name);
		if (cfg == null) {
			return false;
		}

		m_currentVictory = cfg;
		m_intention = IntentionType.Victory;

		return true;
	}

	private bool PlayVictoryInternal()
	{
		if (!m_sm.CanFire(Trigger.Victory)) {
			return false;
		}

		m_sm.Fire(Trigger.Victory);
		return true;
	}

	// defeated

	public bool RandomDefeated()
	{
		if (animationCfg.defeateds == null || animationCfg.defeateds.Length == 0) {
			return false;
		}
		DefeatedCfg cfg = animationCfg.defeateds[Random.Range(0, animationCfg.defeateds.Length)];
		if (cfg == null) {
			return false;
		}
		FightMgr.preFightStage = 0;
		preStunSpecialHit = false;
		return PlayDefeated(cfg.Name);
	}

	/// <summary>
	/// Checks permission first and stores the config before firing, since the entry handler reads
	/// it.
	/// </summary>
	public bool PlayDefeated(string name)
	{
		if (!m_sm.CanFire(Trigger.Defeated)) {
			return false;
		}
		DefeatedCfg cfg = GetDefeatedCfg(name);
		if (cfg == null) {
			return false;
		}

		m_currentDefeated = cfg;
		m_sm.Fire(Trigger.Defeated);
		return true;
	}

	// reviving

	private bool PlayReviving(RevivingCfg cfg)
	{
		if (!m_sm.CanFire(Trigger.Reviving)) {
			return false;
		}
		if (cfg == null) {
			return false;
		}

		m_currentReviving = cfg;
		m_sm.Fire(Trigger.Reviving);
		return true;
	}

	public bool RandomReviving()
	{
		if (animationCfg.revivings == null || animationCfg.revivings.Length == 0) {
			return false;
		}
		RevivingCfg cfg = animationCfg.revivings[Random.Range(0, animationCfg.revivings.Length)];
		if (cfg == null) {
			return false;
		}

		return PlayReviving(cfg);
	}

	// freeze

	public bool Freeze()
	{
		if (!m_sm.CanFire(Trigger.Freeze)) {
			return false;
		}

		m_sm.Fire(Trigger.Freeze);
		return true;
	}

	public bool Unfreeze()
	{
		if (!m_sm.CanFire(Trigger.Unfreeze)) {
			return false;
		}

		m_sm.Fire(Trigger.Unfreeze);
		return true;
	}

	// interim ("trick") animation

	public bool Interim(List<string> names)
	{
		List<InterimCfg> validCfgs = new List<InterimCfg>();

		if (!m_sm.CanFire(Trigger.Trick)) {
			return false;
		}
		foreach (string name in names) {
			validCfgs.Add(GetInterimCfg(name));
		}
		if (validCfgs.Count == 0) {
			return false;
		}

		InterimCfg cfg = validCfgs[Random.Range(0, validCfgs.Count)];
		if (cfg == null) {
			return false;
		}

		m_currentInterim = cfg;
		m_sm.Fire(Trigger.Trick);
		return true;
	}

	// intro

	public ArbitraryCfg RandomIntro(string avoidIntro = null)
	{
		List<ArbitraryCfg> candidates = animationCfg.GetArbitrary("intro");
		if (candidates.Count == 0) {
			return null;
		}
		ArbitraryCfg selected = null;
		if (candidates.Count == 1) {
			selected = candidates[0];
		}
		else {
			const int TRY_TIMES = 10;
			for (int i = 0; i < TRY_TIMES; ++i) {
				int idx = Random.Range(0, candidates.Count);
				selected = candidates[idx];
				if (avoidIntro != null && selected.anim.name == avoidIntro) {
					continue;
				}
				break;
			}
		}

		if (!PlayIntro(selected)) {
			return null;
		}
		return selected;
	}

	public bool PlayIntro(ArbitraryCfg intro)
	{
		if (!m_sm.CanFire(Trigger.Intro)) {
			return false;
		}
		m_currentIntro = intro;
		m_sm.Fire(Trigger.Intro);
		return true;
	}

	// hit handling

	private void OnBeHit(AttackHitEvent e)
	{
		m_lastHit = e;
		Trigger trigger = Trigger.None;
		switch (e.result) {
		case Result.BlockFailure:
		case Result.BlockNotPossible:
			trigger = Trigger.BlockBeBreak;
			break;
		case Result.Dodged:
		case Result.PerfectDodged:
			trigger = Trigger.Dodged;
			break;
		case Result.ExhaustedDodged:
		case Result.SpecialDodged:
			trigger = Trigger.BeHit;
			break;
		case Result.DeflectNotPossible:
		case Result.Scratch:
			break;
		case Result.NotReachable:
			break;
		case Result.Blocked:
		case Result.PerfectBlocked:
		case Result.ExhaustedBlocked:
			trigger = Trigger.BlockBeHit;
			break;
		case Result.PrePerfectDeflect:
		case Result.PerfectDeflect:
		case Result.PostPerfectDeflect:
			trigger = Trigger.AttackDeflected;
			break;
		case Result.Bonus:
			BlendedHit(e.attackDirection);
			break;
		case Result.Interrupt:
			trigger = Trigger.BeHit;
			break;
		default:
			// Results without a case, such as Success or None, arrive here. A special move against
			// the opponent in a state that ignores BeHit becomes a deflect; otherwise it is a
			// normal hit.
			if (e.passby != null && (e.passby as AttackMove).isSpecial && OpponentCanNotBeHit) {
				trigger = Trigger.AttackDeflected;
			}
			else {
				trigger = Trigger.BeHit;
			}
			break;
		}

		if (trigger != Trigger.None && m_sm.CanFire(trigger)) {
			m_sm.Fire(trigger);
		}

		if (onHit != null) {
			onHit(this, e);
		}
	}

	/// <summary>
	/// Mirrors east and west for the defender's view: E becomes W, SE becomes SW. N, S and Straight
	/// are unchanged, and unknown values give Straight.
	/// </summary>
	public static AttackDirection AttackDirectionToBeHitDirection(AttackDirection attack)
	{
		switch (attack) {
		case AttackDirection.E:
			return AttackDirection.W;
		case AttackDirection.SE:
			return AttackDirection.SW;
		case AttackDirection.S:
			return AttackDirection.S;
		case AttackDirection.SW:
			return AttackDirection.SE;
		case AttackDirection.W:
			return AttackDirection.E;
		case AttackDirection.NW:
			return AttackDirection.NE;
		case AttackDirection.N:
			return AttackDirection.N;
		case AttackDirection.NE:
			return AttackDirection.NW;
		case AttackDirection.Straight:
			return AttackDirection.Straight;
		default:
			return AttackDirection.Straight;
		}
	}

	/// <summary>
	/// Flips north and south while keeping east and west: SE becomes NE, N becomes S; Straight and
	/// unknown values give Straight.
	/// </summary>
	public static AttackDirection AttackDirectionToDeflectDirection(AttackDirection attack)
	{
		switch (attack) {
		case AttackDirection.E:
			return AttackDirection.E;
		case AttackDirection.SE:
			return AttackDirection.NE;
		case AttackDirection.S:
			return AttackDirection.N;
		case AttackDirection.SW:
			return AttackDirection.NW;
		case AttackDirection.W:
			return AttackDirection.W;
		case AttackDirection.NW:
			return AttackDirection.SW;
		case AttackDirection.N:
			return AttackDirection.S;
		case AttackDirection.NE:
			return AttackDirection.SE;
		case AttackDirection.Straight:
			return AttackDirection.Straight;
		default:
			return AttackDirection.Straight;
		}
	}

	public override string ToString()
	{
		return isPlayer ? "[Player]" : "[Opponent]";
	}

	// stun

	public void ForceStun(float stunTime)
	{
		if (!m_sm.CanFire(Trigger.Stun)) {
			return;
		}
		m_stunTime = stunTime;
		m_sm.Fire(Trigger.Stun);
	}

	/// <summary>
	/// Clears any pending stun length even if the cancel trigger is refused; cancelling is allowed
	/// from Stunning and StunBeingHit.
	/// </summary>
	public bool CancelStun()
	{
		m_stunTime = 0.0f;
		if (!m_sm.CanFire(Trigger.StunCancelled)) {
			return false;
		}
		m_sm.Fire(Trigger.StunCancelled);
		return true;
	}

	private bool ShouldStun
	{
		get {
			return m_stunTime > 0.0f;
		}
	}

	/// <summary>
	/// The same four states in which the opponent's BeHit is ignored; OnBeHit and ForceBeHit use
	/// them to choose AttackDeflected.
	/// </summary>
	private bool OpponentCanNotBeHit
	{
		get {
			State state = m_sm.State;
			return state == State.Idle || state == State.Tricking || state == State.Telling || state == State.Attacking;
		}
	}

	/// <summary>
	/// Builds a synthetic hit marked as forced and coming from the other side. It fires
	/// AttackDeflected in the four no-hit states and BeHit elsewhere, each only if permitted.
	/// </summary>
	public void ForceBeHit(AttackDirection attackDirection)
	{
		m_lastHit = new AttackHitEvent();
		m_lastHit.attackDirection = attackDirection;
		m_lastHit.isPlayer = !isPlayer;
		m_lastHit.result = Result.None;
		m_lastHit.passby = null;
		m_lastHit.forcedBeHit = true;

		Trigger trigger = OpponentCanNotBeHit ? Trigger.AttackDeflected : Trigger.BeHit;
		if (m_sm.CanFire(trigger)) {
			m_sm.Fire(trigger);
		}
	}

	// blended hit

	public bool BlendedHit(AttackDirection attackDirection)
	{
		AttackDirection direction = ControllerMgr.GetMirrorDirection(attackDirection);
		HitCfg cfg = GetHitCfg(animationCfg.blendedHits, direction);
		if (cfg == null) {
			return false;
		}
		if (cfg.anim == null) {
			return false;
		}

		m_animation.Play(cfg.anim.name);
		m_blendedHitAnimState = m_animation[cfg.anim.name];
		m_blendedHitAnimState.weight = 1.0f;
		m_blendedHitAnimState.time = 0.0f;
		DelayCurrentAnimation(cfg.anim.length);
		return true;
	}

	/// <summary>
	/// Cancels the pending resume and stops the overlay; state entries call it before playing a new
	/// base clip.
	/// </summary>
	private void CancelBlendedHit()
	{
		if (IsInvoking("ResumeDelayedCurrentAnimation")) {
			CancelInvoke("ResumeDelayedCurrentAnimation");
		}
		if (m_blendedHitAnimState != null) {
			m_animation.Stop(m_blendedHitAnimState.clip.name);
			m_blendedHitAnimState = null;
		}
	}

	/// <summary>
	/// Pushes the phase deadline back by the delay and freezes the current clip at speed 0. A 0.4 s
	/// overlay with a deadline of 10.0 moves it to 10.4. The resume is scheduled by Invoke even
	/// without a current clip.
	/// </summary>
	private bool DelayCurrentAnimation(float delayTime)
	{
		if (m_currentAnimation != null) {
			m_nextStepTime += delayTime;
			m_currentAnimationOriginalSpeed = m_currentAnimation.speed;
			m_currentAnimation.speed = 0.0f;
		}
		Invoke("ResumeDelayedCurrentAnimation", delayTime);
		return true;
	}

	/// <summary>
	/// Restores the saved speed, then starts fading the overlay out.
	/// </summary>
	private void ResumeDelayedCurrentAnimation()
	{
		if (m_currentAnimation != null) {
			m_currentAnimation.speed = m_currentAnimationOriginalSpeed;
		}
		FadeoutBlendedHit();
	}

	/// <summary>
	/// Tweens the overlay weight from 1 to 0 over the clip's length through iTween callbacks on
	/// this GameObject.
	/// </summary>
	private void FadeoutBlendedHit()
	{
		if (m_blendedHitAnimState != null) {
			iTween.ValueTo(gameObject, iTween.Hash(
				"from", 1,
				"to", 0,
				"time", m_blendedHitAnimState.length,
				"easetype", iTween.EaseType.linear,
				"onupdate", "OnBlendedHitFadeoutUpdate",
				"oncomplete", "OnBlendedHitFadeoutComplete"));
		}
	}

	private void OnBlendedHitFadeoutUpdate(float weight)
	{
		if (m_blendedHitAnimState != null) {
			m_blendedHitAnimState.weight = weight;
		}
	}

	private void OnBlendedHitFadeoutComplete()
	{
		if (m_blendedHitAnimState != null) {
			m_animation.Stop(m_blendedHitAnimState.clip.name);
			m_blendedHitAnimState = null;
		}
	}

	// attack modifier

	private void BeginAttackModifier(float speed)
	{
		if (m_attackModifier == null) {
			return;
		}

		m_animation.Play(m_attackModifier.clip.name);
		m_attackModifierAnimState = m_animation[m_attackModifier.clip.name];
		m_attackModifierAnimState.weight = m_attackModifierWeight;
		m_attackModifierAnimState.time = 0.0f;
		m_attackModifierAnimState.speed = speed;
	}

	/// <summary>
	/// Stops the overlay and forgets it, so later phases' sync calls do nothing.
	/// </summary>
	private void CancelAttackModifier()
	{
		if (m_attackModifier == null || m_attackModifierAnimState == null) {
			return;
		}

		m_animation.Stop(m_attackModifier.clip.name);
		m_attackModifier = null;
		m_attackModifierAnimState = null;
	}

	/// <summary>
	/// Keeps the overlay's speed equal to the current attack phase's clip speed.
	/// </summary>
	private void SyncAttackModifier(float speed)
	{
		if (m_attackModifier == null || m_attackModifierAnimState == null) {
			return;
		}

		m_attackModifierAnimState.speed = speed;
	}

	// speed

	private float ModifySpeed(AnimationClip clip, float expectedTime)
	{
		if (clip == null) {
			return 0.0f;
		}
		if (expectedTime <= 0.0f) {
			expectedTime = 0.001f;
		}

		float speed = clip.length / expectedTime;
		float currentSpeed = m_animation[clip.name].speed;
		if (speed == currentSpeed) {
			return speed;
		}
		m_animation[clip.name].speed = speed;
		return speed;
	}

	/// <summary>
	/// Restores speed 1 on the clip's shared state.
	/// </summary>
	private void ResetSpeed(AnimationClip clip)
	{
		if (clip == null) {
			return;
		}

		float speed = 1.0f;
		float currentSpeed = m_animation[clip.name].speed;
		if (speed == currentSpeed) {
			return;
		}
		m_animation[clip.name].speed = speed;
	}

	// pause / resume

	public void PauseCurrentAnimation()
	{
		if (m_currentAnimation == null || m_nextStepTime == float.MaxValue) {
			return;
		}

		if (m_previousAnimation != null && m_previousAnimation.enabled) {
			m_previousAnimationSnapshot.CopyFrom(m_previousAnimation);
			m_previousAnimation.enabled = false;
		}
		m_currentAnimationSnapshot.CopyFrom(m_currentAnimation);
		m_currentAnimation.enabled = false;

		m_recordedNextStepDuration = m_nextStepTime - Time.time;
		m_nextStepTime = float.MaxValue;
	}

	/// <summary>
	/// Runs only while paused. It replays the saved previous clip at its snapshot and re-queues the
	/// current clip with CrossFadeQueued's default arguments before applying its snapshot. A
	/// remaining time of 0.25 s at pause sets the deadline 0.25 s after resume.
	/// </summary>
	public void ResumeCurrentAnimation()
	{
		if (m_currentAnimation == null || m_nextStepTime != float.MaxValue) {
			return;
		}

		if (m_previousAnimationSnapshot.valid) {
			string clipName = m_previousAnimationSnapshot.clipName;
			animation.Play(clipName);
			m_previousAnimation = animation[clipName];
			m_previousAnimationSnapshot.ApplyTo(m_previousAnimation);
		}
		if (m_currentAnimationSnapshot.valid) {
			m_currentAnimation = animation.CrossFadeQueued(m_currentAnimation.clip.name);
			m_currentAnimationSnapshot.ApplyTo(m_currentAnimation);
		}

		m_nextStepTime = Time.time + m_recordedNextStepDuration;
		m_recordedNextStepDuration = 0.0f;
		m_previousAnimationSnapshot.Reset();
		m_currentAnimationSnapshot.Reset();
	}

	// stage

	private void AddAnimationClipStageTransaction(StageTransactionCfg cfg)
	{
		AddAnimationClip(cfg.stage, false);
		AddAnimationClip(cfg.fix, false);
		AddAnimationClip(cfg.fix_g, false);
		AddAnimationClip(cfg.turn, false);
		AddAnimationClip(cfg.move, false);
	}

	public bool ChangeStage()
	{
		if (!m_sm.CanFire(Trigger.ChangeStage)) {
			return false;
		}

		m_sm.Fire(Trigger.ChangeStage);
		return true;
	}

	/// <summary>
	/// The clip comes from the fight stage's StageContext and fades in without a fade-out;
	/// listeners get its name.
	/// </summary>
	private void OnEntryStageChanging()
	{
		CancelBlendedHit();
		StageContext context = FightStage.Instance.StageContext;
		string animName = context.GetAnimName();
		AnimationClip anim = context.GetAnimStage();
		PlayAnimation(anim, true, false);
		if (onStageChangingBegin != null) {
			onStageChangingBegin(this, animName);
		}
	}

	private void OnExitStageChanging()
	{
	}

	private void UpdateStateStageChanging()
	{
		CheckForCompleted();
	}

	private void OnEntryStageFixing()
	{
		StageContext context = FightStage.Instance.StageContext;
		AnimationClip anim = context.GetAnimFix();
		PlayAnimation(anim, false, false);
	}

	/// <summary>
	/// Every exit from fixing, including Reset, applies the opponent's final placement.
	/// </summary>
	private void OnExitStageFixing()
	{
		StageContext context = FightStage.Instance.StageContext;
		context.Opponent_FinalSet();
	}

	private void UpdateStateStageFixing()
	{
		CheckForCompleted();
	}

	// stage transaction

	public void LookAtOpponent()
	{
		StageContext context = FightStage.Instance.StageContext;
		float turnTime = context.GetPlayerBeginTurnTime();
		Invoke("StageTurn", turnTime);

		float moveTime = context.GetPlayerBeginMoveTime();
		Invoke("MoveTowardsOpponent", moveTime);
	}

	private void StageTurn()
	{
		if (!m_sm.CanFire(Trigger.StageTurn)) {
			return;
		}

		m_sm.Fire(Trigger.StageTurn);
	}

	/// <summary>
	/// Stretches the turn clip to the turn duration and starts the rotation tween; completion comes
	/// from OnStageTurnCompleted rather than the clip deadline.
	/// </summary>
	private void OnEntryStageTurning()
	{
		CancelBlendedHit();
		StageContext context = FightStage.Instance.StageContext;
		AnimationClip anim = context.GetAnimTurn();
		float expectedTime = context.GetPlayerTurnDuration();
		ModifySpeed(anim, expectedTime);
		PlayAnimation(anim, true, true);

		StartTurn();
	}

	/// <summary>
	/// Stops this object's tweens and applies the full rotation, so the final angle is exact
	/// whether the turn finished or was cut short by StageMove.
	/// </summary>
	private void OnExitStageTurning()
	{
		iTween.Stop(gameObject);
		StageContext context = FightStage.Instance.StageContext;
		float degrees = context.GetAnimformRotatedDegrees();
		context.Player_Rotate(degrees);
	}

	private void UpdateStateStageTurning()
	{
	}

	/// <summary>
	/// Tweens linearly from 0 to the target degrees over the turn duration, rotating the player on
	/// each update.
	/// </summary>
	private void StartTurn()
	{
		StageContext context = FightStage.Instance.StageContext;
		float degrees = context.GetAnimformRotatedDegrees();
		float duration = context.GetPlayerTurnDuration();
		iTween.ValueTo(gameObject, iTween.Hash(
			"from", 0,
			"to", degrees,
			"time", duration,
			"easetype", iTween.EaseType.linear,
			"onupdate", "OnStageTurnUpdate",
			"oncomplete", "OnStageTurnCompleted"));
	}

	private void OnStageTurnUpdate(float degrees)
	{
		StageContext context = FightStage.Instance.StageContext;
		context.Player_Rotate(degrees);
	}

	/// <summary>
	/// Fires Completed, which leaves StageTurning for Idle.
	/// </summary>
	private void OnStageTurnCompleted()
	{
		m_sm.Fire(Trigger.Completed);
	}

	private void MoveTowardsOpponent()
	{
		if (m_sm.CanFire(Trigger.StageMove)) {
			m_sm.Fire(Trigger.StageMove);
		}
	}

	/// <summary>
	/// A duration of -1 means no move: Completed fires at once from inside the entry. Otherwise the
	/// move clip is stretched to the duration and the position tween starts.
	/// </summary>
	private void OnEntryStageMoving()
	{
		StageContext context = FightStage.Instance.StageContext;
		AnimationClip anim = context.GetAnimMove();
		float duration = context.GetPlayerMoveDuration();
		if (duration == -1.0f) {
			OnStageMoveCompleted();
		}
		else {
			ModifySpeed(anim, duration);
			PlayAnimation(anim, true, true);

			StartMove();
		}
	}

	/// <summary>
	/// Applies the player's final placement on every exit and notifies onStageMovingEnd listeners.
	/// </summary>
	private void OnExitStageMoving()
	{
		StageContext context = FightStage.Instance.StageContext;
		context.Player_FinalSet();

		if (onStageMovingEnd != null) {
			onStageMovingEnd(this);
		}
	}

	private void UpdateStateStageMoving()
	{
	}

	/// <summary>
	/// Moves the stage player's GameObject, which may not be this one, in world space.
	/// oncompletetarget routes the completion callback back to this object.
	/// </summary>
	private void StartMove()
	{
		StageContext context = FightStage.Instance.StageContext;
		GameObject follower = FightStage.Instance.stagePlayer.gameObject;
		Vector3 to = context.PlayerFinalPosition;
		float duration = context.GetPlayerMoveDuration();
		iTween.MoveTo(follower, iTween.Hash(
			"position", to,
			"islocal", false,
			"time", duration,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "OnStageMoveCompleted",
			"oncompletetarget", gameObject));
	}

	private void OnStageMoveCompleted()
	{
		m_sm.Fire(Trigger.Completed);
	}

	//special hit & combo logic
	bool IsPlayingSpecialHit()
	{
		if (m_animation.IsPlaying("hit_cs_l") || m_animation.IsPlaying("hit_cs_r")) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when the last hit's passby is an AttackMove flagged special or combo.
	/// </summary>
	private bool IsPreHitBySpecialOrCombo()
	{
		AttackMove move = m_lastHit != null ? m_lastHit.passby as AttackMove : null;
		if (move != null && (move.isSpecial || move.activeCombo)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Plays the stun hit table's clip for the mirrored direction; with none, the phase completes
	/// at once.
	/// </summary>
	private void PlayNormalHit()
	{
		AttackDirection direction = AttackDirectionToBeHitDirection(m_lastHit.attackDirection);
		HitCfg cfg = GetStunHitCfg(direction);
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}
		PlayAnimation(cfg.anim, true, true);
	}

	/// <summary>
	/// Plays one of the two special clips from the stun hit table, chosen at random.
	/// </summary>
	private void PlaySpecialHit()
	{
		HitCfg cfg = GetStunHitCfg(AttackDirectionToBeHitDirection(m_lastHit.attackDirection));
		if (cfg == null) {
			SetCompleteTime(0.0f);
			return;
		}
		int index = Random.Range(0, 2);
		if (index == 0) {
			PlayAnimation(cfg.specialAnim, true, true);
		}
		else {
			PlayAnimation(cfg.specialAnim1, true, true);
		}
	}

	public static State GetCurrentState()
	{
		return currentState;
	}

	/// <summary>
	/// Writes the static state shared by all controllers.
	/// </summary>
	public static void SetCurrentState(State state)
	{
		currentState = state;
	}
}
