/*
 * Blocking to one side: raising the guard, holding it and lowering it, with the hits played when a
 * block succeeds.
 */
using System;
using UnityEngine;

[Serializable]
public class BlockCircleCfg
{
	public AnimationClip prepare;
	public AnimationClip idle;
	public AnimationClip recover;
	public HitCfg[] success = new HitCfg[0];
	public SoundCfg[] sounds = new SoundCfg[0];
}
