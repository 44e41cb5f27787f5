/*
 * The attacking side of a character: attacks, spells, the interims between attacks and the
 * animations of being blocked or deflected.
 */
using System.Collections.Generic;

public class AnimationCfgAttack : AnimationCfgBase
{
	public AttackCfg[] attacks = new AttackCfg[0];
	public SpellCfg[] spells = new SpellCfg[0];
	public InterimCfg[] interims = new InterimCfg[0];
	public List<BeDefendedCfg> beDefended = new List<BeDefendedCfg>();

	public override void CopyTo(AnimationConfiguration animCfg)
	{
		animCfg.attacks = attacks;
		animCfg.spells = spells;
		animCfg.interims = interims;
		animCfg.beDefended = beDefended;
	}
}
