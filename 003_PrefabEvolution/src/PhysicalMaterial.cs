using UnityEngine;

/// <summary>
/// Body surface materials, numbered from zero with Fur as the default.
/// </summary>
public enum PhysicalMaterial
{
	Fur,
	Carapace,
	Stone,
	Leather
}
