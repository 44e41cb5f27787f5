// Stand-in for the NGUI HUD Text add-on's UIFollowTarget: the world target a UI element follows
// and the two cameras that map it; the stand-in does not move the element.
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;
}
