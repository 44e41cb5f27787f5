/*
 * Hides one set of objects, then shows another, so an object in both ends up active.
 */
using UnityEngine;

public class ButtonSwitchUI : MonoBehaviour
{

    public GameObject[] hideUIs;
    public GameObject[] showUIs;

    void OnClick()
    {
        Global.SetObjectsActive(hideUIs, false);
        Global.SetObjectsActive(showUIs, true);
    }
}
