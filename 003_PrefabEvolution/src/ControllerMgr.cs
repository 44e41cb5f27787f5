/*
 * Acts as the single persistent input hub. At Awake it gathers every AbstractController under its
 * GameObject, and its static button and axis queries ask each controller in turn, giving true if
 * any of them reports the button. Each frame, Update routes input through a fixed priority chain:
 * the focused UI item, directional navigation of currentTarget, the current screen, the navigation
 * bar and finally the pause key, stopping at the first handler that consumes it. Static filter
 * helpers set the shared filter mode and push allow or disallow lists to every controller. Static
 * tables turn stick readings and screen vectors into AttackDirection values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ControllerMgr : MonoBehaviour
{	
	// Button ids by pad label.
	public static class ButtonEnum
	{
		public const int A = AbstractController.BUTTON_A;
		public const int B = AbstractController.BUTTON_B;
		public const int X = AbstractController.BUTTON_X;
		public const int Y = AbstractController.BUTTON_Y;
		public const int L1 = AbstractController.BUTTON_L1;
		public const int L2 = AbstractController.BUTTON_L2;
	}

	/// <summary>
	/// Holds only B, which has the same id as ButtonEnum.B.
	/// </summary>
	public static class ButtonType
	{
		public const int B = AbstractController.BUTTON_B;
	}

	#region private member variables
	/// <summary>
	/// Seconds between repeated element steps while up or down is held; see UpdateNavigation.
	/// </summary>
	private const double depth = 0.3;
	/// <summary>
	/// Starts at MinValue so the first step is never delayed; each step pushes it depth seconds
	/// ahead.
	/// </summary>
	private DateTime coolTime = DateTime.MinValue;
	public AudioClip moveButtonClip;
	
	/// <summary>
	/// Checked together with each move's success; when false, a successful move plays no sound,
	/// clears no button and does not count as processed.
	/// </summary>
	public static bool moveClipOn = true;
	
	
	private INavigable _previousTarget = null;
	
	private INavigable _currentTarget = null;
	
	/// <summary>
	/// Mirrors the current target for viewing in the Inspector; it is null whenever the target is
	/// not a UnityEngine.Object.
	/// </summary>
	public UnityEngine.Object debugCurrentTarget = null;
	
	public INavigable currentTarget
	{
		get { return _currentTarget; }
		// Each assignment shifts the old target into _previousTarget, so only one step of history
		// is kept.
		set { _previousTarget = _currentTarget; _currentTarget = value; debugCurrentTarget = _currentTarget as UnityEngine.Object;}
	}
	
	//Call this to return to the previous target. This will cause the previous target to become the previous target
	public void ReturnToPreviousTarget()
	{
		// Bypasses the setter so the abandoned target is not recorded; because _previousTarget is
		// then nulled, a second call leaves no current target.
		_currentTarget = _previousTarget;
		_previousTarget = null;
		debugCurrentTarget = _currentTarget as UnityEngine.Object;
	}
	#endregion
	
	
  	/// <summary>
  	/// Indexed by GetScreenDirection: entries run by increasing angle from −π, one per 45° sector,
  	/// with +y as N.
  	/// </summary>
  	private static AttackDirection[] DIRECTION_MAPPING = new AttackDirection[]{AttackDirection.W, AttackDirection.SW, AttackDirection.S, AttackDirection.SE,
                                                                                AttackDirection.E, AttackDirection.NE, AttackDirection.N, AttackDirection.NW};
	#region Static direction tables
    /// <summary>
    /// Directions and MirrorDirections are paired by index, so each entry maps to its left–right
    /// reflection, e.g. E to W and NE to NW, with N and S unchanged.
    /// </summary>
    private static AttackDirection[] Directions = new AttackDirection[]{AttackDirection.E, AttackDirection.SE, AttackDirection.S, AttackDirection.SW,
                                                                       AttackDirection.W, AttackDirection.NW, AttackDirection.N, AttackDirection.NE};


    private static AttackDirection[] MirrorDirections = new AttackDirection[]{AttackDirection.W, AttackDirection.SW, AttackDirection.S, AttackDirection.SE,
                                                                             AttackDirection.E, AttackDirection.NE, AttackDirection.N, AttackDirection.NW};
	
	#endregion /* Static direction tables */
	
	
	#region private member variables
	
	/// <summary>
	/// Filled once in Awake, so controllers added under this object later are not seen by any
	/// query.
	/// </summary>
	private AbstractController[] _controllers;
	
	private static ControllerMgr s_instance = null;
	#endregion /* private member variables */
	
	public static ControllerMgr Instance
	{
		get { return s_instance; }
	}
	
	/// <summary>
	/// A second instance destroys its own GameObject at once, so only the first survives and
	/// persists across scene loads.
	/// </summary>
	private void Awake()
	{
		if (s_instance != null)
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			s_instance = this;
			GatherAllControllers();
			DontDestroyOnLoad(gameObject);
		}
	}
	
	public static void SetKeyFilter(List<int> buttonId)
	{
		// The mode is static on AbstractController and switches at once for all controllers; the
		// list still goes through the instance and is skipped if none exists.
		AbstractController.filterMode = AbstractController.FilterMode.Allow;
		SetAllowedButtons(buttonId);
	}
	
	public static void SetKeyFilterExcludeAll()
	{
		// An empty allow list makes ApplyButtonInputs clear every button each frame, silencing all
		// controller input.
		List<int> all = new List<int>();
		
		SetKeyFilter(all);
	}
	
	public static void SetKeyClose(List<int> buttonId)
	{
		AbstractController.filterMode = AbstractController.FilterMode.Disallow;
		SetDisallowedButtons(buttonId);
	}
	
	public static void CloseKeyFilter()
	{
		// Only the mode is reset; the stored allow and disallow lists stay in each controller
		// until replaced.
		AbstractController.filterMode = AbstractController.FilterMode.Normal;
	}

	// Singleton-based
	public static void AddDisallowedButton(int buttonId)
	{
		// Adds the id to each controller's disallowed list without changing the mode, so it takes
		// effect only while Disallow mode is on.
		if (s_instance != null)
		{
			s_instance.InstanceAddDisallowedButton(buttonId);
		}
	}

	public static bool RemoveDisallowedButton(int buttonId)
	{
		if (s_instance != null)
		{
			return s_instance.InstanceRemoveDisallowedButton(buttonId);
		}

		return false;
	}

	/// <summary>
	/// The order sets the priority: each handler that reports the input as consumed returns early,
	/// so lower handlers never see that frame's keys.
	/// </summary>
	private void Update()
	{
		TUIScreen screen = TUIScreenMgr.Instance.CurrentScreen;
		if(null != screen)
		{
			TUIFocusable current = screen.GetCurrentFocusedItem();
			if(null != current && current.DealKeys())
			{
				return;
			}
		}
		
		if(UpdateNavigation())
		{
			 return;
		}
		
		if(null != screen && screen.DealKeys())
		{
			 return;
		}
	
		if(UpdateNavigationBar())
		{
			return;
		}
		
		UpdateMenuKey();
	}


	void UpdateMenuKey()
	{
        // Skips while an allow filter is active, or when a screen manager exists and the current
        // screen is neither Fight nor ScreenPause.
        if (AbstractController.filterMode == AbstractController.FilterMode.Allow ||	
			(TUIScreenMgr.Instance!=null && 
			 TUIScreenMgr.Instance.GetCurrentScreen()!=UIObjects.UIScreen.Fight && TUIScreenMgr.Instance.GetCurrentScreen()!=UIObjects.UIScreen.ScreenPause))
        {
            return;
        }
		
		if(Input.GetKeyDown(KeyCode.Menu) || GetButtonDown(AbstractController.BUTTON_BACK)){
			
			// Pausing happens only in the Fighting state, and never during the PreFight stage.
			if(ClientStateMachine.Instance.CurrentState == ClientStateMachine.State.Fighting)
			{
				if(FightMgr.Instance.showState==FightMgr.State.PreFight){
					return ;
				}
				PauseManager.Instance.DoPause();
			}
		}
	}
	
	/// <summary>
	/// Returns true only when a navigation bar is shown, the current screen belongs to it, its
	/// screen component exists and that component consumes the keys.
	/// </summary>
	bool UpdateNavigationBar()
	{
		UIObjects.UIScreen currentNavigationBarScreen = TUIScreenMgr.Instance.CurrentNavigationBarScreen;
		if(!TUIScreenMgr.Instance.IsNavigationBarShow(currentNavigationBarScreen))
		{
			return false;
		}
		
		UIObjects.UIScreen currentScreen = TUIScreenMgr.Instance.GetCurrentScreen();
		if(!TUIScreenMgr.Instance.IsNavigationBarItemScreen(currentNavigationBarScreen, currentScreen))
		{
			return false;
		}
		
		TUIScreen navigationBarTUIScreenComponent = TUIScreenMgr.Instance.GetNavigationBarTUIScreenComponent(currentNavigationBarScreen);
		
		if(null == navigationBarTUIScreenComponent)
		{
			return false;
		}
		
		return navigationBarTUIScreenComponent.DealKeys();
	}
	
	private void GatherAllControllers()
	{
		_controllers = gameObject.transform.GetComponentsInChildren<AbstractController>();
	}

	private bool InstanceGetButton(string buttonName)
	{
		// Returns true as soon as any controller reports the button, so devices are combined with
		// a logical OR.
		foreach (AbstractController controller in _controllers)
		{
			if (controller.GetButton(buttonName))
			{
				return true;
			}   
		}
		
		return false;
	}
	
	private bool InstanceGetButton(int buttonId)
	{
		foreach(AbstractController controller in _controllers)
		{
			if (controller.GetButton(buttonId))
			{
				return true;
			}
		}
		
		return false;
	}
	
	private bool InstanceGetButtonDown(int buttonId)
	{
		foreach(AbstractController controller in _controllers)
		{
			if (controller.GetButtonDown(buttonId))
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// The modifier is written only when a controller matched; otherwise the caller's value stays
	/// untouched.
	/// </summary>
	private bool InstanceGetButtonDown(int buttonId, ref float modifier)
	{
		foreach (AbstractController controller in _controllers)
		{
			if (controller.GetButtonDown(buttonId))
			{
				modifier = GetModifier(controller, buttonId);
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Turns the left stick's slant into a value in [-1, 1] for a horizontal or vertical direction
	/// press. For a left/right press with right = 0.5 and up = 0.25, modifier = -0.25 / 0.5 = -0.5.
	/// A zero divisor gives 0, and other buttons give 0.
	/// </summary>
	private float GetModifier(AbstractController controller, int button)
	{
		float right = controller.GetAxis(AbstractController.AXIS_ANALOG_LEFT_X);
		float up = controller.GetAxis(AbstractController.AXIS_ANALOG_LEFT_Y);
		
		float modifier = 0.0f;
		
		switch(button)
		{
			case AbstractController.BUTTON_ANALOG_LEFT_LEFT:
				case AbstractController.BUTTON_ANALOG_LEFT_RIGHT:
				modifier = (right == 0) ? 0 : -up / right;
				break;
				
				case AbstractController.BUTTON_ANALOG_LEFT_UP:
				case AbstractController.BUTTON_ANALOG_LEFT_DOWN:
				modifier = (up == 0) ? 0 : right / up;
				break;
		}
		
		// Bounds the ratio when the stick leans toward the other axis: right = 0.2 and up = 0.8 on
		// a left/right press gives -4, clamped to -1.
		modifier = Mathf.Clamp(modifier, -1.0f, 1.0f);
		
		return modifier;
	}
	
	private void InstanceSetButtonDown(int buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.SetButtonDown(buttonId);
		}
	}
	
	private void InstanceSetButtonUp(int buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.SetButtonUp(buttonId);
		}
	}
	
	/// <summary>
	/// ClearButtonState resets only the DOWN and UP edges, so a held button stays held.
	/// </summary>
	private void InstanceClearButton(int buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.ClearButtonState(buttonId);
		}
	}
	
	private void InstanceClearButton()
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.ClearButtonState();
		}
	}
	
	private void InstanceSetAllowedButtons(List<int> buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.SetAllowedButtons(buttonId);
		}
	}
	
	private void InstanceSetDisallowedButtons(List<int> buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.SetDisallowedButtons(buttonId);
		}
	}

	private void InstanceAddDisallowedButton(int buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			controller.AddDisallowedButton(buttonId);
		}
	}

	private bool InstanceRemoveDisallowedButton(int buttonId)
	{
		bool removed = false;

		foreach (AbstractController controller in _controllers)
		{
			// The |= keeps the loop visiting every controller, with no short-circuit, and yields
			// true if any list held the id.
			removed |= controller.RemoveDisallowedButton(buttonId);
		}

		return removed;
	}

	private bool InstanceGetButtonUp(int buttonId)
	{
		foreach (AbstractController controller in _controllers)
		{
			if (controller.GetButtonUp(buttonId))
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// The first controller with a non-zero reading wins, in the order GetComponentsInChildren
	/// returned them.
	/// </summary>
	private float InstanceGetAxis(int axisId)
	{
		foreach (AbstractController controller in _controllers)
		{
			float value = controller.GetAxis(axisId);
			if (Mathf.Abs(value) > 0)
			{
				return value;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Every static query returns false or 0 when no instance exists yet, so calls made before
	/// Awake read as no input.
	/// </summary>
	public static bool GetButton(string buttonName)
	{
		if (s_instance == null)
		{
			return false;
		}
		
		return s_instance.InstanceGetButton(buttonName);
	}
	
	public static float GetAxis(int axisId)
	{
		if (s_instance == null)
		{
			return 0;
		}
		
		return s_instance.InstanceGetAxis(axisId);
	}
	
	public static bool GetButton(int buttonId)
	{
		if (s_instance == null)
		{
			return false;
		}
		
		return s_instance.InstanceGetButton(buttonId);
	}
	
	public static bool GetButtonDown(int buttonId)
	{
		if (s_instance == null)
		{
			return false;
		}
		
		return s_instance.InstanceGetButtonDown(buttonId);
	}
	
	/// <summary>
	/// Translates the UI button type to an id through TUIKey, then follows the int overload.
	/// </summary>
	public static bool GetButtonDown(ControllerButtonType button)
	{
		return GetButtonDown(TUIKey.ButtonTypeToButtonId(button));
	}
	
	public static bool GetButtonDown(int buttonId, ref float modifier)
	{
		if (s_instance == null)
		{
			return false;
		}
		
		return s_instance.InstanceGetButtonDown(buttonId, ref modifier);
	}
	
	public static bool GetButtonUp(int buttonId)
	{
		if (s_instance == null)
		{
			return false;
		}
		
		return s_instance.InstanceGetButtonUp(buttonId);
	}
	
	public static void SetButtonDown(int buttonId)
	{
		if (s_instance != null)
		{
			s_instance.InstanceSetButtonDown(buttonId);
		}
	}
	
	public static void SetButtonUp(int buttonId)
	{
		if (s_instance != null)
		{
			s_instance.InstanceSetButtonUp(buttonId);
		}
	}
	
	public static void ClearButton(int buttonId)
	{
		if (s_instance != null)
		{
			s_instance.InstanceClearButton(buttonId);
		}
	}
	
	public static void ClearButton()
	{
		if (s_instance != null)
		{
			s_instance.InstanceClearButton();
		}
	}
	
	private static void SetAllowedButtons(List<int> buttodId)
	{
		if (s_instance != null)
		{
			s_instance.InstanceSetAllowedButtons(buttodId);
		}
	}
	
	public static void SetDisallowedButtons(List<int> buttodId)
	{
		if (s_instance != null)
		{
			s_instance.InstanceSetDisallowedButtons(buttodId);
		}
	}
	
    /// <summary>
    /// Lets controllers route the eight direction names to GetDirectionButton instead of a mapped
    /// button.
    /// </summary>
    public static bool IsDirectionButton(string buttonName)
    {
        return buttonName == GameButtons.DIRECTION_E ||
               buttonName == GameButtons.DIRECTION_SE ||
               buttonName == GameButtons.DIRECTION_S ||
               buttonName == GameButtons.DIRECTION_SW ||
               buttonName == GameButtons.DIRECTION_W ||
               buttonName == GameButtons.DIRECTION_NW ||
               buttonName == GameButtons.DIRECTION_N ||
               buttonName == GameButtons.DIRECTION_NE;
    }
    /// <summary>
    /// Each axis is thresholded separately. With sensitivity 0.05, x = 0.3 and y = -0.2 set east
    /// and south, so SE is true while E and S are false. Cardinal names need the other axis inside
    /// the dead zone, and +y counts as north.
    /// </summary>
    public static bool GetDirectionButton(string buttonName, float x, float y, float axisButtonSensitivity)
    {
        bool north = y >  axisButtonSensitivity;
        bool south = y < -axisButtonSensitivity;
        bool west  = x < -axisButtonSensitivity;
        bool east  = x >  axisButtonSensitivity;

        switch (buttonName)
        {
            case GameButtons.DIRECTION_E:
                return (east && !north && !south);
            case GameButtons.DIRECTION_SE:
                return (south && east);
            case GameButtons.DIRECTION_S:
                return (south && !east && !west);
            case GameButtons.DIRECTION_SW:
                return (south && west);
            case GameButtons.DIRECTION_W:
                return (west  && !south && !north);
            case GameButtons.DIRECTION_NW:
                return (north && west);
            case GameButtons.DIRECTION_N:
                return (north && !west && !east);
            case GameButtons.DIRECTION_NE:
                return (north && east);
        }
        return false;
    }
    /// <summary>
    /// The atan2 angle is shifted by 9π/8 and divided into 45° sectors. For to − from = (1, 0) the
    /// angle is 0, (0 + 9π/8)/(π/4) = 4.5 gives index 4, which is E; (0, 1) gives 6.5, index 6, N.
    /// The % 8 folds angle π (8.5) back to index 0, W.
    /// </summary>
    public static AttackDirection GetScreenDirection(Vector2 from, Vector2 to)
    {
        float deltaX = to.x - from.x;
        float deltaY = to.y - from.y;

        float angle = Mathf.Atan2(deltaY, deltaX);

        int index = (int)((angle + 9 * Mathf.PI / 8) / (Mathf.PI / 4.0f)) % 8;

        AttackDirection direction = DIRECTION_MAPPING[index];

        return direction;
    }
    
	public static AttackDirection GetMirrorDirection(AttackDirection direction)
    {
        for(int i = 0; i < Directions.Length; i++)
        {
            if (Directions[i] == direction)
            {
                return MirrorDirections[i];
            }
        }
        // Straight, or any value not in Directions, falls through to this return.
        return AttackDirection.Straight;
    }
	
	#region Navigation

	//This method navigates a UI component in the direction requested. This allows for dynamic navigation, as opposed to the predefined navigation elements in iOS
	//Should return bool, true if an event has been processed by this input method.
	bool UpdateNavigation()
	{
		bool eventProcessed = false;
		
		INavigable target = _currentTarget;
		
		if(target == null)
		{
			return false;
		}
		
		//down, up , left, right : digital & analog
		bool up = GetButtonDown(AbstractController.BUTTON_UP) || GetButtonDown(AbstractController.BUTTON_ANALOG_LEFT_UP) || GetButton(AbstractController.BUTTON_UP) || GetButton(AbstractController.BUTTON_ANALOG_LEFT_UP);
		bool down = GetButtonDown(AbstractController.BUTTON_DOWN) || GetButtonDown(AbstractController.BUTTON_ANALOG_LEFT_DOWN) || GetButton(AbstractController.BUTTON_DOWN) || GetButton(AbstractController.BUTTON_ANALOG_LEFT_DOWN);
		bool goleft = GetButtonDown(AbstractController.BUTTON_LEFT) || GetButtonDown(AbstractController.BUTTON_ANALOG_LEFT_LEFT);
		bool goright = GetButtonDown(AbstractController.BUTTON_RIGHT) || GetButtonDown(AbstractController.BUTTON_ANALOG_LEFT_RIGHT);
		
		// In this mode up/down step through elements, throttled by coolTime, and left/right switch
		// sections; otherwise the roles are swapped.
		if(target.IsSwitchSectionByLeftRightKey())
		{
			if(up)
			{
				// With depth = 0.3, holding up steps at most once every 0.3 s, even though up
				// stays true every frame.
				if (System.DateTime.Now >= coolTime)
				{
					coolTime = System.DateTime.Now.AddSeconds(depth);
					bool ret = target.PreviousElement();
					if(ret && moveClipOn){
						if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
						// Clearing the edges keeps later handlers in this frame from seeing the
						// same press.
						ClearButtonUp();
						eventProcessed = true;
					}
				}
			}
			else if(down)
			{
				if (System.DateTime.Now >= coolTime)
				{
					coolTime = System.DateTime.Now.AddSeconds(depth);
					bool ret = target.NextElement();
					if(ret && moveClipOn){
						if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
						ClearButtonDown();
						eventProcessed = true;
					}
				}
			}
			
			// Not an else-if of the vertical check, so a vertical and a horizontal move can both
			// happen in one frame.
			if(goleft)
			{
				bool ret = target.PerviousSection();
				if(ret && moveClipOn){
					if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
					ClearButtonLeft();
					eventProcessed = true;
				}
			}
			else if(goright)
			{
				bool ret = target.NextSection();
				if(ret && moveClipOn){
					if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
					ClearButtonRight();
					eventProcessed = true;
				}
			}
		}
		else
		{
			//Switch Focusable Item Vertically.
			if(up)
			{
				bool ret = target.PerviousSection();
				if(ret && moveClipOn){
					if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
					ClearButtonUp();
					eventProcessed = true;
				}
			}
			else if(down)
			{
				bool ret = target.NextSection();
				if(ret && moveClipOn){
					if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
					ClearButtonDown();
					eventProcessed = true;
				}
			}
			
			//Switch Focusable Item Horizontally.
			if(goleft)
			{
				bool ret = target.PreviousElement();
				if(ret && moveClipOn){
					if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
					ClearButtonLeft();
					eventProcessed = true;
				}
			}
			else if(goright)
			{
				bool ret = target.NextElement();
				if(ret && moveClipOn){
					if(SoundEffectsSettingState.soundEffectsOn){NGUITools.PlaySound(moveButtonClip);}
					ClearButtonRight();
					eventProcessed = true;
				}
			}
		}
		
		// Confirm is checked after movement in the same pass, so a move and a confirm can both be
		// processed in one frame.
		if(GetButtonDown(AbstractController.BUTTON_A))
		{
			bool ret = target.Confirm();
			if(ret){
				// Unlike the direction clears, this runs even during a tutorial.
				ClearButtonOK();
				eventProcessed = true;
			}
		}
		
		return eventProcessed;
	}

	void ClearButtonUp()
	{
		// During a tutorial the edges are left in place, so later handlers still receive the
		// direction.
		if(!TutorialConller.Instance.tutorialing)
		{
			ClearButton(AbstractController.BUTTON_UP);
			ClearButton(AbstractController.BUTTON_ANALOG_LEFT_UP);
		}
	}
	
	void ClearButtonDown()
	{
		if(!TutorialConller.Instance.tutorialing)
		{
			ClearButton(AbstractController.BUTTON_DOWN);
			ClearButton(AbstractController.BUTTON_ANALOG_LEFT_DOWN);
		}
	}
	
	void ClearButtonLeft()
	{
		if(!TutorialConller.Instance.tutorialing)
		{
			ClearButton(AbstractController.BUTTON_LEFT);
			ClearButton(AbstractController.BUTTON_ANALOG_LEFT_LEFT);
		}
	}
	
	void ClearButtonRight()
	{
		if(!TutorialConller.Instance.tutorialing)
		{
			ClearButton(AbstractController.BUTTON_RIGHT);
			ClearButton(AbstractController.BUTTON_ANALOG_LEFT_RIGHT);
		}
	}
	
	void ClearButtonOK()
	{
		ClearButton(AbstractController.BUTTON_A);
	}
	
	void ClearButtonBack()
	{
		if(!TutorialConller.Instance.tutorialing)
		{
			ClearButton(AbstractController.BUTTON_B);
			ClearButton(AbstractController.BUTTON_BACK);
		}
	}
	#endregion
	
	/// <summary>
	/// Paired with INPUT_DIRECTIONS by index; analog ids are checked before digital ones, and the
	/// first pressed entry decides.
	/// </summary>
	private static int[] DIRECTION_BUTTONS = new int[]
	{
		AbstractController.BUTTON_ANALOG_LEFT_LEFT, AbstractController.BUTTON_ANALOG_LEFT_RIGHT, AbstractController.BUTTON_ANALOG_LEFT_UP, AbstractController.BUTTON_ANALOG_LEFT_DOWN, 
		AbstractController.BUTTON_LEFT, AbstractController.BUTTON_RIGHT, AbstractController.BUTTON_UP, AbstractController.BUTTON_DOWN
	};
	
	private static AttackDirection[] INPUT_DIRECTIONS = new AttackDirection[]
	{
		AttackDirection.E, AttackDirection.W, AttackDirection.N, AttackDirection.S, 
		AttackDirection.E, AttackDirection.W, AttackDirection.N, AttackDirection.S,
	};
	
	/// <summary>
	/// Returns Straight when none of the direction buttons was pressed this frame; the modifier
	/// then keeps its prior value.
	/// </summary>
	public static AttackDirection GetInputDirectionDown(ref float modifier)
	{
		for (int i = 0; i < DIRECTION_BUTTONS.Length; i++)
		{
			if (GetButtonDown(DIRECTION_BUTTONS[i], ref modifier))
			{
				return INPUT_DIRECTIONS[i];
			}
		}
		
		return AttackDirection.Straight;
	}
}
