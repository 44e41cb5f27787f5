// Stand-in for the ShadowProjector asset component: the transforms that cast the projected
// shadow; nothing is rendered.
using UnityEngine;

public class ShadowProjector : MonoBehaviour
{
    public Transform[] targets;
}
