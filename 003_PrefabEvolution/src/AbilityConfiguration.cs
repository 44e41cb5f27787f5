/*
 * Holds a list of ability prototypes as a Unity asset and looks them up by name, by direction and
 * category, or by direction and name. Each lookup scans the list in order and returns the first
 * match, or null if nothing matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ability configuration.
/// </summary>
public class AbilityConfiguration : ScriptableObject
{
	/// <summary>
	/// The abilities.
	/// </summary>
	public List<AbilityPrototype> abilities;

	/// <summary>
	/// Gets the ability.
	/// </summary>
	/// <returns>The ability.</returns>
	/// <param name="name">Name.</param>
	public AbilityPrototype GetAbility(string name)
	{
		for (int i = 0; i < abilities.Count; i++)
		{
			// Trailing whitespace is ignored on both sides, so "Jab " matches "Jab", but leading
			// spaces and letter case still count.
			if (abilities[i].name.TrimEnd().Equals(name.TrimEnd()))
			{
				return abilities[i];
			}
		}
		return null;
	}

	public AbilityPrototype GetAbility(AttackDirection direction, AttackCategory category)
	{
		for (int i = 0; i < abilities.Count; i++)
		{
			if (abilities[i].attackDirection == direction && abilities[i].category == category)
			{
				return abilities[i];
			}
		}
		return null;
	}

	public AbilityPrototype GetAbility(AttackDirection direction, string name)
	{
		for (int i = 0; i < abilities.Count; i++)
		{
			if (abilities[i].attackDirection == direction && abilities[i].name.TrimEnd().Equals(name.TrimEnd()))
			{
				return abilities[i];
			}
		}
		return null;
	}
}
