/*
 * Shows controllerMark only when a physical controller is in use or the debug control-label flag
 * is set, and rechecks whenever the controller type changes.
 */
using UnityEngine;

public class ControllerMark : MonoBehaviour {
	public GameObject controllerMark;
	
	void OnEnable()
	{
		SetMark();
		// A fresh delegate can be removed later with another fresh one, because delegate equality
		// compares the target and the method.
		NibiruObject.Instance.onControllerTypeChange += new System.Action<Devices.ControllerTypes>(OnControllerTypeChange);
	}
	
	void OnDisable()
	{
		NibiruObject.Instance.onControllerTypeChange -= new System.Action<Devices.ControllerTypes>(OnControllerTypeChange);
	}
	
	void OnControllerTypeChange(Devices.ControllerTypes type)
	{
		SetMark();
	}
	
	void SetMark()
	{
		if (controllerMark == null)
		{
			return;
		}
		
		bool show = false;
		
		// Example: with a touch screen and the debug flag off, show is false and the mark is
		// hidden.
		show = Devices.ControllerType != Devices.ControllerTypes.TouchScreen || GameCore.Config.DebugControlLabel;
		
		// The object is only toggled when its state differs, which avoids repeated SetActive
		// calls.
		if (controllerMark.activeSelf != show)
		{
			controllerMark.SetActive(show);
		}
	}
}
