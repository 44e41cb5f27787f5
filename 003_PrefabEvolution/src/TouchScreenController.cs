/*
 * Turns touch swipes and drags into the shared button ids, reading them one way for fighting,
 * another for section navigation and a third for camera rotation. Gesture callbacks only write a
 * pending direction and move. At the end of each Update, UpdateFingerGestures promotes the pending
 * pair to the current one and clears the pending direction. A gesture therefore reaches the
 * buttons on the Update after it is promoted and is dropped on the one after that, unless the same
 * direction arrives again. A global touch filter ignores every touch while disabled and any touch
 * that lands on NGUI UI.
 */
using UnityEngine;

public class TouchScreenController : AbstractController 
{
	public enum SwipeToButtonType
	{
		ForFight,
		ForSection,
		ForRotate
	}

	/// <summary>
	/// Current direction, read by the button mapping and by GetButton; the m_new fields hold the
	/// pending values written by gesture callbacks.
	/// </summary>
	private FingerGestures.SwipeDirection m_swipeDirection;
	private FingerGestures.SwipeDirection m_newSwipeDirection;
	private Vector2 m_swipeMove = Vector2.zero;
	private Vector2 m_newSwipeMove = Vector2.zero;

	/// <summary>
	/// Realtime in seconds of the last drag that was accepted.
	/// </summary>
	private float m_lastTime = 0.0f;
	/// <summary>
	/// Minimum number of seconds between accepted drags.
	/// </summary>
	public float touchSensitivity = 0.2f;

	private static TouchScreenController s_instance;
	/// <summary>
	/// Set in Awake, so the most recently awakened instance wins.
	/// </summary>
	public static TouchScreenController Instance { get { return s_instance; } }
	
	private bool m_enabled = false;

	private SwipeToButtonType m_type;

	public SwipeToButtonType Type 
	{
		get
		{
			return m_type;
		}
		set
		{
			m_type = value;
		}
	}
	
	/// <summary>
	/// Uses fight mode when called with no argument.
	/// </summary>
	public void Enable(SwipeToButtonType type = SwipeToButtonType.ForFight)
	{
		m_type = type;
		m_enabled = true;
	}
	
	public void Disable()
	{
		// Stops UpdateButtons and the touch filter, leaving the last states passed to
		// OnButtonChanged as they were.
		m_enabled = false;
	}

	void Awake()
	{
		s_instance = this;

		InitButtonState();
		// Setting the filter here applies it to all FingerGestures input, not only to this object.
		FingerGestures.GlobalTouchFilter = FingerGesturesGlobalFilter;
	}

	private void Update()
	{
		UpdateButtons();
		UpdateButtonState();
		UpdateFingerGestures();
	}

	private void UpdateButtons()
	{
		if(!m_enabled) return;

		switch(m_type)
		{
		case SwipeToButtonType.ForFight:
			DealTypeForFight();
			break;
		case SwipeToButtonType.ForSection:
			DealTypeForSection();
			break;
		case SwipeToButtonType.ForRotate:
			DealTypeForRotate();
			break;
		}

	}

	private void DealTypeForFight()
	{
		// Diagonal swipes count as west or east, and only straight up or straight down counts as
		// north or south. Each result drives both the LEFT/RIGHT/UP/DOWN ids and the compass ids.
		bool isWest = m_swipeDirection == FingerGestures.SwipeDirection.Left || m_swipeDirection == FingerGestures.SwipeDirection.DownLeft || m_swipeDirection == FingerGestures.SwipeDirection.UpLeft;
		bool isEast = m_swipeDirection == FingerGestures.SwipeDirection.Right || m_swipeDirection == FingerGestures.SwipeDirection.DownRight || m_swipeDirection == FingerGestures.SwipeDirection.UpRight;
		bool isNorth = m_swipeDirection == FingerGestures.SwipeDirection.Up;
		bool isSouth = m_swipeDirection == FingerGestures.SwipeDirection.Down;

		OnButtonChanged((int)ControllerBtnId.DIRECTION_LEFT,isWest);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_RIGHT,isEast);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_UP,isNorth);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_DOWN,isSouth);

		OnButtonChanged((int)ControllerBtnId.DIRECTION_WEST,isWest);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_EAST,isEast);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_NORTH,isNorth);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_SOUTH,isSouth);
	}

	private void DealTypeForSection()
	{
		// Each id is pressed by the swipe in the opposite direction; for example, a right swipe
		// presses DIRECTION_LEFT.
		OnButtonChanged((int)ControllerBtnId.DIRECTION_LEFT,m_swipeDirection == FingerGestures.SwipeDirection.Right);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_RIGHT,m_swipeDirection == FingerGestures.SwipeDirection.Left);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_UP,m_swipeDirection == FingerGestures.SwipeDirection.Down);
		OnButtonChanged((int)ControllerBtnId.DIRECTION_DOWN,m_swipeDirection == FingerGestures.SwipeDirection.Up);
	}

	private void DealTypeForRotate()
	{
		bool isRotateClockwise = m_swipeDirection == FingerGestures.SwipeDirection.Left || m_swipeDirection == FingerGestures.SwipeDirection.DownLeft || m_swipeDirection == FingerGestures.SwipeDirection.UpLeft;
		bool isRotateAnticlockwise = m_swipeDirection == FingerGestures.SwipeDirection.Right || m_swipeDirection == FingerGestures.SwipeDirection.DownRight || m_swipeDirection == FingerGestures.SwipeDirection.UpRight;
		OnButtonChanged((int)ControllerBtnId.CAMERA_ROTATE_CLOCKWISE,isRotateClockwise);
		OnButtonChanged((int)ControllerBtnId.CAMERA_ROTATE_ANTICLOCKWISE,isRotateAnticlockwise);
	}

	private void UpdateFingerGestures()
	{
		// Promoting only on change keeps the current direction when the pending one repeats it. A
		// pending None left over from the previous frame clears it.
		if(m_swipeDirection != m_newSwipeDirection)
		{
			m_swipeDirection = m_newSwipeDirection;
			m_swipeMove = m_newSwipeMove;
		}

		if(m_newSwipeDirection != FingerGestures.SwipeDirection.None)
		{
			m_newSwipeDirection = FingerGestures.SwipeDirection.None;
		}

	}

	private bool FingerGesturesGlobalFilter( int fingerIndex, Vector2 position )
	{
		if(!m_enabled) return false;
		
		RaycastHit hit;
		// A hit on the UI camera means the touch is over a widget, so it is not treated as a
		// gesture.
		if(UICamera.Raycast(position, out hit)){
			return false;
		} 
		else
		{
			return true;
		}
	}

	private void OnBlockPress(bool isPressed)
	{
		OnButtonChanged((int)ControllerBtnId.BLOCK,isPressed);
	}

	private void OnLeftDodgePress(bool isPressed)
	{
		OnButtonChanged((int)ControllerBtnId.DODGE_LEFT,isPressed);
	}

	private void OnRightDodgePress(bool isPressed)
	{
		OnButtonChanged((int)ControllerBtnId.DODGE_RIGHT,isPressed);
	}

	public override bool GetButton(string buttonName)
	{
		// Only exact cardinal swipes answer true here. Diagonals, which DealTypeForFight counts as
		// west or east, give false.
		switch(buttonName)
		{
		case "DirectionEast":
			return m_swipeDirection == FingerGestures.SwipeDirection.Right;
		case "DirectionSouth":
			return m_swipeDirection == FingerGestures.SwipeDirection.Down;
		case "DirectionWest":
			return m_swipeDirection == FingerGestures.SwipeDirection.Left;
		case "DirectionNorth":
			return m_swipeDirection == FingerGestures.SwipeDirection.Up;
		}
		return false;
	}
	
	public override float GetAxis(int axisId)
	{
		// With no stored move, every axis reads 0.
		if(m_swipeMove == Vector2.zero) return 0;
		
		Vector2 moveNormalized = m_swipeMove;
		// Only the direction of the move is kept: a move of (3, 4) gives 0.6 on axis 0 and 0.8 on
		// axis 1.
		moveNormalized.Normalize();
		
		switch(axisId)
		{
		case 0:
			return moveNormalized.x;
		case 1:
			return moveNormalized.y;
		default:
			return 0;
		}
		
		
	}
	
	private void OnSwipe(SwipeGesture gesture)
	{
		// Only a finished swipe is recorded; earlier states of the gesture are ignored.
		if (gesture.State != GestureRecognitionState.Ended)
			return;
		
		m_newSwipeDirection = gesture.Direction;
		m_newSwipeMove = gesture.Move;
	}

	private void OnDrag(SmashDragGesture gesture)
	{
		// With the default 0.2 s, drags at 10.0 s, 10.1 s and 10.25 s record only the first and
		// third.
		if(Time.realtimeSinceStartup - m_lastTime > touchSensitivity)
		{
			m_lastTime = Time.realtimeSinceStartup;
			
			m_newSwipeDirection = gesture.Direction;
			m_newSwipeMove = gesture.DeltaMove;
		}
	}
	
}
