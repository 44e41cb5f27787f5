/*
 * Payload of a camera action: a path prefab aimed at a role's anchor point.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionCamera
{
	public GameObject cameraPath;	// prefab holding a CameraPathBezierAnimator
	public MockFightActionObject target;
	public MockFightAnchorPoint part;
}
