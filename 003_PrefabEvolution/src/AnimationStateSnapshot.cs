/*
 * Captures an AnimationState's clip name, speed, weight and time into plain fields and later
 * writes speed, weight and time back; valid gates ApplyTo, so a snapshot taken from null or after
 * Reset changes nothing.
 */
using UnityEngine;

class AnimationStateSnapshot
{
    public bool valid;
    public string clipName;
    public float speed;
    public float weight;
    public float time;

    public void CopyFrom(AnimationState animState)
    {
        if (animState == null)
        {
            this.valid = false;
            return;
        }

        // clipName is recorded here, but ApplyTo never writes it back.
        this.clipName = animState.clip.name;
        this.speed = animState.speed;
        this.weight = animState.weight;
        this.time = animState.time;
        this.valid = true;
    }

    public void ApplyTo(AnimationState animState)
    {
        if (animState == null || !this.valid) return;

        animState.speed = this.speed;
        animState.weight = this.weight;
        animState.time = this.time;
    }

    public void Reset()
    {
        this.speed = 0f;
        this.weight = 0f;
        this.time = 0f;
        this.valid = false;
    }
}
