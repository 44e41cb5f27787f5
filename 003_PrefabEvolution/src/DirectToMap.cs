/*
 * Scene targets for map navigation, where zero means none.
 */
using UnityEngine;

public enum DirectToMap
{
	none = 0,
	CurrentScene = 1,
	LastScene = 2,
}
