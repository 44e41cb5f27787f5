/*
 * Orbits this camera around a target and zooms it, driven each frame by an Ouya gamepad and a HID
 * gamepad, and also by touch gestures. Both controller paths also drive the menu while it is
 * shown: they tune sliders, step up and down at a throttled rate, and on HID handle the confirm,
 * cancel and switch buttons. Rotation builds up in x and y, and every rotation path ends in
 * UpdateCamera, which rebuilds position and rotation from x, y, distance, target and bodyCenter.
 * Zoom narrows the field of view or shortens the orbit distance, depending on zoomMode. While the
 * component is enabled, touches that land on UI are filtered out.
 */
using UnityEngine;
using OuyaSDK;

public class CameraController : MonoBehaviour {
	private const OuyaPlayer player = OuyaPlayer.player1;

	public enum ZoomMode { FOV, Distance };
	public ZoomMode zoomMode;
	public float fieldOfViewFactor = 1;
	public float fieldOfViewMax = 90;
	public float fieldOfViewMin = 10;
	public Vector3 bodyCenter;
	public Transform target;
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	public float distance = 10f;
	public float distanceMax = 20;
	public float distanceMin = 1;
	public float distanceFactor = 1f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	public float joystickFieldOfViewFactor = 5;
	public float joystickRotateScale = 0.1f;
	public float joystickAxisSensitivity = 0.05f;
	public float standardFPS = 30f;
	public float gtMaxValue = 255f;
	public LayerMask touchMask;
	
	public float menuNavigateInterval = 0.25f;
	
	private float x = 0.0f;
	private float y = 0.0f;
	/// <summary>
	/// Earliest Time.time at which the next menu step is allowed. Both controller paths share it,
	/// so a step from either one blocks both for menuNavigateInterval seconds.
	/// </summary>
	private float m_nextMenuNavigateTime;
	
	private void Awake()
	{
	}
	
	private void OnDestroy()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateOuyaController();
		UpdateHIDController();
	}
	
	private void OnEnable()
	{
		// The filter is registered only while the component is enabled, so touches that hit UI
		// never reach the drag, pinch or tap handlers.
		FingerGestures.GlobalTouchFilter = GlobalTouchFilterDelegate;
	}
	
	private void OnDisable()
	{
		FingerGestures.GlobalTouchFilter = null;
	}
	
	/// <summary>
	/// Returns false, which rejects the touch, when finger gestures are disabled or when the UI
	/// camera's raycast hits something at that screen point.
	/// </summary>
	private bool GlobalTouchFilterDelegate(int fingerIndex, Vector2 position)
	{
		if (!UIDisableFingerGestures.FingerGesturesEnabled)
			return false;

		RaycastHit uiHit;
		return !UICamera.Raycast(position, out uiHit);
	}
	
	/// <summary>
	/// Adds or subtracts 360 once for values outside ±360, then clamps. For example, -370 becomes
	/// -10, which lies inside the default -20..80 range.
	/// </summary>
	private float ClampAngle(float angle, float min, float max) {
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
	
	/// <summary>
	/// Places the camera distance units behind the pivot, along the rotated -Z axis. With x = y = 0
	/// and distance 10, it sits at target + bodyCenter + (0, 0, -10) and looks along +Z. It needs
	/// target to be set.
	/// </summary>
	public void UpdateCamera()
	{	
		Quaternion rotation = Quaternion.Euler(y, x, 0);
	    Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position + bodyCenter;
		transform.rotation = rotation;
	    transform.position = position;
	}
	
	private void UpdateOuyaController()
	{
		// Scales frame time so that 1.0 means one frame at standardFPS. At 30 FPS, each tuning or
		// rotation term is applied once per frame at face value.
		float deltaTime = Time.deltaTime * standardFPS;
		if (MenuMgr.MenuVisible)
		{
			if (OuyaExampleCommon.GetButtonDown(KeyEnum.DPAD_DOWN, player))
			{
				if (MenuMgr.Instance)
					MenuMgr.Instance.TuneSliderSmall();
			}
			else if (OuyaExampleCommon.GetButtonDown(KeyEnum.DPAD_RIGHT, player))
			{
				if (MenuMgr.Instance)
					MenuMgr.Instance.TuneSliderLarge();
			}
			
			float axisX = OuyaExampleCommon.GetAxis(KeyEnum.AXIS_LSTICK_X, player);
			if (Mathf.Abs(axisX) > joystickAxisSensitivity)
			{
				// Stick X scales the slider step, so a full deflection moves the slider by
				// sliderTuneDelta per 30 FPS frame.
				MenuMgr.Instance.TuneSlider(MenuMgr.Instance.sliderTuneDelta * axisX * deltaTime);
			}
			
			if (m_nextMenuNavigateTime <= Time.time)
			{
				float axisY = OuyaExampleCommon.GetAxis(KeyEnum.AXIS_LSTICK_Y, player);
				if (Mathf.Abs(axisY) > joystickAxisSensitivity)
				{
					// Negative stick Y steps up and positive stick Y steps down; the timer is then
					// pushed ahead so that holding the stick repeats only every
					// menuNavigateInterval.
					if (axisY < 0)
						MenuMgr.Instance.NavigateUp();
					else
						MenuMgr.Instance.NavigateDown();
					
					m_nextMenuNavigateTime = Time.time + menuNavigateInterval;
				}
			}
		}
		
		if (target != null) 
		{
			float horizontalValue = OuyaExampleCommon.GetAxis(KeyEnum.AXIS_RSTICK_X, player);
			float verticalValue = OuyaExampleCommon.GetAxis(KeyEnum.AXIS_RSTICK_Y, player);
			
			// The triggers rotate only when the right stick is inside the dead zone. L2 subtracts
			// horizontal rotation and R2 adds it.
			if (Mathf.Abs(horizontalValue) + Mathf.Abs(verticalValue) < joystickAxisSensitivity)
			{
				// right stick is idle, use trigger controllers
				horizontalValue -= OuyaExampleCommon.GetAxis(KeyEnum.AXIS_L2, player);
				horizontalValue += OuyaExampleCommon.GetAxis(KeyEnum.AXIS_R2, player);
			}
			
			if (Mathf.Abs(horizontalValue) + Mathf.Abs(verticalValue) > joystickAxisSensitivity)
			{
				// At full deflection with default settings, x changes by 250 × 1 × 0.1 × 1 = 25
				// degrees per 30 FPS frame. Pitch is clamped afterwards; yaw is not.
				x -= xSpeed * horizontalValue * joystickRotateScale * deltaTime;
				y -= ySpeed * verticalValue * joystickRotateScale * deltaTime;
				y = ClampAngle(y, yMinLimit, yMaxLimit);
				UpdateCamera();
			}
			
			// Left stick Y zooms only while the menu is hidden, because the menu uses the same
			// axis for navigation.
			if (!MenuMgr.MenuVisible)
			{
				float axisY = OuyaExampleCommon.GetAxis(KeyEnum.AXIS_LSTICK_Y, player);
				if (Mathf.Abs(axisY) > joystickAxisSensitivity)
				{
					UpdateCameraZoom(axisY * joystickFieldOfViewFactor * deltaTime);
				}
			}
		}
	}	
	
	/// <summary>
	/// A positive delta zooms in in both modes. FOV mode lowers the field of view within
	/// fieldOfViewMin..fieldOfViewMax. Distance mode lowers the orbit distance within
	/// distanceMin..distanceMax and repositions the camera at once.
	/// </summary>
	private void UpdateCameraZoom(float delta)
	{
		switch (zoomMode)
		{
		case ZoomMode.FOV:
			float newFOV = this.camera.fieldOfView - delta;
			this.camera.fieldOfView = Mathf.Clamp(newFOV, fieldOfViewMin, fieldOfViewMax);
			break;
		case ZoomMode.Distance:
			distance -= delta;
			distance = Mathf.Clamp(distance, distanceMin, distanceMax);
			UpdateCamera();
			break;
		}
	}
	
	private void UpdateHIDController()
	{
		float deltaTime = Time.deltaTime * standardFPS;
		// While the menu is shown, Confirm activates the current item. Otherwise it opens the
		// menu, but only when a stage is selected (an index other than -1).
		if (Input.GetButtonUp("HIDNavigableConfirm"))
		{
			if (MenuMgr.MenuVisible)
			{
				((MenuMgr)MenuMgr.Instance).OnControllerConfirm();
			}
			else if (CharacterMgr.Instance.CurrentStageIndex != -1)
			{
				MenuMgr.ShowMenu(true);
			}
		}
		if (Input.GetButtonUp("HIDNavigableCancel"))
		{
			((MenuMgr)MenuMgr.Instance).OnControllerCancelOrBack();
		}
		if (Input.GetButtonUp("HIDSwitchMenu"))
		{
			MenuMgr.SwitchMenu();
		}
		
		if (Input.GetButtonUp("HIDNavigablePerviousSection") || Input.GetButtonUp("HIDNavigableNextSection"))
		{
			// Either section button toggles the stage between 0 and 1. From -1, it goes to 0.
			CharacterMgr.Instance.CurrentStageIndex = (CharacterMgr.Instance.CurrentStageIndex + 1) % 2;
		}
		
		if (MenuMgr.MenuVisible)
		{
			float horizontalNavigation = Input.GetAxis("HIDAnalogLeftX");
			// The D-pad is read only when the analog stick is inside the dead zone.
			if (Mathf.Abs(horizontalNavigation) <= joystickAxisSensitivity)
			{
				horizontalNavigation = Input.GetAxis("HIDDpadX");
			}
			if (Mathf.Abs(horizontalNavigation) > joystickAxisSensitivity)
			{
				MenuMgr.Instance.TuneSlider(MenuMgr.Instance.sliderTuneDelta * horizontalNavigation * deltaTime);
			}
			
			if (m_nextMenuNavigateTime <= Time.time)
			{
				float verticalNavigation = Input.GetAxis("HIDAnalogLeftY");
				if (Mathf.Abs(verticalNavigation) < joystickAxisSensitivity)
				{
					verticalNavigation = Input.GetAxis("HIDDpadY");
				}
				if (Mathf.Abs(verticalNavigation) > joystickAxisSensitivity)
				{
					if (verticalNavigation < 0)
						MenuMgr.Instance.NavigateUp();
					else
						MenuMgr.Instance.NavigateDown();
					
					m_nextMenuNavigateTime = Time.time + menuNavigateInterval;
				}
			}
		}
		
		if (target != null) 
		{
			float horizontalValue = Input.GetAxis("HIDAnalogRightX");
			float verticalValue = Input.GetAxis("HIDAnalogRightY");
			
			if (Mathf.Abs(horizontalValue) + Mathf.Abs(verticalValue) < joystickAxisSensitivity)
			{
				// right stick is idle, use trigger controllers
				horizontalValue -= Input.GetAxis("HIDAnalogLT");
				horizontalValue += Input.GetAxis("HIDAnalogRT");
			}
			
			if (Mathf.Abs(horizontalValue) + Mathf.Abs(verticalValue) > joystickAxisSensitivity)
			{
				x -= xSpeed * horizontalValue * joystickRotateScale * deltaTime;
				y -= ySpeed * verticalValue * joystickRotateScale * deltaTime;
				y = ClampAngle(y, yMinLimit, yMaxLimit);
				UpdateCamera();
			}
			
			if (!MenuMgr.MenuVisible)
			{
				float zoomValue = Input.GetAxis("HIDAnalogLeftY");
				if (Mathf.Abs(zoomValue) > joystickAxisSensitivity)
				{
					// The zoom delta uses the negated stick Y, which is the opposite sign from the
					// Ouya path.
					UpdateCameraZoom(-zoomValue * joystickFieldOfViewFactor * deltaTime);
				}
			}
		}
	}

	/// <summary>
	/// Acts only once the tap has ended. It casts against touchMask across the camera's clip range
	/// and sends OnFingerGesturesTap to the nearest hit.
	/// </summary>
	private void OnTap(TapGesture gesture)
	{
		if (gesture.State != GestureRecognitionState.Ended)
			return;

		Vector2 fingerPos = gesture.Position;
		Ray ray = this.camera.ScreenPointToRay(fingerPos);
		int mask = touchMask.value;
		float rayDistance = this.camera.farClipPlane - this.camera.nearClipPlane;
		RaycastHit[] hitInfos = Physics.RaycastAll(ray, rayDistance, mask);
		if (hitInfos.Length > 0)
		{
			RaycastHit hitInfo = hitInfos[0];
			// Scans all the hits and keeps the one with the smallest distance.
			foreach (RaycastHit candidate in hitInfos)
			{
				if (candidate.distance < hitInfo.distance)
					hitInfo = candidate;
			}
			hitInfo.transform.SendMessage("OnFingerGesturesTap");
		}
	}

	private void OnPinch(PinchGesture gesture)
	{
		// The pinch delta, scaled by distanceFactor, feeds the same zoom as the sticks, so
		// zoomMode decides whether the field of view or the distance changes.
		UpdateCameraZoom(gesture.Delta * distanceFactor);
	}

	private void OnDrag(DragGesture gesture)
	{
		if (target == null)
			return;

		Vector2 deltaMove = gesture.DeltaMove;
		if (deltaMove == Vector2.zero)
			return;
		// Unlike the stick paths, drag deltas are scaled by a fixed 0.02 rather than by frame
		// time. A 10-pixel horizontal drag turns the camera 250 × 10 × 0.02 = 50 degrees.
		x += xSpeed * deltaMove.x * 0.02f;
	    y -= ySpeed * deltaMove.y * 0.02f;
	    y = ClampAngle(y, yMinLimit, yMaxLimit);
		UpdateCamera();
	}
}
