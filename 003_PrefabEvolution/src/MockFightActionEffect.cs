using UnityEngine;

[System.Serializable]
public class MockFightActionEffect
{
	public MockFightActionObject role;
	public GameObject prefab;	// none: only clear the effects on the target
	public MockFightAnchorPoint point;
	public MockFightAnchorRotation rotation;
	public bool relativeRotation;
	public Vector3 offset;
}
