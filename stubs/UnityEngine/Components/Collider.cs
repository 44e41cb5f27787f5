// Stand-in for Unity's UnityEngine.Collider: an enable flag only (there is no physics scene).
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }
}
