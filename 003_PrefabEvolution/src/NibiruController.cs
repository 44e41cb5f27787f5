/*
 * Turns Nibiru gamepad input, which is pushed in from outside as key events and stick values, into
 * the shared button ids. KeyEventHandler updates the matching id at once when NibiruObject
 * forwards a key. AxisHandler only stores the four stick values, which each Update then thresholds
 * into direction ids. GetButton answers name-based queries from the stored left stick, or from the
 * D-pad states in NibiruObject's static button manager when that stick is exactly at rest. The
 * object destroys itself unless the build name is NIBIRU.
 */
using System.Collections;
using UnityEngine;

public class NibiruController  : AbstractController
{
	/// <summary>
	/// Threshold for stick-to-button tests: at 0.01, a stick value of 0.3 is already a press and
	/// 0.005 is not.
	/// </summary>
	public float axisButtonSensitivity = 0.01f;
	public float axisButtonSensitivityHorizontal = 0.6f;
	public float axisButtonSensitivityVertical = 0.4f;
	/// <summary>
	/// Returned by GetButtonID for names that are not in the mapping.
	/// </summary>
	private const int BUTTON_ID_INVALID = -1;
	/// <summary>
	/// Last values received from AxisHandler; they keep their value until the next stick event
	/// arrives.
	/// </summary>
	private float m_axisLX = 0.0F;
	private float m_axisLY = 0.0F;
	private float m_axisRX = 0.0F;
	private float m_axisRY = 0.0F;

	/// <summary>
	/// Maps a button name to a Nibiru keycode, filled in Start.
	/// </summary>
	private Hashtable _buttonMapping = new Hashtable();

	void Awake()
	{
		InitButtonState();
	}

	private void Start()
	{
		if(GameCore.BuildName != "NIBIRU")
		{
			DestroyImmediate(gameObject);
		}

		SetupButtonMapping();
	}

	private void Update()
	{
		UpdateButtons();
		UpdateButtonState();
	}
	
	/// <summary>
	/// On the left stick, negative values press WEST and NORTH and positive ones press EAST and
	/// SOUTH. The right stick's X and Y drive the four diagonal ids the same way.
	/// </summary>
	private void UpdateButtons()
	{
		OnButtonChanged((int)ControllerBtnId.DIRECTION_WEST,GetAxis(m_axisLX, false));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH,GetAxis(m_axisLY, false));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_EAST,GetAxis(m_axisLX, true));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH,GetAxis(m_axisLY, true));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH_EAST,GetAxis(m_axisRX, false));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH_WEST,GetAxis(m_axisRY, false));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH_EAST,GetAxis(m_axisRX, true));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH_WEST,GetAxis(m_axisRY, true));

		OnButtonChanged((int)ControllerBtnId.SMASH_ITEM,Input.GetKey(KeyCode.Escape));
	}

	/// <summary>
	/// With the 0.01 threshold, GetAxis(-0.2, false) is true and GetAxis(-0.2, true) is false.
	/// </summary>
	private bool GetAxis(float axisValue , bool positive){
		return positive ? (axisValue > axisButtonSensitivity) : (axisValue < - axisButtonSensitivity);
	}

	private bool GetHorizontalAxis(string axis , bool positive) {
		return positive ? (Input.GetAxis(axis) > axisButtonSensitivityHorizontal) : (Input.GetAxis(axis) < -axisButtonSensitivityHorizontal);
	}

	private bool GetVerticalAxis(string axis , bool positive) {
		return positive ? (Input.GetAxis(axis) > axisButtonSensitivityVertical) : (Input.GetAxis(axis) < -axisButtonSensitivityVertical);
	}
	
	public override bool GetButton(string buttonName)
	{
		if(ControllerMgr.IsDirectionButton(buttonName))
		{
			return GetDirectionButton(buttonName);
		}
		
		switch(buttonName)
		{
		case "CameraRotateClockwise":
			// These calls use the int overload, so they read the stored right-stick X and Y.
			return ControllerMgr.GetDirectionButton("DirectionWest",GetAxis(2),GetAxis(3),axisButtonSensitivity);
		case "CameraRotateAnticlockwise":
			return ControllerMgr.GetDirectionButton("DirectionEast",GetAxis(2),GetAxis(3),axisButtonSensitivity);
		}
		
		// Names that are not in the mapping end here as not pressed.
		if(GetButtonID(buttonName) == BUTTON_ID_INVALID)
		{
			return false;
		}
		
		// The keycode from the mapping is looked up in the shared manager, which NibiruObject
		// updates on every key down and key up.
		return NibiruObject.nibituButtonManager.getButtonState(GetButtonID(buttonName)) == NibiruObject.STATE_BUTTON_PRESSED;
	}

	public override float GetAxis(int axisId)
	{
		switch(axisId)
		{
		case 0:
			return m_axisLX;
		case 1:
			return m_axisLY;
		case 2:
			return m_axisRX;
		case 3:
			return m_axisRY;
		default:
			return 0;
		}
		
	}

	private bool GetDirectionButton(string buttonName)
	{
		// Both left-stick values exactly zero counts as rest, so the D-pad state is used instead.
		if(m_axisLX == 0 && m_axisLY == 0)
			return DPadAsDirectionButton(buttonName);
		else
			return ControllerMgr.GetDirectionButton(buttonName,m_axisLX,m_axisLY,axisButtonSensitivity);
	}

	private bool DPadAsDirectionButton(string buttonName)
	{

		if(buttonName == "DirectionNorth")
		{
			return NibiruObject.nibituButtonManager.getButtonState(NibiruObject.KEYCODE_DPAD_UP) == NibiruObject.STATE_BUTTON_PRESSED;
		}
		if(buttonName == "DirectionSouth")
		{
			return NibiruObject.nibituButtonManager.getButtonState(NibiruObject.KEYCODE_DPAD_DOWN) == NibiruObject.STATE_BUTTON_PRESSED;
		}
		if(buttonName == "DirectionWest")
		{
			return NibiruObject.nibituButtonManager.getButtonState(NibiruObject.KEYCODE_DPAD_LEFT) == NibiruObject.STATE_BUTTON_PRESSED;
		}
		if(buttonName == "DirectionEast")
		{
			return NibiruObject.nibituButtonManager.getButtonState(NibiruObject.KEYCODE_DPAD_RIGHT) == NibiruObject.STATE_BUTTON_PRESSED;
		}
		
		return false;
	}

	private void SetupButtonMapping() 
	{
		// Only this name resolves through the mapping; other names that are neither direction nor
		// camera return false from GetButton.
		_buttonMapping.Add("ContextSensitiveAttack", NibiruObject.KEYCODE_B);
	}

	private int GetButtonID(string buttonName){
		object o = _buttonMapping[buttonName];

		// Indexing a Hashtable with a missing key yields null rather than throwing, and that is
		// the not-found case here.
		if(o == null)
		{
			return BUTTON_ID_INVALID;
		}

		return (int)o;
	}

	/// <summary>
	/// Any action other than ACTION_DOWN counts as a release. L1 and L2 both drive DODGE_LEFT, and
	/// R1 and R2 both drive DODGE_RIGHT, so the latest event from either key sets that id. SELECT
	/// drives CONTEXTSENSITIVE_ATTACK just as B does, and playOrder is not used.
	/// </summary>
	public void KeyEventHandler(int playOrder, int keycode, int action)
	{
		bool state = (action == NibiruObject.ACTION_DOWN);
		switch(keycode) 
		{
		case NibiruObject.KEYCODE_DPAD_UP:
			OnButtonChanged((int)ControllerBtnId.DIRECTION_UP,state);
			break;
			
		case NibiruObject.KEYCODE_DPAD_DOWN:
			OnButtonChanged((int)ControllerBtnId.DIRECTION_DOWN,state);
			break;
			
		case NibiruObject.KEYCODE_DPAD_LEFT:
			OnButtonChanged((int)ControllerBtnId.DIRECTION_LEFT,state);
			break;
			
		case NibiruObject.KEYCODE_DPAD_RIGHT:
			OnButtonChanged((int)ControllerBtnId.DIRECTION_RIGHT,state);
			break;
		case NibiruObject.KEYCODE_B:
			OnButtonChanged((int)ControllerBtnId.CONTEXTSENSITIVE_ATTACK,state);
			break;
		case NibiruObject.KEYCODE_X:
			OnButtonChanged((int)ControllerBtnId.HEAVY_ATTACK, state);
			break;		
		case NibiruObject.KEYCODE_Y:
			OnButtonChanged((int)ControllerBtnId.SPECIALATTACK_LAUNCH, state);
			break;			
		case NibiruObject.KEYCODE_A:
			OnButtonChanged((int)ControllerBtnId.BLOCK, state);
			break;
		case NibiruObject.KEYCODE_L1:
			OnButtonChanged((int)ControllerBtnId.DODGE_LEFT, state);
			break;			
		case NibiruObject.KEYCODE_L2:
			OnButtonChanged((int)ControllerBtnId.DODGE_LEFT, state);
			break;

		case NibiruObject.KEYCODE_R1:
			OnButtonChanged((int)ControllerBtnId.DODGE_RIGHT, state);
			break;
		case NibiruObject.KEYCODE_R2:
			OnButtonChanged((int)ControllerBtnId.DODGE_RIGHT, state);
			break;
		case NibiruObject.KEYCODE_START:
			OnButtonChanged((int)ControllerBtnId.PAUSE, state);
			break;
		case NibiruObject.KEYCODE_SELECT:
			OnButtonChanged((int)ControllerBtnId.CONTEXTSENSITIVE_ATTACK, state);
			break;
		}
	}
	
	/// <summary>
	/// Only stores the values; they take effect on the next Update and in later GetButton calls.
	/// </summary>
	public void AxisHandler(float axisLX, float axisLY, float axisRX, float axisRY) 
	{
		m_axisLX = axisLX;
		m_axisLY = axisLY;
		m_axisRX = axisRX;
		m_axisRY = axisRY;
	}
}
