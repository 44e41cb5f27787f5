// Stand-in for FingerGestures' ContinuousGesturePhase: the phase of a gesture that lasts over
// several frames, such as a drag.
public enum ContinuousGesturePhase
{
    None,
    Started,
    Updated,
    Ended
}
