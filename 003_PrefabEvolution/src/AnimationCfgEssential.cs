/*
 * The animations every loaded character needs: its idles.
 */
public class AnimationCfgEssential : AnimationCfgBase
{
	public IdleCfg[] idles = new IdleCfg[0];
	public IdleCfg[] defaultIdles = new IdleCfg[0];

	public override void CopyTo(AnimationConfiguration animCfg)
	{
		animCfg.idles = idles;
		animCfg.defaultIdles = defaultIdles;
	}
}
