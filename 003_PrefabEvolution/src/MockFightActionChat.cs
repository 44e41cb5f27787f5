/*
 * Payload of a chat action: a colored message on a role, lasting duration.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionChat
{
	public MockFightActionObject role;
	public string message;
	public Color color = Color.white;
	public float duration;
}
