// Stand-in for Unity's UnityEngine.Ray: a ray to cast; there is no physics scene, so nothing reads its origin or direction.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
        }
    }
}
