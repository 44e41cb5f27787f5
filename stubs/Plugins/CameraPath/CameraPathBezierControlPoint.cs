// Stand-in for Camera Path's CameraPathBezierControlPoint: a point of the path with the camera's
// field of view there.
using UnityEngine;

public class CameraPathBezierControlPoint : MonoBehaviour
{
    public float FOV = 60f;
}
