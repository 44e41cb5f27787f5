/*
 * Keeps held, pressed-this-frame and released-this-frame flags for one input device, and lets a
 * subclass feed raw button levels into them. A subclass reports each level through
 * OnButtonChanged, which only queues it. UpdateButtonState must then run once per frame: it clears
 * last frame's edge flags, replays the queue and applies the shared filter mode. Queries read the
 * flags afterwards and return false for ids outside 0–26 or before InitButtonState has built the
 * table. The filter mode is static, so one setting governs every controller, while the allowed and
 * disallowed lists belong to each instance.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class AbstractController : MonoBehaviour 
{
	/// <summary>
	/// Button ids index the second dimension of m_buttonState, so BUTTONS_COUNT must stay one above
	/// the highest id (26 + 1 = 27).
	/// </summary>
	public const int BUTTON_A = 0;
	public const int BUTTON_B = 1;
	public const int BUTTON_Y = 2;
	public const int BUTTON_X = 3;
	public const int BUTTON_DOWN = 4;
	public const int BUTTON_UP = 5;
	public const int BUTTON_LEFT = 6;
	public const int BUTTON_RIGHT = 7;
	public const int BUTTON_CENTER = 8;
	public const int BUTTON_L1 = 9;
	public const int BUTTON_L2 = 10;
	public const int BUTTON_L3 = 11;
	public const int BUTTON_R1 = 12;
	public const int BUTTON_R2 = 13;
	public const int BUTTON_R3 = 14;
	public const int BUTTON_ANALOG_LEFT_UP = 15;
	public const int BUTTON_ANALOG_LEFT_DOWN = 16;
	public const int BUTTON_ANALOG_LEFT_LEFT = 17;
	public const int BUTTON_ANALOG_LEFT_RIGHT = 18;
	public const int BUTTON_ANALOG_RIGHT_UP = 19;
	public const int BUTTON_ANALOG_RIGHT_DOWN = 20;
	public const int BUTTON_ANALOG_RIGHT_LEFT = 21;
	public const int BUTTON_ANALOG_RIGHT_RIGHT = 22;
	public const int BUTTON_BACK = 23;
	public const int BUTTON_START = 24;
	public const int BUTTON_ROTATE_CLOCKWISE = 25;
	public const int BUTTON_ROTATE_ANTICLOCKWISE = 26;
	public const int BUTTON_INVALID = -1;
	private const int BUTTONS_COUNT = 27;
	
	public enum FilterMode
	{
		Normal,
		Allow,
		Disallow
	}
	
	/// <summary>
	/// Static, so it applies to all controllers at once; it is read only at the end of
	/// ApplyButtonInputs.
	/// </summary>
	public static FilterMode filterMode = FilterMode.Normal;
	
	
	/// <summary>
	/// These index the first dimension of m_buttonState; HELD is the level, while DOWN and UP are
	/// edges that last one update.
	/// </summary>
	public const int BUTTON_STATE_HELD = 0;
	public const int BUTTON_STATE_DOWN = 1;
	public const int BUTTON_STATE_UP = 2;
	private const int BUTTON_STATES_COUNT = 3;
	
	public const int AXIS_ANALOG_LEFT_X = 0;
	public const int AXIS_ANALOG_LEFT_Y = 1;
	public const int AXIS_ANALOG_RIGHT_X = 2;
	public const int AXIS_ANALOG_RIGHT_Y = 3;
	
	/// <summary>
	/// Null until InitButtonState runs; the query methods check for this, but SetButtonDown and
	/// SetButtonUp need the table to exist.
	/// </summary>
	private bool[,] m_buttonState;
	
	private List<int> m_allowedButtons = new List<int>();
	private List<int> m_disallowedButtons = new List<int>();

	private class ButtonChangeEvent
	{
		public int button;
		public bool down;
	
		public ButtonChangeEvent (int button, bool down)
		{
			this.button = button;
			this.down = down;
		}
	}
	
	private Queue<ButtonChangeEvent> m_buttonInputQueue = new Queue<ButtonChangeEvent>();
	
	protected void InitButtonState()
	{
		m_buttonState = new bool[BUTTON_STATES_COUNT, BUTTONS_COUNT];
		for (int k = 0; k < BUTTON_STATES_COUNT; k++)
		{
			for (int i = 0; i < BUTTONS_COUNT; i++)
			{
				m_buttonState[k, i] = false;
			}
		}
	}
	
	protected void UpdateButtonState()
	{
		// Clearing must come before the replay; in the other order, the edges set by this frame's
		// events would be wiped before any caller saw them.
		ClearLastFrameButtonState();
		ApplyButtonInputs();
	}
	
	//Button changes are queued and applied later in the update method, so every change during the frame is kept.
	protected void OnButtonChanged(int button, bool down)
	{
		m_buttonInputQueue.Enqueue(new ButtonChangeEvent(button, down));
	}
	
	private void ClearLastFrameButtonState()
	{
		for (int i = 0; i < BUTTONS_COUNT; i++)
		{
			// HELD is left alone, so a button kept down stays held across frames while its DOWN
			// edge lasts a single update.
			m_buttonState[BUTTON_STATE_DOWN, i] = false;
			m_buttonState[BUTTON_STATE_UP, i] = false;
		}
	}
	
	/// <summary>
	/// Sets an edge directly, bypassing the queue; it lasts until the next UpdateButtonState clears
	/// edges.
	/// </summary>
	public void SetButtonDown(int buttonId)
	{
		m_buttonState[BUTTON_STATE_DOWN, buttonId] = true;
	}
	
	public void SetButtonUp(int buttonId)
	{
		m_buttonState[BUTTON_STATE_UP, buttonId] = true;
	}
	
	public void ClearButtonState(int buttonId)
	{
		if (m_buttonState == null)
		{
			return;
		}
		m_buttonState[BUTTON_STATE_DOWN, buttonId] = false;
		m_buttonState[BUTTON_STATE_UP, buttonId] = false;
	}

	/// <summary>
	/// Unlike ClearButtonState this also drops HELD, so GetButton reports the button as up until a
	/// queued change with down true sets it again.
	/// </summary>
	public void ClearAllButtonState(int buttonId)
	{
		if (m_buttonState == null)
		{
			return;
		}
		m_buttonState[BUTTON_STATE_DOWN, buttonId] = false;
		m_buttonState[BUTTON_STATE_UP, buttonId] = false;
		m_buttonState[BUTTON_STATE_HELD, buttonId] = false;
	}

	public void ClearButtonState()
	{
		ClearLastFrameButtonState();
	}

	public void SetAllowedButtons(List<int> buttonIds)
	{
		// AddRange copies the ids, so later edits to the caller's list have no effect here.
		m_allowedButtons.Clear();
		m_allowedButtons.AddRange(buttonIds);
	}

	public void SetDisallowedButtons(List<int> buttonIds)
	{
		m_disallowedButtons.Clear();
		m_disallowedButtons.AddRange (buttonIds);
	}

	public void AddDisallowedButton(int buttonId)
	{
		// Keeps the list free of duplicates, so one RemoveDisallowedButton call fully removes an
		// id.
		if (!m_disallowedButtons.Contains(buttonId))
		{
			m_disallowedButtons.Add(buttonId);
		}
	}

	public bool RemoveDisallowedButton(int buttonId)
	{
		return m_disallowedButtons.Remove(buttonId);
	}
	
	private void ApplyButtonInputs()
	{
		while(m_buttonInputQueue.Count > 0)
		{
			ButtonChangeEvent change = m_buttonInputQueue.Dequeue();
			HandleButtonChanged(change.button, change.down);
		}
		
		//now we need to clear any keys that are being filtered by the current filter mode
		if (filterMode == FilterMode.Allow)
		{
			// Allow mode clears every id not listed, so an empty list suppresses all buttons;
			// because this runs after the replay, a filtered press never shows, not even as an
			// edge.
			for (int i = 0; i < BUTTONS_COUNT; i++)
			{
				if (!m_allowedButtons.Contains(i))
				{
					ClearAllButtonState(i);
				}
			}
		}
		else if (filterMode == FilterMode.Disallow)
		{
			// Disallow mode clears only the listed ids.
			foreach (int i in m_disallowedButtons)
			{
				ClearAllButtonState(i);
			}
		}
	}
	
	private void HandleButtonChanged(int button, bool down)
	{	
		//only set the state if the button state actually changed
		if (m_buttonState[BUTTON_STATE_HELD, button] == down)
		{ 
			return;
		}
		
		// The |= makes edges accumulate within a frame: the events (A, down) then (A, up) leave
		// HELD false with both DOWN and UP true.
		m_buttonState[BUTTON_STATE_UP, button] |= !down;
		m_buttonState[BUTTON_STATE_HELD, button] = down;
		m_buttonState[BUTTON_STATE_DOWN, button] |= down;
	}
	
	public abstract bool GetButton(string buttonName);
	
	/// <summary>
	/// Devices without analog axes inherit this constant 0, which ControllerMgr treats as no input.
	/// </summary>
	public virtual float GetAxis(int axisId)
	{
		return 0;
	}
	
	public bool GetButton(int buttonId)
	{
		if (buttonId < 0 || buttonId >= BUTTONS_COUNT || m_buttonState == null)
		{
			return false;
		}
		return m_buttonState[BUTTON_STATE_HELD, buttonId];
	}
	
	public bool GetButtonDown(int buttonId)
	{
		if (buttonId < 0 || buttonId >= BUTTONS_COUNT || m_buttonState == null)
		{
			return false;
		}
		return m_buttonState[BUTTON_STATE_DOWN, buttonId];
	}
	
	public bool GetButtonUp(int buttonId)
	{
		if (buttonId < 0 || buttonId >= BUTTONS_COUNT || m_buttonState == null)
		{
			return false;
		}
		return m_buttonState[BUTTON_STATE_UP, buttonId];
	}
}
