/*
 * A spell: the telling animation before the spell is cast and the recovering one after. An
 * ability names the spell it plays by Name.
 */
using System;
using UnityEngine;

[Serializable]
public class SpellCfg
{
	public string name;
	public AnimationClip tell;
	public AnimationClip recover;
	public SoundCfg[] sounds = new SoundCfg[0];

	/// <summary>
	/// name, or the telling clip's name when name is empty.
	/// </summary>
	public string Name
	{
		get { return string.IsNullOrEmpty(name) && tell != null ? tell.name : name; }
	}
}
