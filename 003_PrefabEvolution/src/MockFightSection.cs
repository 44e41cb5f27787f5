/*
 * A described group of events in a MockFightScript, run in order.
 */
using UnityEngine;

[System.Serializable]
public class MockFightSection
{
	public string description;
	public MockFightEvent[] events;
}
