using UnityEngine;

/// <summary>
/// A scripted fight for MockFightMgr: sections of events, played in order.
/// </summary>
public class MockFightScript : ScriptableObject
{
	public MockFightSection[] sections;
}
