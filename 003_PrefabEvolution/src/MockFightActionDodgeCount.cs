/*
 * Payload of a dodge-count action: it holds only the count.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionDodgeCount
{
	public int count;
}
