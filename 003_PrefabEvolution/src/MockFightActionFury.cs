/*
 * Payload of a fury action: a signed fury change with its cause.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionFury
{
	public MockFightActionObject role;
	public int fury;	// signed change
	public string cause;
}
