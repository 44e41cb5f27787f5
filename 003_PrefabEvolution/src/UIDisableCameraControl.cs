/*
 * Keeps FingerGestures disabled while any instance is enabled, using a static count shared by all
 * instances. Enabling an instance raises the count and switches the component off. Disabling
 * lowers it and switches the component back on at zero. If FingerGestures is absent during
 * OnEnable, the increment is left to Start.
 */
using UnityEngine;

public class UIDisableCameraControl : MonoBehaviour {
    private static int s_disableCount = 0;

    private bool initialized = true;

    // Use this for initialization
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

    void IncreaseDisableCount() {
        s_disableCount++;
        if (s_disableCount > 0 && FingerGestures.Instance && FingerGestures.Instance.enabled) {
            FingerGestures.Instance.enabled = false;
        }
    }

    void DecreaseDisableCount() {
        s_disableCount--;
        // The disable that brings the count to zero or below turns gestures back on.
        if (s_disableCount <= 0 && FingerGestures.Instance && !FingerGestures.Instance.enabled) {
            FingerGestures.Instance.enabled = true;
        }
    }
}
