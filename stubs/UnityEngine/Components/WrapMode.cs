// Stand-in for Unity's UnityEngine.WrapMode: what an animation does at the end of its clip.
using System;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        ClampForever = 8,
    }
}
