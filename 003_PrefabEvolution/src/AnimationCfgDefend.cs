/*
 * The defending side of a character: being hit, blocking, dodging and being stunned.
 */
public class AnimationCfgDefend : AnimationCfgBase
{
	public HitCfg[] hits = new HitCfg[0];
	public HitCfg[] blendedHits = new HitCfg[0];
	public AnimationConfiguration.BlockCfg block = new AnimationConfiguration.BlockCfg();
	public AnimationConfiguration.DodgeCfg dodge = new AnimationConfiguration.DodgeCfg();
	public AnimationConfiguration.StunCfg stun = new AnimationConfiguration.StunCfg();

	public override void CopyTo(AnimationConfiguration animCfg)
	{
		animCfg.hits = hits;
		animCfg.blendedHits = blendedHits;
		animCfg.block = block;
		animCfg.dodge = dodge;
		animCfg.stun = stun;
	}
}
