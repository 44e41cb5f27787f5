/*
 * An interim (trick) animation that leads from one pose to another between attacks.
 */
using System;
using UnityEngine;

[Serializable]
public class InterimCfg
{
	public string name;
	public AnimationClip anim;
	public int beginPose;
	public int endPose;
	public SoundCfg[] sounds = new SoundCfg[0];
}
