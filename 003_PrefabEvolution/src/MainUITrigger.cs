/*
 * Clicking shows or hides the main UI objects according to show.
 */
using UnityEngine;

public class MainUITrigger : MonoBehaviour {

	public float activeDelay = 0;
	
	public bool show = true;
	
	void OnClick ( ) {
		Global.SetObjectsActive(Global.Instance.mainUIs, show);
	}
	
	void OnEnable ( ) {
		if ( activeDelay > 0 ) {
			// Clicks are blocked until BecomeActive re-enables the collider after activeDelay
			// seconds.
			collider.enabled = false;
			Invoke ( "BecomeActive", activeDelay );
		}
	}
	
	private void BecomeActive ( ) {
		collider.enabled = true;
	}
}
