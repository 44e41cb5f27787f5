/*
 * ScriptableObject that maps (direction, category) pairs to sprite names, scanning the list in
 * order and returning the first match; the one-argument form assumes Normal.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TextureConfiguration
{

	public AttackDirection attack;
	public AttackCategory category;
	public string spriteName;

}
public class AttackDirectionTexture : ScriptableObject
{
	public List<TextureConfiguration> attacksSpritCfg;

	public string GetSpriteName(AttackDirection attack)
	{
		return GetSpriteName(attack, AttackCategory.Normal);
	}

	public string GetSpriteName(AttackDirection attack, AttackCategory category)
	{
		foreach (TextureConfiguration item in attacksSpritCfg)
		{
			if (attack.Equals(item.attack) && category.Equals(item.category))
			{
				return item.spriteName;
			}
		}

		// Empty string, not null, when no pair matches.
		return string.Empty;
	}
}
