/*
 * A reviving animation, played when the player revives during a fight.
 */
using System;
using UnityEngine;

[Serializable]
public class RevivingCfg
{
	public string name;
	public AnimationClip reviving;
}
