/*
 * The fight's extras: stage transitions, victory, defeat, reviving and the arbitrary animations
 * such as intros. CalculateStageParams also reads the stage transitions straight from this asset.
 */
using System.Collections.Generic;

public class AnimationCfgExtra : AnimationCfgBase
{
	public List<StageTransactionCfg> stageTransactions = new List<StageTransactionCfg>();
	public VictoryCfg[] victories = new VictoryCfg[0];
	public DefeatedCfg[] defeateds = new DefeatedCfg[0];
	public RevivingCfg[] revivings = new RevivingCfg[0];
	public List<ArbitraryCfg> arbitrary = new List<ArbitraryCfg>();

	public override void CopyTo(AnimationConfiguration animCfg)
	{
		animCfg.stageTransactions = stageTransactions;
		animCfg.victories = victories;
		animCfg.defeateds = defeateds;
		animCfg.revivings = revivings;
		animCfg.arbitrary = arbitrary;
	}
}
