// Stand-in for FingerGestures' TapGesture: the data a tap event hands to OnTap.
using UnityEngine;

public class TapGesture
{
    public GestureRecognitionState State { get; set; }
    public Vector2 Position { get; set; }
}
