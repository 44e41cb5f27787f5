// Stand-in for FingerGestures' PinchGesture: the data a pinch event hands to OnPinch.
public class PinchGesture
{
    // How much the gap between the two fingers changed.
    public float Delta { get; set; }
}
