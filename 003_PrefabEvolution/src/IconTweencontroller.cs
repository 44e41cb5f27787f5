/*
 * Routes click, hold and release triggers for a defend direction to one of three target objects by
 * sending a message of the same name to it. The static entry points go through the single instance
 * registered in Awake and do nothing until one exists; if several awake, the last one wins.
 */
using UnityEngine;

public class IconTweencontroller : MonoBehaviour {
	public GameObject left;
	public GameObject right;
	public GameObject center;
	
	private static IconTweencontroller _instance;
	public static IconTweencontroller Instance
	{
		get
		{
			return _instance;
		}
	}
	
	void Awake()
	{
		_instance = this;
	}
	
	/// <summary>
	/// Maps each direction to its target; any other value yields null.
	/// </summary>
	GameObject GetTarget(AnimationController.DefendDirection side)
	{
		switch( side )
		{
		case AnimationController.DefendDirection.Left: return left;
		case AnimationController.DefendDirection.Right: return right;
		case AnimationController.DefendDirection.Center: return center;
		default: return null;
		}
	}
	
	void InstanceTriggerClick( AnimationController.DefendDirection side )
	{
		// DontRequireReceiver lets a target without a TriggerClick method ignore the message
		// silently.
		GetTarget(side).SendMessage("TriggerClick", SendMessageOptions.DontRequireReceiver);
	}
	
	
	void InstanceTriggerHold( AnimationController.DefendDirection side )
	{
		GetTarget(side).SendMessage("TriggerHold", SendMessageOptions.DontRequireReceiver);
	}
	
	void InstanceTriggerRelease( AnimationController.DefendDirection side )
	{
		GetTarget(side).SendMessage("TriggerRelease", SendMessageOptions.DontRequireReceiver);
	}
	
	public static void TriggerClick( AnimationController.DefendDirection side )
	{
		if( _instance != null )
		{
			_instance.InstanceTriggerClick( side );
		}
	}
	
	public static void TriggerHold( AnimationController.DefendDirection side )
	{
		if( _instance != null )
		{
			_instance.InstanceTriggerHold( side );
		}
	}
	
	public static void TriggerRelease( AnimationController.DefendDirection side )
	{
		if( _instance != null )
		{
			_instance.InstanceTriggerRelease( side );
		}
	}
}
