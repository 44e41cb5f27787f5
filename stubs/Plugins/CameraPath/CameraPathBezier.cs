// Stand-in for Camera Path's CameraPathBezier: the path's view settings (how the camera aims
// along it); no curve is evaluated.
using UnityEngine;

public class CameraPathBezier : MonoBehaviour
{
    public enum viewmodes
    {
        none,
        target
    }

    public viewmodes mode;
    public Transform target;
}
