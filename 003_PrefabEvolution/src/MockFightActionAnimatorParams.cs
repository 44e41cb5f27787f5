using UnityEngine;

/// <summary>
/// One Animator parameter to set; type says which of the values is used.
/// </summary>
[System.Serializable]
public class MockFightActionAnimatorParams
{
	public enum Type
	{
		Bool,
		Int,
		Float
	}

	public string name;
	public Type type;
	public bool boolVal;
	public int intVal;
	public float floatVal;
}
