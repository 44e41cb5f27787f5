/*
 * Reads the first player's OUYA sticks and buttons and turns them into the shared button ids, both
 * once per frame and on demand. Start removes this object and the linked OUYA object on any other
 * device, so only OUYA builds keep them. Each Update thresholds the four axes from GetAxis into
 * direction ids and copies the face, D-pad and shoulder buttons, then lets the base class process
 * the frame. GetButton answers name-based queries separately. Directions come from the left stick,
 * or from the D-pad when that stick rests exactly at zero, and camera rotation comes from the
 * right stick.
 */
using UnityEngine;

public class MyOuyaController : AbstractController 
{
	/// <summary>
	/// Enabled in Start on OUYA, and destroyed together with this object on any other device.
	/// </summary>
	public GameObject ouyaGameObject;
	/// <summary>
	/// Left-stick X must go beyond ±0.6 to count as west or east: -0.7 presses west, while -0.5
	/// presses nothing.
	/// </summary>
	public float axisButtonSensitivityHorizontal = 0.6f;
	public float axisButtonSensitivityVertical = 0.4f;
	/// <summary>
	/// Shared threshold for the right stick in UpdateButtons and for every stick read in GetButton.
	/// </summary>
	public float axisButtonSensitivity = 0.5f;

	void Awake()
	{
		// Builds the base button state in Awake so it exists before the first Update.
		InitButtonState();
	}
	private void Start()
	{
		if(Devices.DeviceType != Devices.Type.Ouya)
		{
			DestroyImmediate(gameObject);
			DestroyImmediate(ouyaGameObject);
			// Returning here keeps SetActive from touching the object that was just destroyed.
			return;
		}

		ouyaGameObject.SetActive(true);
	}
	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	private void Update()
	{
		// Raw pressed flags are fed in first so that UpdateButtonState works on this frame's
		// input.
		UpdateButtons();
		UpdateButtonState();
	}

	private void UpdateButtons()
	{
		float leftX = GetAxis(0);
		float leftY = GetAxis(1);
		float rightX = GetAxis(2);
		float rightY = GetAxis(3);
		
		OnButtonChanged((int)ControllerBtnId.DIRECTION_WEST,leftX < -axisButtonSensitivityHorizontal);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_EAST,leftX > axisButtonSensitivityHorizontal);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH,leftY > axisButtonSensitivityVertical);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH,leftY < -axisButtonSensitivityVertical);
		// The right stick's X drives the NORTH_EAST and SOUTH_EAST ids and its Y drives NORTH_WEST
		// and SOUTH_WEST, all at the shared threshold.
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH_EAST,rightX < -axisButtonSensitivity);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH_EAST,rightX > axisButtonSensitivity);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH_WEST,rightY > axisButtonSensitivity);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH_WEST,rightY < -axisButtonSensitivity);

		OnButtonChanged((int)ControllerBtnId.BLOCK,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_A));
		OnButtonChanged((int)ControllerBtnId.CONTEXTSENSITIVE_ATTACK,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_B));
		OnButtonChanged((int)ControllerBtnId.HEAVY_ATTACK,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_X));
		OnButtonChanged((int)ControllerBtnId.SPECIALATTACK_LAUNCH,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_Y));
		OnButtonChanged((int)ControllerBtnId.PAUSE,OuyaExampleCommon.GetButton(7,OuyaExampleCommon.Player));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_UP,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_UP));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_DOWN,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_DOWN));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_LEFT,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_LEFT));
		OnButtonChanged((int)ControllerBtnId.DIRECTION_RIGHT,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_RIGHT));

		// Either L button presses DODGE_LEFT, and the same pair also presses BACK_QUEUE below; R1
		// and R2 do the same for the right-hand ids.
		OnButtonChanged((int)ControllerBtnId.DODGE_LEFT,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_L1) || OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_L2));
		OnButtonChanged((int)ControllerBtnId.DODGE_RIGHT,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_R1) || OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_R2));
		OnButtonChanged((int)ControllerBtnId.BACK_QUEUE,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_L1) || OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_L2));
		OnButtonChanged((int)ControllerBtnId.FORWARD_QUEUE,OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_R1) || OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.BUTTON_R2));
	}

	public override bool GetButton(string buttonName)
	{
		// Name-based queries always read the first player.
		OuyaSDK.OuyaPlayer player = OuyaSDK.OuyaPlayer.player01;

		if(ControllerMgr.IsDirectionButton(buttonName))
		{
			return GetDirectionButton(player, buttonName);
		}

		switch(buttonName)
		{
		case "CameraRotateClockwise":
			// The right stick is passed as the x and y pair, so a westward push answers clockwise
			// and an eastward one answers anticlockwise.
			return ControllerMgr.GetDirectionButton("DirectionWest",GetAxis(2),GetAxis(3),axisButtonSensitivity);
		case "CameraRotateAnticlockwise":
			return ControllerMgr.GetDirectionButton("DirectionEast",GetAxis(2),GetAxis(3),axisButtonSensitivity);
		}

		return false;
	}

	/// <summary>
	/// Axis ids 0 to 3 are left X, left Y, right X and right Y; any other id gives 0.
	/// </summary>
	public override float GetAxis(int axisId) 
	{ 
		OuyaSDK.OuyaPlayer player = OuyaSDK.OuyaPlayer.player01;

		switch(axisId)
		{
		case 0:
			return OuyaExampleCommon.GetAxis(OuyaSDK.KeyEnum.AXIS_LX, player);
		case 1:
			return OuyaExampleCommon.GetAxis(OuyaSDK.KeyEnum.AXIS_LY, player);
		case 2:
			return OuyaExampleCommon.GetAxis(OuyaSDK.KeyEnum.AXIS_RX, player);
		case 3:
			return OuyaExampleCommon.GetAxis(OuyaSDK.KeyEnum.AXIS_RY, player);
		default:
			return 0;
		}
	}

	private bool IsBothButtonDown(string btn1, string btn2, OuyaSDK.OuyaPlayer player) 
	{ 
		return false;
	}

	private bool GetDirectionButton(OuyaSDK.OuyaPlayer player, string buttonName)
	{
		float leftX = OuyaExampleCommon.GetAxis(OuyaSDK.KeyEnum.AXIS_LX, player);
		float leftY = OuyaExampleCommon.GetAxis(OuyaSDK.KeyEnum.AXIS_LY, player);

		// Only an exact zero on both axes falls back to the D-pad. Any drift, however small, sends
		// the query through the stick threshold instead.
		if(leftX == 0 && leftY == 0)
			return DPadAsDirectionButton(player, buttonName);
		else
			return ControllerMgr.GetDirectionButton(buttonName,leftX,leftY,axisButtonSensitivity);
	}

	/// <summary>
	/// Only the four cardinal names are mapped; any other name gives false.
	/// </summary>
	private bool DPadAsDirectionButton(OuyaSDK.OuyaPlayer player, string buttonName)
	{
		if(buttonName == "DirectionNorth")
		{
			return OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_UP,player);
		}
		if(buttonName == "DirectionSouth")
		{
			return OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_DOWN,player);
		}
		if(buttonName == "DirectionWest")
		{
			return OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_LEFT,player);
		}
		if(buttonName == "DirectionEast")
		{
			return OuyaExampleCommon.GetButton(OuyaSDK.KeyEnum.DPAD_RIGHT,player);
		}
		return false;
	}
	
	/// <summary>
	/// Maps a button id to the OUYA key that feeds it; ids with no key give INVALID.
	/// </summary>
	OuyaSDK.KeyEnum GetButtonEnum(int buttonId)
	{
		switch(buttonId)
		{
		case (int)ControllerBtnId.BLOCK:
			return OuyaSDK.KeyEnum.BUTTON_A;
		case (int)ControllerBtnId.CONTEXTSENSITIVE_ATTACK:
			return OuyaSDK.KeyEnum.BUTTON_B;
		case (int)ControllerBtnId.SPECIALATTACK_LAUNCH:
			return OuyaSDK.KeyEnum.BUTTON_Y;
		case (int)ControllerBtnId.HEAVY_ATTACK:
			return OuyaSDK.KeyEnum.BUTTON_X;
		case (int)ControllerBtnId.DODGE_LEFT:
			return OuyaSDK.KeyEnum.BUTTON_L1;
		case (int)ControllerBtnId.DODGE_RIGHT:
			return OuyaSDK.KeyEnum.BUTTON_R1;
		case (int)ControllerBtnId.BACK_QUEUE:
			return OuyaSDK.KeyEnum.BUTTON_L2;
		case (int)ControllerBtnId.FORWARD_QUEUE:
			return OuyaSDK.KeyEnum.BUTTON_R2;
		default:
			return OuyaSDK.KeyEnum.INVALID;
		}
	}
}
