/*
 * An animation outside the fight cycle, grouped by name ("intro" for the pre-fight intros).
 */
using System;
using UnityEngine;

[Serializable]
public class ArbitraryCfg
{
	public string name;
	public AnimationClip anim;
	public SoundCfg[] sounds = new SoundCfg[0];
}
