using UnityEngine;

/// <summary>
/// Actions run together; waitTime (scaled seconds) holds the timeline before the next event.
/// </summary>
[System.Serializable]
public class MockFightEvent
{
	public string description;
	public MockFightEventAction[] actions;
	public float waitTime;
}
