/*
 * Counts enabled instances in a static counter, and FingerGesturesEnabled reports true only when
 * that count is zero. OnEnable increments the count and OnDisable decrements it. An enable that
 * happens before FingerGestures exists is counted in Start instead.
 */
using UnityEngine;

public class UIDisableFingerGestures : MonoBehaviour {
	private bool initialized = true;
	private static int s_disableCount = 0;
	
	public static bool FingerGesturesEnabled {
		get {
			return s_disableCount == 0;
		}
	}

	void Start() {
		if (!initialized) {
			IncreaseDisableCount();
			initialized = true;
		}
	}

    void OnEnable() {
		if (FingerGestures.Instance == null) {
			initialized = false;
			return;
		}
		
		IncreaseDisableCount();
    }

    void OnDisable() {
		DecreaseDisableCount();
	}

    private void IncreaseDisableCount() {
        s_disableCount++;
    }

    private void DecreaseDisableCount() {
        s_disableCount--;
    }
}
