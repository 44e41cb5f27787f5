/*
 * Payload of a block-count action: it holds only the count.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionBlockCount
{
	public int count;
}
