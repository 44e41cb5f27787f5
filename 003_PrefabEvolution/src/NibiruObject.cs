/*
 * Receives Nibiru controller events as space-separated text messages and forwards them to the
 * linked NibiruController. Key messages go to KeyEventHandler and also record pressed or released
 * in a static NibiruButtonManager, which the controller polls for D-pad and mapped buttons. Stick
 * messages hand the four axis values to AxisHandler. When the left stick lands exactly on zero,
 * they also send D-pad releases worked out from the stick's previous position. Device-state
 * messages raise onControllerTypeChange, and the object destroys itself unless the build name is
 * NIBIRU.
 */
using System;
using UnityEngine;

public class NibiruObject: MonoBehaviour 
{
	// action
	public const int ACTION_DOWN = 0;
	public const int ACTION_UP = 1;

	/// <summary>
	/// getButtonState answers with one of these values, or with -1 for a keycode it does not track.
	/// </summary>
	public const int STATE_BUTTON_NONE = 0;
	public const int STATE_BUTTON_PRESSED = 1;

	// d-pad
	public const int KEYCODE_DPAD_UP = 19;
	public const int KEYCODE_DPAD_DOWN = 20;
	public const int KEYCODE_DPAD_LEFT = 21;
	public const int KEYCODE_DPAD_RIGHT = 22;
	public const int KEYCODE_DPAD_UPLEFT = 125;
	public const int KEYCODE_DPAD_UPRIGHT = 126;
	public const int KEYCODE_DPAD_DOWNLEFT = 127;
	public const int KEYCODE_DPAD_DOWNRIGHT = 128;

	// buttons
	public const int KEYCODE_Y = 96;
	public const int KEYCODE_B = 97;
	public const int KEYCODE_X = 98;
	public const int KEYCODE_A = 99;

	// L1, R1, L2, R2
	public const int KEYCODE_L1 = 102;
	public const int KEYCODE_R1 = 103;
	public const int KEYCODE_L2 = 104;
	public const int KEYCODE_R2 = 105;

	// start, select
	public const int KEYCODE_START = 108;
	public const int KEYCODE_SELECT = 109;

	/// <summary>
	/// Holds one state per tracked keycode, each in its own field; both methods switch over the
	/// same keycode constants.
	/// </summary>
	public class NibiruButtonManager
	{
		int stateKeycodeUp;
		int stateKeycodeDown;
		int stateKeycodeLeft;
		int stateKeycodeRight;
		
		int stateKeycodeUpLeft;
		int stateKeycodeUpRight;
		int stateKeycodeDownLeft;
		int stateKeycodeDownRight;
		
		int stateKeycodeButtonY;
		int stateKeycodeButtonB;
		int stateKeycodeButtonX;
		int stateKeycodeButtonA;
		
		int stateKeycodeButtonL1;
		int stateKeycodeButtonR1;
		int stateKeycodeButtonL2;
		int stateKeycodeButtonR2;
		
		int stateKeycodeButtonStart;
		int stateKeycodeButtonSelect;
		
		/// <summary>
		/// Keycodes outside the switch are ignored, so no state is stored for them.
		/// </summary>
		public void SetButtonState(int keycode, int state) 
		{
			switch(keycode) {
			// d-pad
			case KEYCODE_DPAD_UP:
				stateKeycodeUp = state;
				break;
			case KEYCODE_DPAD_DOWN:
				stateKeycodeDown = state;
				break;
			case KEYCODE_DPAD_LEFT:
				stateKeycodeLeft = state;
				break;
			case KEYCODE_DPAD_RIGHT:
				stateKeycodeRight = state;
				break;
			case KEYCODE_DPAD_UPLEFT:
				stateKeycodeUpLeft = state;
				break;
			case KEYCODE_DPAD_UPRIGHT:
				stateKeycodeUpRight = state;
				break;
			case KEYCODE_DPAD_DOWNLEFT:
				stateKeycodeDownLeft = state;
				break;
			case KEYCODE_DPAD_DOWNRIGHT:
				stateKeycodeDownRight = state;
				break;
				
				// buttons
			case KEYCODE_Y:
				stateKeycodeButtonY = state;
				break;
			case KEYCODE_B:
				stateKeycodeButtonB = state;
				break;
			case KEYCODE_X:
				stateKeycodeButtonX = state;
				break;
			case KEYCODE_A:
				stateKeycodeButtonA = state;
				break;
				
				// L1, R1, L2, R2
			case KEYCODE_L1:
				stateKeycodeButtonL1 = state;
				break;
			case KEYCODE_R1:
				stateKeycodeButtonR1 = state;
				break;
			case KEYCODE_L2:
				stateKeycodeButtonL2 = state;
				break;
			case KEYCODE_R2:
				stateKeycodeButtonR2 = state;
				break;
				
				// start, select
			case KEYCODE_START:
				stateKeycodeButtonStart = state;
				break;
			case KEYCODE_SELECT:
				stateKeycodeButtonSelect = state;
				break;
			}
			
		}
		
		public int getButtonState(int keycode)
		{
			switch(keycode) {
				// d-pad
			case KEYCODE_DPAD_UP:
				return stateKeycodeUp;
			case KEYCODE_DPAD_DOWN:
				return stateKeycodeDown;
			case KEYCODE_DPAD_LEFT:
				return stateKeycodeLeft;
			case KEYCODE_DPAD_RIGHT:
				return stateKeycodeRight;
			case KEYCODE_DPAD_UPLEFT:
				return stateKeycodeUpLeft;
			case KEYCODE_DPAD_UPRIGHT:
				return stateKeycodeUpRight;
			case KEYCODE_DPAD_DOWNLEFT:
				return stateKeycodeDownLeft;
			case KEYCODE_DPAD_DOWNRIGHT:
				return stateKeycodeDownRight;
				
				// buttons
			case KEYCODE_Y:
				return stateKeycodeButtonY;
			case KEYCODE_B:
				return stateKeycodeButtonB;
			case KEYCODE_X:
				return stateKeycodeButtonX;
			case KEYCODE_A:
				return stateKeycodeButtonA;
				
				// L1, R1, L2, R2
			case KEYCODE_L1:
				return stateKeycodeButtonL1;
			case KEYCODE_R1:
				return stateKeycodeButtonR1;
			case KEYCODE_L2:
				return stateKeycodeButtonL2;
			case KEYCODE_R2:
				return stateKeycodeButtonR2;
				
				// start, select
			case KEYCODE_START:
				return stateKeycodeButtonStart;
			case KEYCODE_SELECT:
				return stateKeycodeButtonSelect;
			}
			
			// -1 matches neither STATE value, so a caller comparing with STATE_BUTTON_PRESSED
			// reads an unknown key as not pressed.
			return -1;
		}
	}

	/// <summary>
	/// Static, so the states outlive this object and are shared by every reader.
	/// </summary>
	public static NibiruButtonManager nibituButtonManager = new NibiruButtonManager();

	public event Action<Devices.ControllerTypes> onControllerTypeChange;

	/// <summary>
	/// Left-stick values from the previous stick event, used to tell which direction was just let
	/// go.
	/// </summary>
	private float m_oldAxisLx = 0.0F;
	private float m_oldAxisLy = 0.0F;

	/// <summary>
	/// Set in Awake, so the most recently awakened instance wins.
	/// </summary>
	private static NibiruObject s_instance;
	public static NibiruObject Instance { get { return s_instance; } }

	/// <summary>
	/// Must be assigned before any message arrives. Every handler calls into it, and if it is null
	/// the resulting exception is caught and only logged.
	/// </summary>
	public NibiruController nibiruController;

	private void Awake()
	{
		s_instance = this;
	}

	private void Start()
	{
		if(GameCore.BuildName != "NIBIRU")
		{
			DestroyImmediate(gameObject);
		}
	}

	/// <summary>
	/// Expects at least three integers: player order, keycode and action. For example, "1 97 0"
	/// forwards keycode 97 (KEYCODE_B) with ACTION_DOWN. Missing or non-numeric fields throw, and
	/// the only result is a logged error.
	/// </summary>
	private void onControllerKeyDown(String message) 
	{
		try
		{
			string[] @params = message.Split(' ');
			
			int playOrder = Convert.ToInt32(@params[0]);
			int keycode = Convert.ToInt32(@params[1]);
			int action = Convert.ToInt32(@params[2]);
			
			nibiruController.KeyEventHandler(playOrder, keycode, action);

			// The manager is set to pressed whatever the action field says; only the choice of
			// handler decides pressed versus released.
			nibituButtonManager.SetButtonState(keycode, NibiruObject.STATE_BUTTON_PRESSED);
		}
		catch(Exception)
		{
			CLog.LogError("NibiruObject onControllerKeyDown Exception");
		}

	}

	/// <summary>
	/// Same message format as key down; the manager state becomes none after the controller has
	/// been told.
	/// </summary>
	private void onControllerKeyUp(String message) 
	{
		try
		{
			String[] @params = message.Split(' ');
			
			int playOrder = Convert.ToInt32(@params[0]);
			int keycode = Convert.ToInt32(@params[1]);
			int action = Convert.ToInt32(@params[2]);
			
			nibiruController.KeyEventHandler(playOrder, keycode, action);

			nibituButtonManager.SetButtonState(keycode, NibiruObject.STATE_BUTTON_NONE);
		}
		catch(Exception)
		{
			CLog.LogError("NibiruObject onControllerKeyUp Exception");
		}
	}

	/// <summary>
	/// Field 0 is skipped, and fields 1 to 4 are left X, left Y, right X and right Y. float.Parse
	/// uses the current culture, so the decimal separator in the message must match it.
	/// </summary>
	private void onControllerStickEvent(String message) 
	{
		try
		{
			String[] @params = message.Split(' ');
			
			float axisLX = float.Parse(@params[1]);
			float axisLY = float.Parse(@params[2]);			
			float axisRX = float.Parse(@params[3]);
			float axisRY = float.Parse(@params[4]);

			nibiruController.AxisHandler(axisLX, axisLY, axisRX, axisRY);

			// Runs after AxisHandler, so the controller already holds the zeroed values when the
			// synthetic releases arrive.
			AxisChangeToZero(axisLX , axisLY);
		}
		catch(Exception)
		{
			CLog.LogError("NibiruObject onControllerStickEvent Exception");
		}
	}

	/// <summary>
	/// Messages other than the three known strings are ignored, and so is every message while
	/// nothing is subscribed.
	/// </summary>
	private void onDeviceStateChange(String message)
	{
		if(onControllerTypeChange != null)
		{
			if(message == "NIBIRU")
			{
				onControllerTypeChange(Devices.ControllerTypes.Nibiru);
			}
			else if(message == "HID")
			{
				onControllerTypeChange(Devices.ControllerTypes.Hid);
			}
			else if(message == "DISCONN")
 			{
				onControllerTypeChange(Devices.ControllerTypes.TouchScreen);
			}
		}
	}

	/// <summary>
	/// If the stick is now exactly zero, tests the previous left-stick position against each
	/// cardinal direction using the controller's threshold. For each direction that reads as held,
	/// it sends ACTION_UP for the D-pad code paired with it, always with player order 1.
	/// </summary>
	private void AxisChangeToZero(float m_axisLX , float m_axisLY){

		if(m_axisLX == 0 && m_axisLY == 0){

			// A south reading on the previous position releases KEYCODE_DPAD_UP and a north
			// reading releases KEYCODE_DPAD_DOWN; west pairs with left and east with right.
			if(ControllerMgr.GetDirectionButton("DirectionSouth",m_oldAxisLx,m_oldAxisLy,nibiruController.axisButtonSensitivity)){
				nibiruController.KeyEventHandler(1,NibiruObject.KEYCODE_DPAD_UP,NibiruObject.ACTION_UP);
			}

			if(ControllerMgr.GetDirectionButton("DirectionNorth",m_oldAxisLx,m_oldAxisLy,nibiruController.axisButtonSensitivity)){
				nibiruController.KeyEventHandler(1,NibiruObject.KEYCODE_DPAD_DOWN,NibiruObject.ACTION_UP);
			}

			if(ControllerMgr.GetDirectionButton("DirectionWest",m_oldAxisLx,m_oldAxisLy,nibiruController.axisButtonSensitivity)){
				nibiruController.KeyEventHandler(1,NibiruObject.KEYCODE_DPAD_LEFT,NibiruObject.ACTION_UP);
			}

			if(ControllerMgr.GetDirectionButton("DirectionEast",m_oldAxisLx,m_oldAxisLy,nibiruController.axisButtonSensitivity)){
				nibiruController.KeyEventHandler(1,NibiruObject.KEYCODE_DPAD_RIGHT,NibiruObject.ACTION_UP);
			}

		}

		// The previous position is updated on every event, zero or not, so releases are sent only
		// on the first zero event after movement.
		m_oldAxisLx = m_axisLX;
		m_oldAxisLy = m_axisLY;
	}

}
