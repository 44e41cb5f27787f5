// Stand-in for Unity's UnityEngine.RaycastHit: what a ray hit (no physics scene here, so only ever filled by callers).
using System;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider;
        public float distance;

        public Transform transform
        {
            get { return collider != null ? collider.transform : null; }
        }
    }
}
