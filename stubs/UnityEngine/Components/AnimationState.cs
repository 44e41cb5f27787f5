// Stand-in for Unity's UnityEngine.AnimationState: the playback state of one clip in an Animation (time, speed, weight ...).
using System;

namespace UnityEngine
{
    public class AnimationState
    {
        private readonly AnimationClip m_clip;

        // The state this one was copied from by a queued play, or null.
        internal AnimationState m_queuedFrom;

        public string name;
        public bool enabled;
        public float time;
        public float speed = 1f;
        public WrapMode wrapMode;
        public float weight;
        public int layer;
        public AnimationBlendMode blendMode;

        internal AnimationState(AnimationClip clip, string name)
        {
            m_clip = clip;
            this.name = name;
            wrapMode = clip != null ? clip.wrapMode : WrapMode.Default;
        }

        public AnimationClip clip { get { return m_clip; } }

        public float length { get { return m_clip != null ? m_clip.length : 0f; } }

        // No bones are animated here, so mixing transforms change nothing.
        public void AddMixingTransform(Transform mix)
        {
        }

        public void AddMixingTransform(Transform mix, bool recursive)
        {
        }

        internal AnimationState CloneForQueue()
        {
            AnimationState copy = new AnimationState(m_clip, name + " - Queued Clone");
            copy.m_queuedFrom = this;
            copy.wrapMode = wrapMode;
            copy.speed = speed;
            copy.layer = layer;
            copy.blendMode = blendMode;
            return copy;
        }
    }
}
