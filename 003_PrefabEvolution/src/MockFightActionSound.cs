/*
 * Payload of a sound action: a clip on a role, with its volume.
 */
using UnityEngine;

[System.Serializable]
public class MockFightActionSound
{
	public MockFightActionObject role;
	public AudioClip clip;
	public float volume;	// 0 or less: MockFightMgr.defaultVolume
}
