using UnityEngine;

/// <summary>
/// Sends message, with parameters as its argument, to the target's GameObject.
/// </summary>
[System.Serializable]
public class MockFightActionTrigger
{
	public MockFightActionObject target;
	public string message;
	public string parameters;
}
