/*
 * Shared combat vocabulary: attack categories, speeds and move types, the full set of attack
 * outcomes, defence options, the moments when effects trigger, effect rotation modes and attack
 * kinds. No member has an explicit value, so each number is its position from zero, and inserting
 * a member renumbers the ones after it.
 */
using UnityEngine;

public enum AttackCategory
{
	Normal,
	HeavySlow
}

public enum AttackSpeed
{
	NotAvaiable,
	Slow,
	Mid,		
	Fast
}


public enum AttackMoveType
{
	Base,
	Finish
}


/// <summary>
/// Unknown is zero, so an uninitialized result reads as Unknown.
/// </summary>
public enum AttackResult
{
    Unknown,
	Block,
	PerfectBlock,
	Dodge,
	PerfectDodge,
    PerfectDeflect,
    Hit,
    DodgeFail,
    DodgeDirectionFail,
    DeflectEarlyFail,
    DeflectLateFail,
    DeflectDirectionFail,
    DeflectNotPossible,
    DeflectEarly,
    DeflectLate,
    DeflectWrongDirection,
    ExhaustedBlock,
    ExhaustedDodge,
    ExhaustedDeflect,
    DodgeNotPossible,
    DodgeTooEarly,
    DodgeTooLate,
    DodgeWrongDirection,
    BlockNotPossible,
    BlockTooLate,
    Stun,
    Slip,
    BeDeflected,
    BeExhaustedDeflected,
    BeInterrupted,
    CounterAttack,
    SpecialNormalHit,
    BonusAttack,
    SpecialWhenNotStun,
    SpecialCounterSpecial,
    HitBySpecial,
    SpecialWhenStun,
	FightWithController,
}

public enum DefendCategory
{
	DodgeAndBlock,
	DodgeOnly,
	BlockOnly
}

public enum EffectTimePoint
{
    OnTellingBegin,
	OnAttackingBegin,
	OnAttackFinishingBegin,
	OnAttackRecoveringBegin,
	OnSpellTellingBegin,
	OnSpellRecoveringBegin,
    /// <summary>
    /// None is last here, so it is not the default value; zero is OnTellingBegin.
    /// </summary>
    None
}

public enum EffectCategory
{
    NormalAttack,
    SpecialAttack,
}

public enum EffectRotation
{
	None,
	Character,
	TargetPoint,
	TargetPointYAxis
}

public enum AttackType
{
    None,
    Normal,
    SpecialMelee,
    SpecialSpell,
    Combo,
}

/// <summary>
/// One attack a fighter makes: the ability, its direction and, for the player, the swipe's
/// direction modifier and a combo the swipe completed. It travels with the animation as the
/// controller's passby, so hit handling, effects and sounds can read it back.
/// </summary>
public class AttackMove
{
	public AbilityPrototype ability;
	public AttackDirection direction;
	/// <summary>
	/// The modifier the player's input came with: its sign picks one of the attack's two modifier
	/// clips, and it turns the hit effects.
	/// </summary>
	public float directionModifier;
	public bool isSpecial;
	public bool activeCombo;
	public ComboConfiguration combo;
	/// <summary>
	/// The attack option whose animation circle the opponent plays, from the attack sequence file.
	/// </summary>
	public string animationOption;
}
