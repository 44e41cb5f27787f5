using UnityEngine;
using System.Collections;

public class PeripheralController : AbstractController 
{
	public bool useXboxMac = false;
	public bool useKeyboard = true;

	public float axisButtonSensitivity=0.05f;
	private Hashtable m_buttonMapping = new Hashtable();

	void Awake()	
	{
		bool isMac = false;
		#if UNITY_STANDALONE_OSX || UNITY_DASHBOARD_WIDGET
		isMac=true;
		#endif
		if(!isMac)
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			InitButtonState();
		}
	}

	private void Update()
	{
		UpdateButtons();
		UpdateButtonState();
	}

	private void UpdateButtons()
	{
		if(useXboxMac)
		{
			OnButtonChanged((int)ControllerBtnId.BLOCK,Input.GetButton("button_16"));
			OnButtonChanged((int)ControllerBtnId.CONTEXTSENSITIVE_ATTACK,Input.GetButton("button_17"));
			OnButtonChanged((int)ControllerBtnId.SPECIALATTACK_LAUNCH,Input.GetButton("button_19"));
			OnButtonChanged((int)ControllerBtnId.HEAVY_ATTACK,Input.GetButton("button_18"));

			OnButtonChanged((int)ControllerBtnId.DIRECTION_LEFT,Input.GetButton("button_7") || GetAxis("HIDAnalogLeftX",false));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_UP,Input.GetButton("button_5") || GetAxis("HIDAnalogLeftY",false));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_RIGHT,Input.GetButton("button_8") || GetAxis("HIDAnalogLeftX",true));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_DOWN,Input.GetButton("button_6") || GetAxis("HIDAnalogLeftY",true));

			OnButtonChanged((int)ControllerBtnId.DODGE_LEFT,Input.GetButton("button_13"));
			OnButtonChanged((int)ControllerBtnId.DODGE_RIGHT,Input.GetButton("button_14"));
			OnButtonChanged((int)ControllerBtnId.PAUSE,Input.GetButton("button_9"));
		}


		if(useKeyboard)
		{
			OnButtonChanged((int)ControllerBtnId.BLOCK, Input.GetButton("keyboard_a"));
			OnButtonChanged((int)ControllerBtnId.CONTEXTSENSITIVE_ATTACK, Input.GetButton("keyboard_b"));
			OnButtonChanged((int)ControllerBtnId.SPECIALATTACK_LAUNCH, Input.GetButton("keyboard_y"));
			OnButtonChanged((int)ControllerBtnId.HEAVY_ATTACK, Input.GetButton("keyboard_x"));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_LEFT, Input.GetButton("keyboard_left"));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_UP, Input.GetButton("keyboard_up"));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_RIGHT, Input.GetButton("keyboard_right"));
			OnButtonChanged((int)ControllerBtnId.DIRECTION_DOWN, Input.GetButton("keyboard_down"));
			OnButtonChanged((int)ControllerBtnId.DODGE_LEFT, Input.GetButton("keyboard_l"));
			OnButtonChanged((int)ControllerBtnId.DODGE_RIGHT, Input.GetButton("keyboard_r"));
			OnButtonChanged((int)ControllerBtnId.PAUSE, Input.GetButton("keyboard_start"));
			OnButtonChanged((int)ControllerBtnId.SMASH_ITEM, Input.GetKey(KeyCode.Escape));
		}
	}

	public override bool GetButton(string buttonName)
	{
		if(ControllerMgr.IsDirectionButton(buttonName))
		{
			return GetDirectionButton(buttonName);
		}
		
		string buttonEnum = GetButtonEnum(buttonName);
		if(string.IsNullOrEmpty(buttonEnum))
		{
			return false;
		}
		
		return Input.GetButton(buttonEnum);
	}

	public override float GetAxis(int axisId)
	{
		switch(axisId)
		{
		case 0:
			return Input.GetAxis("HIDAnalogLeftX");
		case 1:
			return Input.GetAxis("HIDAnalogLeftY");
		case 2:
			return Input.GetAxis("HIDAnalogRightX");
		case 3:
			return Input.GetAxis("HIDAnalogRightY");
		default:
			return 0;
		}
		
	}

	private bool GetDirectionButton(string buttonName)
	{
		float axisX = Input.GetAxis("HIDAnalogLeftX");
		float axisY = Input.GetAxis("HIDAnalogLeftY");
		
		return ControllerMgr.GetDirectionButton(buttonName,axisX,axisY,axisButtonSensitivity);
	}

	private string GetButtonEnum(string buttonName)
	{
		object o = m_buttonMapping[buttonName];
		if(o == null)
		{
			return null;
		}

		return (string)o;
	}

	private bool GetAxis(string axis , bool positive) {
	return positive ? (Input.GetAxis(axis) > axisButtonSensitivity) : (Input.GetAxis(axis) < -axisButtonSensitivity);
	}
}
