/*
 * Payload of a position action: a role moved between two local positions.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionPosition
{
	public MockFightActionObject role;
	public Vector3 from;	// local positions
	public Vector3 to;
	public float duration;
}
