// Stand-in for Unity's UnityEngine.AudioClip: a sound asset; only its length (seconds) is known.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }
}
