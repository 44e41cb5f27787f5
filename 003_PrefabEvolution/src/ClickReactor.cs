/*
 * Relays each press to the parent and its ancestors, starting above this object so this handler
 * isn't re-invoked.
 */
using UnityEngine;

public class ClickReactor : MonoBehaviour 
{
	public AudioSource audioSource = null;
	public AudioClip clip = null;
	public Animation anim = null;
	public string animationName = null;

	void OnPress(bool isPressed) 
	{
		transform.parent.SendMessageUpwards("OnPress", isPressed);
	}
}
