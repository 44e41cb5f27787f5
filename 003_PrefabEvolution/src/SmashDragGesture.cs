/*
 * The game's drag gesture: a FingerGestures drag that also tells which of the eight swipe
 * directions its last move points in, so TouchScreenController can treat a drag like a swipe.
 */
using UnityEngine;

public class SmashDragGesture : DragGesture
{
	/// <summary>
	/// The 45-degree sector of DeltaMove (screen y points up); None when the finger did not move.
	/// </summary>
	public FingerGestures.SwipeDirection Direction
	{
		get
		{
			Vector2 move = DeltaMove;
			if (move == Vector2.zero) {
				return FingerGestures.SwipeDirection.None;
			}
			float angle = Mathf.Atan2(move.y, move.x) * Mathf.Rad2Deg;
			switch (Mathf.RoundToInt(angle / 45f)) {
			case 0:
				return FingerGestures.SwipeDirection.Right;
			case 1:
				return FingerGestures.SwipeDirection.UpRight;
			case 2:
				return FingerGestures.SwipeDirection.Up;
			case 3:
				return FingerGestures.SwipeDirection.UpLeft;
			case -1:
				return FingerGestures.SwipeDirection.DownRight;
			case -2:
				return FingerGestures.SwipeDirection.Down;
			case -3:
				return FingerGestures.SwipeDirection.DownLeft;
			default:
				return FingerGestures.SwipeDirection.Left;
			}
		}
	}
}
