using UnityEngine;

/// <summary>
/// Operation kinds. None is 4, so the default zero value is Add, not None.
/// </summary>
public enum OperationType	
{
	None = 4,
	Add = 0,
	Set = 1,
	Check = 2,
	AddCheck = 3,
}
