/*
 * Turns the object's NewControlLabel on while it has focus and off when focus leaves.
 */
using UnityEngine;

public class SettingsControlabel : MonoBehaviour{

    NewControlLabel controlLabel;

    void OnFocus(bool focus)
    {
        controlLabel = gameObject.GetComponent<NewControlLabel>();
        controlLabel.enabled = focus;
    }
}
