// Stand-in for NGUI 2.x UIDrawCall: only its Clipping modes are used (by UIPanel.clipping).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None,
        SoftClip,
    }
}
