using UnityEngine;

[System.Serializable]
public class MockFightActionTimeScale
{
	public float scale;	// times the current base speed
	public float duration;	// in base-speed seconds
}
