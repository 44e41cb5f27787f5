/*
 * Plays every UITweener in tweeners forward to show the panel or backward to hide it, and forwards
 * dodge and block commands by SendMessage to the wired button objects; Awake disables the tweeners
 * so none runs before Show or Hide.
 */
using UnityEngine;

public class PanelTweenController : MonoBehaviour {
	
	public UITweener[] tweeners;
	public GameObject dodgeLeft;
	public GameObject dodgeRight;
	public GameObject block;
	
	void Awake()
	{
		foreach(UITweener tweener in tweeners)
		{
			tweener.enabled = false;
		}
	}
	
	void Show()
	{
		PlayTweeners(true);
	}
	
	public void Hide()
	{
		PlayTweeners(false);
	}
	
	void PlayTweeners(bool forward)
	{
		foreach(UITweener tweener in tweeners)
		{
			tweener.Play(forward);
		}
	}
	
	void DodgeLeft()
	{
		if(dodgeLeft!=null)
			dodgeLeft.SendMessage("TriggerClick");
	}
	
	void DodgeRight()
	{
		if(dodgeRight!=null)
			dodgeRight.SendMessage("TriggerClick");
	}
	
	void BlockHold()
	{
		if(block!=null)
			block.SendMessage("TriggerHold");
	}
	
	void BlockRelease()
	{
		if(block!=null)
			block.SendMessage("TriggerRelease");
	}
}
