/*
 * Every animation a fighter's AnimationController can play. It is assembled at load time: the
 * character's animation assets (AnimationCfgEssential, Attack, Defend and Extra) each copy their
 * part into one configuration. Lists and nested settings start empty rather than null, as Unity
 * leaves serialized data, because the controller reads them without checking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AnimationConfiguration
{
	public IdleCfg[] idles = new IdleCfg[0];
	/// <summary>
	/// The idle of each scenario that a random idle may repeat; others are not picked twice in a
	/// row.
	/// </summary>
	public IdleCfg[] defaultIdles = new IdleCfg[0];

	public AttackCfg[] attacks = new AttackCfg[0];
	public SpellCfg[] spells = new SpellCfg[0];
	public InterimCfg[] interims = new InterimCfg[0];
	public List<BeDefendedCfg> beDefended = new List<BeDefendedCfg>();

	public HitCfg[] hits = new HitCfg[0];
	/// <summary>
	/// Hits blended over the current animation, for bonus attacks.
	/// </summary>
	public HitCfg[] blendedHits = new HitCfg[0];
	public BlockCfg block = new BlockCfg();
	public DodgeCfg dodge = new DodgeCfg();
	public StunCfg stun = new StunCfg();

	public List<StageTransactionCfg> stageTransactions = new List<StageTransactionCfg>();
	public VictoryCfg[] victories = new VictoryCfg[0];
	public DefeatedCfg[] defeateds = new DefeatedCfg[0];
	public RevivingCfg[] revivings = new RevivingCfg[0];
	public List<ArbitraryCfg> arbitrary = new List<ArbitraryCfg>();

	[Serializable]
	public class BlockCfg
	{
		public BlockCircleCfg left = new BlockCircleCfg();
		public BlockCircleCfg center = new BlockCircleCfg();
		public BlockCircleCfg right = new BlockCircleCfg();
	}

	[Serializable]
	public class DodgeCfg
	{
		public DodgeCircleCfg left = new DodgeCircleCfg();
		public DodgeCircleCfg center = new DodgeCircleCfg();
		public DodgeCircleCfg right = new DodgeCircleCfg();
	}

	/// <summary>
	/// Stunned: entering, the loop, recovering, and the hits taken while stunned (the normal hits
	/// when empty).
	/// </summary>
	[Serializable]
	public class StunCfg
	{
		public AnimationClip prepare;
		public AnimationClip idle;
		public AnimationClip recover;
		public HitCfg[] hits = new HitCfg[0];
	}

	public List<ArbitraryCfg> GetArbitrary(string name)
	{
		List<ArbitraryCfg> result = new List<ArbitraryCfg>();
		foreach (ArbitraryCfg cfg in arbitrary) {
			if (cfg.name == name) {
				result.Add(cfg);
			}
		}
		return result;
	}

	/// <summary>
	/// A random transition into the given stage; null when there is none.
	/// </summary>
	public StageTransactionCfg SelectStageTransitionCfgRandom(int stageKind)
	{
		List<StageTransactionCfg> candidates = new List<StageTransactionCfg>();
		foreach (StageTransactionCfg cfg in stageTransactions) {
			if (cfg.stageKind == stageKind) {
				candidates.Add(cfg);
			}
		}
		if (candidates.Count == 0) {
			return null;
		}
		return candidates[UnityEngine.Random.Range(0, candidates.Count)];
	}

	public StageTransactionCfg SelectStageTransitionCfgByStageName(string stageName)
	{
		return SelectStageTransitionCfgByStageName(stageTransactions, stageName);
	}

	public static StageTransactionCfg SelectStageTransitionCfgByStageName(List<StageTransactionCfg> cfgs, string stageName)
	{
		foreach (StageTransactionCfg cfg in cfgs) {
			if (cfg.name == stageName) {
				return cfg;
			}
		}
		return null;
	}
}
