/*
 * Switches every object in additionalObjects on and off together with this menu, in OnEnable and
 * OnDisable.
 */
using UnityEngine;

public class UIMenu : MonoBehaviour {
    public GameObject[] additionalObjects;

    void OnEnable() {
        foreach (GameObject obj in additionalObjects) {
            NGUITools.SetActive(obj, true);
        }
    }

    void OnDisable() {
        foreach (GameObject obj in additionalObjects) {
            NGUITools.SetActive(obj, false);
        }
    }
}
