// Stand-in for the MotionBlurEffect camera image effect: nothing is rendered, so playing it does
// nothing.
using UnityEngine;

public static class MotionBlurEffect
{
    public static void PlayEffect(Camera camera, float fadeoutSpeed, bool isWhite, float toATime, Shader shader)
    {
    }
}
