// Stand-in for FingerGestures' DragGesture: the data a drag event hands to OnDrag.
using System.Collections.Generic;
using UnityEngine;

public class DragGesture
{
    public ContinuousGesturePhase Phase { get; set; }
    public List<FingerGestures.Finger> Fingers { get; set; }
    public Vector2 DeltaMove { get; set; }
}
