/*
 * An idle animation for one scenario; a random idle is picked by weight, and a weight of 0 or less
 * leaves it out.
 */
using System;
using UnityEngine;

[Serializable]
public class IdleCfg
{
	public AnimationScenario scenario;
	public AnimationClip anim;
	public float weight = 1f;
}
