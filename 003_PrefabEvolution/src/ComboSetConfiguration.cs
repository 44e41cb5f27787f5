/*
 * Asset holding combo configurations, found by id or by name with trailing whitespace trimmed on
 * both sides; each lookup returns the first match or null.
 */
using UnityEngine;

[System.Serializable]
public class ComboSetConfiguration : ScriptableObject
{
	public ComboConfiguration[] combos;

	public ComboConfiguration GetComboAttribute(int comboId)
	{
		foreach (ComboConfiguration c in combos)
		{
			if (c.id == comboId)
			{
				return c;
			}
		}
		return null;
	}

	public ComboConfiguration GetCombo(string name)
	{
		for (int i = 0; i < combos.Length; i++)
		{
			if (combos[i].name.TrimEnd().Equals(name.TrimEnd()))
			{
				return combos[i];
			}
		}
		
		return null;
	}
	
}
