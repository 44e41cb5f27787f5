/*
 * Drives a camera-path animator from the mouse: releasing the left button pauses or resumes
 * playback, and releasing the right button rewinds to the start and plays.
 */
using UnityEngine;

public class SimplePathControl : MonoBehaviour
{
    CameraPathBezierAnimator animator;
	void Start()
	{
	    animator = this.GetComponent<CameraPathBezierAnimator>();
	}

    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (animator.isPlaying)
            {
                animator.Pause();
            }
            else
            {
                animator.Play();
            }
        }
        if (Input.GetMouseButtonUp(1))
        {
			// Rewinding comes first, so a right click restarts from the beginning even while the
			// path is already playing.
			animator.Seek(0f);
            if (!animator.isPlaying)
            {
                animator.Play();
            }
        }
    }
}
