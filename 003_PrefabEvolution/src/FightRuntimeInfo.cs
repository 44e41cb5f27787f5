/*
 * The live numbers of one fighter. Init builds them from an aniform's CharacterData: MonsterProperties
 * turns the attributes, the aniform's config keys and its level into totals (HP, fury and stun
 * limits, and the block, dodge and deflect counts and regain speeds through Formular), and the
 * counters start full. FightMgr then spends and regains them during the fight. Outside a fight
 * (isInFight false) the same object holds an aniform's HP and buffs, and InitForPlayer makes the
 * one for the player's account, which only carries account buffs.
 */
using com.belnera.smash.proto;
using UnityEngine;

public class FightRuntimeInfo
{
	public string name;
	public bool isPlayer;
	public bool isInFight;
	public int typeIndex;
	public int skinId;
	public int level;
	public ElementType elementType;

	public MonsterProperties properties;
	public AbilityMgr abilityMgr;
	/// <summary>
	/// Set by FightMgr once the fighter's model is loaded; null outside a fight.
	/// </summary>
	public AnimationController controller;

	public int hp;
	public int fury;
	public int stun;
	/// <summary>
	/// Seconds added to the base counter-attack time when the stun starts.
	/// </summary>
	public float stunTime;
	public bool stunned;
	/// <summary>
	/// The fight stage reached, which only grows.
	/// </summary>
	public int stage;

	public int blockCount;
	public int dodgeCount;
	public int deflectCount;
	/// <summary>
	/// Fractions of a count regained so far; a whole one moves into the count.
	/// </summary>
	public float blockRegain;
	public float dodgeRegain;
	public float deflectRegain;
	/// <summary>
	/// The last dodge was made with no dodges left.
	/// </summary>
	public bool justExhaustedDodge;

	public AttackType lastAttackType;
	public int sequenceAttackCount;

	public FightRuntimeInfo()
	{
		abilityMgr = new AbilityMgr(this);
	}

	/// <summary>
	/// hp is clamped to the total, so a large value starts the fighter at full HP.
	/// </summary>
	public void Init(string name, bool isInFight, bool isPlayer, CharacterData character, int hp)
	{
		this.name = name;
		this.isInFight = isInFight;
		this.isPlayer = isPlayer;
		typeIndex = character.index;
		skinId = CharacterDataWrapper.GetSkin(character);
		level = character.level;
		elementType = character.elementType;
		properties = new MonsterProperties(character.attributes, MonsterMgr.Instance.GetCfg(typeIndex), level);

		ResetFightState();
		this.hp = Mathf.Clamp(hp, 0, properties.totalHP);
		blockCount = properties.maxBlockCount;
		dodgeCount = properties.maxDodgeCount;
		deflectCount = properties.maxDeflectCount;
	}

	public void InitForPlayer()
	{
		name = "Player";
		isInFight = false;
		isPlayer = true;
		typeIndex = -1;
		skinId = 0;
		level = 0;
		elementType = default(ElementType);
		properties = new MonsterProperties(null, null, 1);

		ResetFightState();
		hp = 0;
		blockCount = 0;
		dodgeCount = 0;
		deflectCount = 0;
	}

	void ResetFightState()
	{
		abilityMgr.Reset();
		abilityMgr.attacks = null;
		abilityMgr.counterAttack = null;
		controller = null;
		fury = 0;
		stun = 0;
		stunTime = 0;
		stunned = false;
		stage = 0;
		blockRegain = 0;
		dodgeRegain = 0;
		deflectRegain = 0;
		justExhaustedDodge = false;
		lastAttackType = AttackType.None;
		sequenceAttackCount = 0;
	}

	/// <summary>
	/// Keeps HP between 0 and the total and returns the new HP.
	/// </summary>
	public int ModifyHP(int changeVal)
	{
		hp = Mathf.Clamp(hp + changeVal, 0, properties.totalHP);
		return hp;
	}

	public bool IsAlive
	{
		get { return hp > 0; }
	}

	public bool IsFuryFull
	{
		get { return fury >= properties.maxFury; }
	}

	/// <summary>
	/// The stun value has reached the threshold, so the next successful hit stuns.
	/// </summary>
	public bool IsStunable
	{
		get { return stun >= properties.stunThreshold; }
	}

	/// <summary>
	/// 1 while the fighter's controller is blocking or dodging, else 0.
	/// </summary>
	public int defending
	{
		get { return controller != null && (controller.IsBlocking || controller.IsDodging) ? 1 : 0; }
	}
}
