/*
 * Payload of an animator action: Animator parameters for one role.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionAnimator
{
	public MockFightActionObject role;
	public MockFightActionAnimatorParams[] parameters;
}
