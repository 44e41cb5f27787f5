// Stand-in for NGUI 2.x UIStretch: would size its object to the screen; holds its camera only,
// as nothing is laid out against the screen here.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
    public Camera uiCamera;

    public void ForceUpdate()
    {
    }
}
