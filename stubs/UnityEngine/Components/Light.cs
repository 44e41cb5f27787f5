// Stand-in for Unity's UnityEngine.Light: holds its intensity; nothing is lit.
using System;

namespace UnityEngine
{
    public class Light : Behaviour
    {
        public float intensity = 1f;
    }
}
