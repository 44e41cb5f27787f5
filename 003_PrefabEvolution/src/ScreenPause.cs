/*
 * While the pause screen is enabled, touch input is disabled and button B is taken off the
 * disallowed list. Disabling restores both, and the static flag reports whether the screen is up.
 */
using UnityEngine;

public class ScreenPause : MonoBehaviour {
	/// <summary>
	/// Holds what RemoveDisallowedButton returned, so OnDisable re-adds B only when that was true.
	/// </summary>
	private bool m_existDisallowedButtonB;
	public static bool isShown;

	private void OnEnable() {
		TouchScreenController.Instance.Disable();
		m_existDisallowedButtonB = ControllerMgr.RemoveDisallowedButton( ControllerMgr.ButtonType.B );
		isShown = true;
	}

	private void OnDisable() {
		TouchScreenController.Instance.Enable(TouchScreenController.SwipeToButtonType.ForFight);
		if ( m_existDisallowedButtonB ) {
			ControllerMgr.AddDisallowedButton( ControllerMgr.ButtonType.B );
		}
		isShown = false;
	}
}
