/*
 * Reads a joystick through Unity's legacy Input API. Every frame it sends each mapped key and each
 * half of both sticks as a button level into the base queue, then commits them with
 * UpdateButtonState. The base class drops levels that have not changed, so resending them every
 * frame leaves the state unchanged. On the raw axes a negative Y means up, and GetAxis(int)
 * negates it so callers get up as positive. Awake destroys the GameObject, so Update does not run
 * while that call stays.
 */
using UnityEngine;
using System.Collections;

public class IOSController : AbstractController
{
	/// <summary>
	/// Dead zone for turning stick axes into button presses and direction names.
	/// </summary>
	public float axisButtonSensitivity = 0.05f;
	public float axisButtonSensitivityHorizontal = 0.6f;
	public float axisButtonSensitivityVertical = 0.4f;
	
	private void Awake()
	{
		DestroyImmediate(gameObject);//do not use iOSController for now
	}
	
	/// <summary>
	/// Maps names to Input button names for GetButton(string); names not present yield false.
	/// </summary>
	private Hashtable m_buttonMapping = new Hashtable();
	
	private void Update()
	{
		// The levels must be queued before UpdateButtonState replays them.
		UpdateButtons();
		UpdateButtonState();
	}
	
	private bool GetAxis(string axis, bool positive)
	{
		return positive ? Input.GetAxis(axis) > axisButtonSensitivity : Input.GetAxis(axis) < -axisButtonSensitivity;
	}
	
	private bool GetHorizontalAxis(string axis, bool positive)
	{
		return positive ? Input.GetAxis(axis) > axisButtonSensitivityHorizontal : Input.GetAxis(axis) < -axisButtonSensitivityHorizontal;
	}
	
	private bool GetVerticalAxis(string axis, bool positive)
	{
		return positive ? Input.GetAxis(axis) > axisButtonSensitivityVertical : Input.GetAxis(axis) < -axisButtonSensitivityVertical;
	}
	
	private void UpdateButtons()
	{
		OnButtonChanged(BUTTON_A, Input.GetKey (KeyCode.JoystickButton14)); //block
		OnButtonChanged(BUTTON_B, Input.GetKey (KeyCode.JoystickButton13));
		OnButtonChanged(BUTTON_Y, Input.GetKey (KeyCode.JoystickButton12));
		OnButtonChanged(BUTTON_X, Input.GetKey (KeyCode.JoystickButton15));
		OnButtonChanged(BUTTON_UP, Input.GetKey (KeyCode.JoystickButton4));
		OnButtonChanged(BUTTON_RIGHT, Input.GetKey (KeyCode.JoystickButton5));
		OnButtonChanged(BUTTON_DOWN, Input.GetKey (KeyCode.JoystickButton6));
		OnButtonChanged(BUTTON_LEFT, Input.GetKey (KeyCode.JoystickButton7));
		OnButtonChanged(BUTTON_L1, Input.GetKey (KeyCode.JoystickButton8)); //dodge left
		OnButtonChanged(BUTTON_R1, Input.GetKey (KeyCode.JoystickButton9)); //dodge right
		OnButtonChanged(BUTTON_L2, Input.GetKey (KeyCode.JoystickButton10));
		OnButtonChanged(BUTTON_R2, Input.GetKey (KeyCode.JoystickButton11));
        OnButtonChanged(BUTTON_START, Input.GetKey (KeyCode.JoystickButton0));
        
        //analog left
        OnButtonChanged (BUTTON_ANALOG_LEFT_LEFT, GetAxis ("HIDAnalogLeftX", false));
		// A negative raw Y counts as up: HIDAnalogLeftY = -0.5 sets ANALOG_LEFT_UP, while
		// GetAxis(AXIS_ANALOG_LEFT_Y) returns 0.5.
		OnButtonChanged (BUTTON_ANALOG_LEFT_UP, GetAxis ("HIDAnalogLeftY", false));

		OnButtonChanged (BUTTON_ANALOG_LEFT_RIGHT, GetAxis ("HIDAnalogLeftX", true));
		OnButtonChanged (BUTTON_ANALOG_LEFT_DOWN, GetAxis ("HIDAnalogLeftY", true));
		
		//analog right - camera control
		OnButtonChanged (BUTTON_ANALOG_RIGHT_LEFT, GetAxis ("HIDAnalogRightX", false));
		OnButtonChanged (BUTTON_ANALOG_RIGHT_UP, GetAxis ("HIDAnalogRightY", false));

		OnButtonChanged (BUTTON_ANALOG_RIGHT_RIGHT, GetAxis ("HIDAnalogRightX", true));
		OnButtonChanged (BUTTON_ANALOG_RIGHT_DOWN, GetAxis ("HIDAnalogRightY", true));
	}
    
	public override bool GetButton(string buttonName)
    {
        if (ControllerMgr.IsDirectionButton(buttonName))
        {
            return GetDirectionButton(buttonName);
        }
        switch(buttonName)
        {
            case GameButtons.CAMERA_ROTATE_CLOCKWISE:
                // Uses GetAxis(int), where Y is already negated, so clockwise needs right-stick x
                // above the dead zone with y inside it.
                return ControllerMgr.GetDirectionButton(GameButtons.DIRECTION_E, GetAxis(AXIS_ANALOG_RIGHT_X), GetAxis(AXIS_ANALOG_RIGHT_Y), axisButtonSensitivity);
            case GameButtons.CAMERA_ROTATE_ANTICLOCKWISE:
                return ControllerMgr.GetDirectionButton(GameButtons.DIRECTION_W, GetAxis(AXIS_ANALOG_RIGHT_X), GetAxis(AXIS_ANALOG_RIGHT_Y), axisButtonSensitivity);
                
                
        }
        // Any other name goes through the mapping table to a Unity input button name.
        string enumName = GetButtonEnum(buttonName);
        if (string.IsNullOrEmpty(enumName))
        {
            return false;
        }
        return Input.GetButton(enumName);
    }
    
    public override float GetAxis(int axisId)
    {
        switch(axisId)
        {
            case AXIS_ANALOG_LEFT_X:
                return Input.GetAxis("HIDAnalogLeftX");
            case AXIS_ANALOG_LEFT_Y:
                return -Input.GetAxis("HIDAnalogLeftY");
            case AXIS_ANALOG_RIGHT_X:
                return Input.GetAxis ("HIDAnalogRightX");
            case AXIS_ANALOG_RIGHT_Y:
                return -Input.GetAxis ("HIDAnalogRightY");
                
        }
        return 0;
    }
    
    private bool GetDirectionButton(string buttonName)
    {
        //individual controls for x/y axis, so various status combinations are possible, E + S, S, N, NW, ...
        float x = Input.GetAxis("HIDAnalogLeftX");
        // Raw values are passed, so a positive HIDAnalogLeftY reading counts as north in
        // ControllerMgr.GetDirectionButton.
        float y = Input.GetAxis("HIDAnalogLeftY");
             
        return ControllerMgr.GetDirectionButton(buttonName, x, y, axisButtonSensitivity);
    }
    
    private string GetButtonEnum(string buttonName)
    {
        // The Hashtable indexer returns null for a missing key, which maps to no button.
        object obj = m_buttonMapping[buttonName];
        if (obj == null)
        {
            return null;
        }
        return (string)obj;
    }
    
}
