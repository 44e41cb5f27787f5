/*
 * The attacker's animation when its attack is blocked or deflected, from the poses listed in
 * beginPoses (any pose when the list is empty). The CsHit clips are played when a special or a
 * combo is deflected.
 */
using System;
using UnityEngine;

[Serializable]
public class BeDefendedCfg
{
	public int[] beginPoses = new int[0];
	public int endPose;
	public AnimationClip anim;
	public AnimationClip animCsHit;
	public AnimationClip recover;
	public AnimationClip recoverCsHit;
	public SoundCfg[] sounds = new SoundCfg[0];

	public bool CanBeginFrom(int pose)
	{
		return beginPoses.Length == 0 || Array.IndexOf(beginPoses, pose) >= 0;
	}
}
