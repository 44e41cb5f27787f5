using UnityEngine;

/// <summary>
/// Camera paths played one after another.
/// </summary>
[System.Serializable]
public class MockFightActionMutiCamera
{
	public MockFightActionCamera[] cameras;
}
