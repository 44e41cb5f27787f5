// Stand-in for FingerGestures' SwipeGesture: the data a swipe event hands to OnSwipe.
using UnityEngine;

public class SwipeGesture
{
    public GestureRecognitionState State { get; set; }
    public FingerGestures.SwipeDirection Direction { get; set; }
    public Vector2 Move { get; set; }
    public GameObject StartSelection { get; set; }
    public GameObject Selection { get; set; }
}
