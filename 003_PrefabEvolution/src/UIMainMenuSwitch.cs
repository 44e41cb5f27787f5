/*
 * Logs the click and activates the assigned main menu object, if there is one.
 */
using UnityEngine;

public class UIMainMenuSwitch : MonoBehaviour {
    public GameObject mainMenu;

    void OnClick() {
        Debug.Log("UIMainMenuSwitch OnClick");
        if (mainMenu) NGUITools.SetActive(mainMenu, true);
    }
}
