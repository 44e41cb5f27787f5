/*
 * A defeated animation: the fall and the idle it loops into.
 */
using System;
using UnityEngine;

[Serializable]
public class DefeatedCfg
{
	public string name;
	public AnimationClip prepare;
	public AnimationClip idle;
	public SoundCfg[] sounds = new SoundCfg[0];

	/// <summary>
	/// name, or the fall clip's name when name is empty.
	/// </summary>
	public string Name
	{
		get { return string.IsNullOrEmpty(name) && prepare != null ? prepare.name : name; }
	}
}
