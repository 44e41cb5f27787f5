/*
 * Blocks all keys through ControllerMgr while the dialog is enabled and lifts the filter when it
 * is disabled.
 */
using UnityEngine;

public class SettingChangeDialog : MonoBehaviour
{
    void OnEnable()
    {
        ControllerMgr.SetKeyFilterExcludeAll();
    }

    void OnDisable()
    {
        ControllerMgr.CloseKeyFilter();
    }
}
