/*
 * A victory animation: the entry and the idle it loops into.
 */
using System;
using UnityEngine;

[Serializable]
public class VictoryCfg
{
	public string name;
	public AnimationClip prepare;
	public AnimationClip idle;
	public SoundCfg[] sounds = new SoundCfg[0];

	/// <summary>
	/// name, or the entry clip's name when name is empty.
	/// </summary>
	public string Name
	{
		get { return string.IsNullOrEmpty(name) && prepare != null ? prepare.name : name; }
	}
}
