/*
 * Plays a non-looping sprite animation once at random intervals while enabled: each start resets
 * and enables the animation, then schedules the next start between intervalMin and intervalMax
 * seconds later, counted from this start; disabling cancels the pending start.
 */
using UnityEngine;

public class IntervalSpriteAnimation : MonoBehaviour {

    private UISpriteAnimation spriteAnimation;

    public float intervalMin = 1f;
    
    public float intervalMax = 5f;

    void Awake()
    {
        if (spriteAnimation == null)
        {
            spriteAnimation = GetComponent<UISpriteAnimation>();
            spriteAnimation.loop = false;
            spriteAnimation.enabled = false;
        }
    }

    void OnEnable()
    {
        ScheduleRandomAnimation();
    }

    void OnDisable()
    {
        if (IsInvoking("StartAnimation")) CancelInvoke("StartAnimation");
    }

    void StartAnimation()
    {
        spriteAnimation.Reset();
        spriteAnimation.enabled = true;
        ScheduleRandomAnimation();
    }

    void ScheduleRandomAnimation()
    {
        Invoke("StartAnimation", Random.Range(intervalMin, intervalMax));
    }
}
