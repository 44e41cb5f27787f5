// Stand-in for Unity's UnityEngine.AnimationCurve: Hermite interpolation between keyframes, clamped at the ends.
using System;

namespace UnityEngine
{
    public class AnimationCurve
    {
        /// <summary>
        /// Keeps the caller's array itself, unlike Unity, whose keys property copies on get and
        /// set, so editing an element here changes the curve.
        /// </summary>
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys ?? new Keyframe[0];
        }

        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0)
                return 0f;
            if (time <= keys[0].time)
                return keys[0].value;
            int last = keys.Length - 1;
            if (time >= keys[last].time)
                return keys[last].value;
            int i = 0;
            while (i < last - 1 && time >= keys[i + 1].time)
                i++;
            Keyframe k0 = keys[i];
            Keyframe k1 = keys[i + 1];
            float dt = k1.time - k0.time;
            if (dt <= 0f)
                return k1.value;
            float s = (time - k0.time) / dt;
            float s2 = s * s;
            float s3 = s2 * s;
            float h00 = 2f * s3 - 3f * s2 + 1f;
            float h10 = s3 - 2f * s2 + s;
            float h01 = -2f * s3 + 3f * s2;
            float h11 = s3 - s2;
            return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
        }
    }
}
