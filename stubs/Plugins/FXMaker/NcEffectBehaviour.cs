// Stand-in for FX Maker's NcEffectBehaviour: the base of the effect scripts; the stand-in runs no
// effect animation.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
    // 1 = animating, 0 = finished, -1 = has no animation state.
    public virtual int GetAnimationState()
    {
        return -1;
    }

    public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
    {
    }
}
