// Stand-in for Unity's UnityEngine.BoxCollider: holds its box (center, size) for the callers that read it.
using System;

namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }
}
