/*
 * Payload of an enable action: whether one role is switched on.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionEnable
{
	public MockFightActionObject role;
	public bool enable;
}
