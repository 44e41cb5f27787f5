/*
 * Defines per-level attacker settings in two forms: a flat FileHelpers CSV record, and a
 * serializable class grouping corresponding values by attack weight and side. It also defines a
 * guardian level entry pairing a level with a model scale.
 */
using FileHelpers;


/// <summary>
/// FileHelpers skips the first line as the header, ignores blank lines and maps comma-separated
/// columns to fields in declaration order, so the fields must stay in the same order as
/// GetCSVHeader.
/// </summary>
[IgnoreFirst]
[IgnoreEmptyLines]
[DelimitedRecord(",")]
public class AttackerLevelEntry
{
	public int level;
	public float fightInterval;
	
	public float perfectDodgeTimeForLight;
	public float perfectDodgeTimeForHeavy;
	public float perfectBlockTimeForLight;
	public float perfectBlockTimeForHeavy;
	
	public float lightAttackDeflectPrePerfectAnimationRatio;
	public float lightAttackDeflectPostPerfectAnimationRatio;
	public float heavyAttackDeflectPrePerfectAnimationRatio;
	public float heavyAttackDeflectPostPerfectAnimationRatio;
	
	public string interims;
	
	public float playerSpellPreInterruptableAnimationRatio;
	public float playerSpellPostInterruptableAnimationRatio;
	public string playerInitialBuffs;
	
	public float opponentSpellPreInterruptableAnimationRatio;
	public float opponentSpellPostInterruptableAnimationRatio;
	public string opponentInitialBuffs;
	
	/// <summary>
	/// Builds the 17-column header in field order; adding or reordering a field needs the same
	/// change here.
	/// </summary>
	public static string GetCSVHeader() {
		string p1 = "level,fightInterval,perfectDodgeTimeForLight,perfectDodgeTimeForHeavy,perfectBlockTimeForLight,perfectBlockTimeForHeavy,";
		string p2 = "lightAttackDeflectPrePerfectAnimationRatio,lightAttackDeflectPostPerfectAnimationRatio,heavyAttackDeflectPrePerfectAnimationRatio,heavyAttackDeflectPostPerfectAnimationRatio,";
		string p3 = "interims,";
		string p4 = "playerSpellPreInterruptableAnimationRatio,playerSpellPostInterruptableAnimationRatio,playerInitialBuffs,";
		string p5 = "opponentSpellPreInterruptableAnimationRatio,opponentSpellPostInterruptableAnimationRatio,opponentInitialBuffs";
		var header = p1 + p2 + p3 + p4 + p5;
		return header;
	}
}


[System.Serializable]
public class AttackerLevel
{
	public int level;
	public float fightInterval = 1.5f;
	
	public float perfectDodgeTimeForLight = 0.2f;
	public float perfectDodgeTimeForHeavy = 0.2f;
	public float perfectBlockTimeForLight = 0.2f;
	public float perfectBlockTimeForHeavy = 0.2f;
	
	[System.Serializable]
	public class AttackCfgs
	{
		public float deflectPrePerfectAnimationRatio = 0.45f;
		public float deflectPostPerfectAnimationRatio = 0.65f;
	}
	public AttackCfgs lightAttack;
	public AttackCfgs heavyAttack;
	
	public string[] interims;
	
	[System.Serializable]
	public class SideCfgs
	{
		public float spellPreInterruptableAnimationRatio;
		public float spellPostInterruptableAnimationRatio = 1.0f;
		
		public BuffPrototype[] initialBuffs;

		public bool IsSpellInterruptable(float animationRatio) {
			// Half-open range: with pre 0.2 and post 1.0, a ratio of 0.2 is interruptable and 1.0
			// is not.
			return animationRatio >= spellPreInterruptableAnimationRatio && animationRatio < spellPostInterruptableAnimationRatio;
		}
	}
	
	public SideCfgs player;
	public SideCfgs opponent;
	
	public float GetPerfectDodgeTime(AttackCategory attackType) {
		// Normal uses the light value; every other category uses the heavy value.
		return attackType == AttackCategory.Normal ? perfectDodgeTimeForLight : perfectDodgeTimeForHeavy;
	}
	
	public float GetPerfectBlockTime(AttackCategory attackType) {
		return attackType == AttackCategory.Normal ? perfectBlockTimeForLight : perfectBlockTimeForHeavy;
	}
}


[System.Serializable]
public class GuardianLevel 
{
	public int level;
	public float modelScale = 1f;
}
