// Stand-in for Unity's UnityEngine.AnimationClip: a clip's length, wrap mode and events (no curves are kept).
using System;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
        public WrapMode wrapMode;
        public AnimationEvent[] events = new AnimationEvent[0];
    }
}
