/*
 * Dodging to one side: the wind-up, the dodge and the recovery, with the hits played when the dodge
 * fails.
 */
using System;
using UnityEngine;

[Serializable]
public class DodgeCircleCfg
{
	public AnimationClip prepare;
	public AnimationClip dodge;
	public AnimationClip recover;
	public HitCfg[] failure = new HitCfg[0];
	public SoundCfg[] sounds = new SoundCfg[0];
}
