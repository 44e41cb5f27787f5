// Stand-in for FingerGestures' GestureRecognitionState: where a gesture's recognition stands.
public enum GestureRecognitionState
{
    Ready,
    InProgress,
    Ended
}
