/*
 * A being-hit animation for attacks from one direction, with the two variants played on special
 * hits.
 */
using System;
using UnityEngine;

[Serializable]
public class HitCfg
{
	public string name;
	public AttackDirection direction;
	public AnimationClip anim;
	public AnimationClip specialAnim;
	public AnimationClip specialAnim1;
	public SoundCfg[] sounds = new SoundCfg[0];

	/// <summary>
	/// name, or the clip's name when name is empty.
	/// </summary>
	public string Name
	{
		get { return string.IsNullOrEmpty(name) && anim != null ? anim.name : name; }
	}
}
