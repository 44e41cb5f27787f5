using UnityEngine;

/// <summary>
/// Fits ability timings (milliseconds) to the frame rate: a phase shorter than one frame would pass
/// unseen between two frames, so it is stretched to one frame.
/// </summary>
public static class FPSCalculate
{
    // Unity's frame rate on mobiles when none is set.
    const int DEFAULT_FRAME_RATE = 30;

    public static void ModifyAbilityTimeByFPS(AbilityTimes times)
    {
        int frameRate = Application.targetFrameRate > 0 ? Application.targetFrameRate : DEFAULT_FRAME_RATE;
        int frameMs = Mathf.CeilToInt(1000f / frameRate);

        times.telling = AtLeastOneFrame(times.telling, frameMs);
        times.preHit = AtLeastOneFrame(times.preHit, frameMs);
        times.postHit = AtLeastOneFrame(times.postHit, frameMs);
        times.recover = AtLeastOneFrame(times.recover, frameMs);
    }

    static int AtLeastOneFrame(int phase, int frameMs)
    {
        return phase > 0 && phase < frameMs ? frameMs : phase;
    }
}
