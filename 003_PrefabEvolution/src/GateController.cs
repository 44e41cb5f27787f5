/*
 * Plays the configured open or close clip on the object's legacy Animation component.
 */
using UnityEngine;

public class GateController : MonoBehaviour {
	public string openAnimation;
	public string closeAnimation;
	
	private void Open() {
		animation.Play(openAnimation);
	}
	
	private void Close() {
		animation.Play(closeAnimation);
	}
}
