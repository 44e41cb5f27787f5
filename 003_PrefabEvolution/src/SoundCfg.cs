/*
 * A sound an animation plays: the name SoundEffectConfiguration looks up for the aniform, the moment
 * it belongs to and a delay that SoundMgr scales with the animation's speed.
 */
using System;

[Serializable]
public class SoundCfg
{
	public string name;
	public EffectTimePoint timePoint;
	public float delay;
}
