/*
 * Closes the screen the screen manager currently shows when CloseCurrentScreen runs.
 */
using UnityEngine;
using static UIObjects;

public class ButtonCloseCurrentScreen : MonoBehaviour
{
    void CloseCurrentScreen()
    {
        TUIScreenMgr.Instance.CloseCurrentScreen();
    }
}
