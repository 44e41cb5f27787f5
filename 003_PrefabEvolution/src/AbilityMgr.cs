/*
 * Keeps the abilities granted to one fighter runtime, split by type into passive and active lists.
 * AddAbility sorts each prototype into one of the lists. ApplyPassiveAbilities then runs every
 * passive ability's effects with the fighter as both caster and target, and AbilityHelper resolves
 * each effect to the fighter's own side or its opponent. Reset empties all lists so they can be
 * refilled.
 */
using System.Collections.Generic;

/// <summary>
/// Ability mgr.
/// </summary>
public class AbilityMgr
{
	/// <summary>
	/// The attacks.
	/// </summary>
    public AbilityConfiguration attacks;
	/// <summary>
	/// The counter attack.
	/// </summary>
	public AbilityConfiguration counterAttack;
	/// <summary>
	/// The fighter these abilities belong to; it is used as both caster and target for passive
	/// abilities.
	/// </summary>
	private FightRuntimeInfo m_runtime;
	private List<AbilityPrototype> m_activeAbilities = new List<AbilityPrototype>();
	private List<AbilityPrototype> m_passiveAbilities = new List<AbilityPrototype>();

	private List<ComboConfiguration> m_combos = new List<ComboConfiguration>();
    
	/// <summary>
	/// Initializes a new instance of the <see cref="AbilityMgr"/> class.
	/// </summary>
	/// <param name="runtime">Runtime.</param>
	public AbilityMgr(FightRuntimeInfo runtime)
	{
		m_runtime = runtime;
	}

	/// <summary>
	/// Reset this instance.
	/// </summary>
	public void Reset()
	{
		m_activeAbilities.Clear();
		m_passiveAbilities.Clear();
		m_combos.Clear();
	}
	
	/// <summary>
	/// Adds the ability.
	/// </summary>
	/// <returns><c>true</c>, if ability was added, <c>false</c> otherwise.</returns>
	/// <param name="prototype">Prototype.</param>
	public bool AddAbility(AbilityPrototype prototype)
	{
		// Null prototypes are rejected and leave both lists unchanged.
		if (prototype == null)
		{
			return false;
		}

		// Any type other than Passive counts as active.
		if (prototype.type == AbilityPrototype.AbilityType.Passive)
		{
			m_passiveAbilities.Add(prototype);
		}
		else
		{
			m_activeAbilities.Add(prototype);
		}
		return true;
	}

	/// <summary>
	/// Applies the passive abilities.
	/// </summary>
	public void ApplyPassiveAbilities()
	{
		foreach (AbilityPrototype ability in m_passiveAbilities)
		{
			// Each call applies the effects again, so calling this twice stacks the passive
			// effects twice.
			AbilityHelper.ApplyEffects(m_runtime, m_runtime, ability);
		}
	}

	/// <summary>
	/// Gets the active abilities.
	/// </summary>
	/// <value>The active abilities.</value>
	public List<AbilityPrototype> ActiveAbilities
	{
		// Returns the live list, so changes made by callers affect this manager.
		get { return m_activeAbilities; }
	}


}
