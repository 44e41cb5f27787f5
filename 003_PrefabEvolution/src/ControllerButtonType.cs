/*
 * Gamepad buttons, stick axes and D-pad directions. NONE is last, so the default value is A.
 */
using UnityEngine;

/// <summary>
/// 手柄按键映射
/// </summary>
public enum ControllerButtonType
{
	A,
	B,
	X,
	Y,
	L1,
	L2,
	R1,
	R2,
	LAXIS,
	LAXIS_X,
	LAXIS_Y,
	RAXIS,
	RAXIS_X,
	RAXIS_Y,
	DPAD,
	DPAD_UP,
	DPAD_DOWN,
	DPAD_LEFT,
	DPAD_RIGHT,
	START,
	NONE,

	ButtonA = A,
	ButtonX = X,
	ButtonY = Y,
	ButtonL1 = L1,
	ButtonR1 = R1,
};
