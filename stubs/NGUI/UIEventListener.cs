// Stand-in for NGUI 2.x UIEventListener: the game only reads the parameter attached to an object
// (the drop-down items of UIPopupList carry their item string here).
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public object parameter;
}
