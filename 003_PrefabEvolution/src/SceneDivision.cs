using UnityEngine;

/// <summary>
/// Scene divisions numbered 1 to 5, so zero matches no member.
/// </summary>
public enum SceneDivision
{
	ALpha = 1,
	Beta = 2,
	Gamma = 3,
	Delta = 4,
	Champions = 5,
}
