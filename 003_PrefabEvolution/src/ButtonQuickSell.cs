/*
 * Turns a press of controller button 3, or a UI press, into either a normal sell or a held quick
 * sell of the item shown in the bag's info panel. Update steps a three-state machine each frame
 * and then DealKeyUp decides what a release means. Entering Wait schedules DoFakeSell through
 * InvokeRepeating; each tick removes one unit locally and moves to Hold. Every exit from Wait or
 * Hold with units removed goes through DoRealSell, which returns to Idle and sends one server sell
 * for all of them.
 */
using UnityEngine;

public class ButtonQuickSell : MonoBehaviour {
	public enum State {
		Idle,
		Wait,
		Hold,
	}

	private State m_state = State.Idle;

	private int m_tid;
	private int m_count;
	private int m_fakeSoldCount;

	private float m_startTime;
	private bool m_firstFlag;

	/// <summary>
	/// Entering Idle cancels the repeating tick; entering Wait snapshots the item's tid and stack.
	/// With the defaults a 3.2 s hold fakes sales at 2.0, 2.5 and 3.0 s after the press.
	/// </summary>
	private void SetState(State s) {
		switch (s) {
			case State.Idle:
				if (IsInvoking("DoFakeSell")) {
					CancelInvoke("DoFakeSell");
				}
				break;
			case State.Wait:
				InventoryItem inv = GetCurrentInventory();
				m_tid = inv.Prototype.tid;
				m_count = inv.Stack;
				m_fakeSoldCount = 0;
				m_startTime = Time.time;
				m_firstFlag = true;
				InvokeRepeating("DoFakeSell", m_duration, m_repeatRate);
				break;
			case State.Hold:
				break;
		}
		m_state = s;
	}

	public float m_duration = 2.0f;
	public float m_repeatRate = 0.5f;

	/// <summary>
	/// Static, so one switch enables the warning logs of every instance.
	/// </summary>
	static bool m_isLogOut = false; 
	bool IsLogOut { get { return m_isLogOut; } }

	// Use this for initialization
	void Start () {
	}

	void OnPress(bool isPressed) {
		if (IsLogOut) {
			CLog.LogWarning("OnPress: " + isPressed);
		}

		if (isPressed) {
			// These flags last one frame: Update consumes them and ClearKey resets them at its
			// end.
			m_isKeyDown = true;
		}
		else {
			m_isKeyUp = true;
		}
	}

	void OnEnable() {
		SetState(State.Idle);
	}

	void OnDisable() {
		switch (m_state) {
			case State.Idle:
				break;
			case State.Wait:
			case State.Hold:
				DoRealSell(Where.From_OnDisable);
				break;
		}
	}

	// Update is called once per frame
	void Update () {
		switch (m_state) {
		case State.Idle:
			DealStateIdle();
			break;
		case State.Wait:
			DealStateWait();
			break;
		case State.Hold:
			DealStateHold();
			break;
		}

		// Release is handled after the state step, so a press and release in the same frame go
		// Idle to Wait and straight back to Idle with a normal OnSell.
		DealKeyUp();

		ClearKey();
	}

	void ClearKey() {
		m_isKeyDown = false;
		m_isKeyUp = false;
	}

	bool CheckOperationValid() {
		// Presses count only while at most one screen is shown; a second screen blocks new presses
		// and, in DealKeyUp, ends any hold.
		int n = TUIScreenMgr.Instance.CountOfShownScreens();
		if (n > 1) {
			return false;
		}

		return true;
	}

	void DealStateIdle() {
		if (!CheckOperationValid()) {
			return;
		}

		if (ControllerMgr.GetButtonDown(3) || m_isKeyDown) {
			if (IsLogOut) {
				CLog.LogWarning("GetButtonDown(X)");
			}

			if (CheckDisable()) {
				return;
			}

			InventoryItem inv = GetCurrentInventory();
			if (inv == null) {
				return;
			}

			SetState(State.Wait);
		}
	}

	void DealStateWait() {
		DealCurrentInventoryChanged();
	}

	void DealStateHold() {
		DealCurrentInventoryChanged();
	}

	void DealCurrentInventoryChanged() {
		InventoryItem current = GetCurrentInventory();
		// With no item shown the tid is taken as 0, which differs from the snapshot and ends the
		// hold.
		int curTid = current != null ? current.Prototype.tid : 0;
		if (m_tid != curTid) {
			DoRealSell(Where.From_DifferentTid);
		}
	}

	void DealKeyUp() {
		if (!CheckOperationValid()) {
			if (m_state == State.Hold || m_state == State.Wait) {
				if (IsLogOut) {
					CLog.LogWarning("DoRealSell From_OverlayScreen when state is " + m_state);
				}
				DoRealSell(Where.From_OverlayScreen);
			}
			return;
		}

		if (ControllerMgr.GetButtonUp(3) || m_isKeyUp) {
			if (IsLogOut) {
				CLog.LogWarning("GetButtonUp(X)");
			}

			switch (m_state) {
				case State.Idle:
					break;
				// Released before the first tick, so no units were removed and the info panel's
				// normal sell flow opens instead.
				case State.Wait:
					SetState(State.Idle);
					UIScreenBag.Instance.inventoryInfo.OnSell();
					break;
				case State.Hold:
					DoRealSell(Where.From_KeyUp);
					break;
			}
		}
	}

	InventoryItem GetCurrentInventory() {
		var item = UIScreenBag.Instance.inventoryInfo.Inventory;

		return item;
	}

	bool CheckDisable() {
		if (BusyIndicator.IsShowingBlockedIndicator()) {
			return true;
		}

		return false;
	}

	void DoFakeSell() {
		if (m_state != State.Hold) {
			SetState(State.Hold);
		}


		if (IsLogOut && m_firstFlag) {
			float t = Time.time - m_startTime;
			CLog.LogWarning("First DoFakeSell comes after " + t);
			m_firstFlag = false;
		}


		bool ok = PlayerDataMgr.Instance.Inventory.FakeSell(m_tid, 1, false);
		if (IsLogOut) {
			CLog.LogWarning("DoFakeSell: " + ok + " " + Time.time);
		}
		if (ok) {
			m_fakeSoldCount++;

			SoundMgr.PlaySellSound();

			// m_count is the stack at press time, so a stack of 2 ends with a real sell of 2 on
			// the second tick.
			if (m_fakeSoldCount >= m_count) {
				DoRealSell(Where.From_SoldOut);
			}

			InventoryItem item = PlayerDataMgr.Instance.Inventory.Find(m_tid);
			PlayerDataMgr.Instance.Inventory.NotifyOnItemFakeSelled(item, m_fakeSoldCount);
		}
		else {
			DoRealSell(Where.From_FakeSellFail);
		}
	}



	enum Where {
		From_OnDisable,
		From_DifferentTid,
		From_KeyUp,
		From_SoldOut,
		From_FakeSellFail,
		From_OverlayScreen,
	}
	void DoRealSell(Where where) {
		SetState(State.Idle);
		// Idle is set first so no further tick runs; an exit with no units removed sends nothing.
		if (m_fakeSoldCount <= 0) {
			return;
		}

		if (IsLogOut) {
			CLog.LogWarning("DoRealSell " + where + " " + Time.time);
		}

		PlayerDataMgr.Instance.Inventory.RequestItemSell(m_tid, m_fakeSoldCount);
	}





	bool m_isKeyDown = false;
	bool m_isKeyUp = false;
}
