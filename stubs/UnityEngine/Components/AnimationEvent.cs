// Stand-in for Unity's UnityEngine.AnimationEvent: a function to call (by message) when a clip's time passes `time`.
using System;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time;
        public string functionName;
        public string stringParameter;
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;
    }
}
