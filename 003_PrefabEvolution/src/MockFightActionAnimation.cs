/*
 * Payload of an animation action: one role and an animation name.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionAnimation
{
	public MockFightActionObject role;
	public string animationName;
}
