// Stand-in for Unity's UnityEngine.Physics: there is no physics scene, so rays hit nothing.
using System;

namespace UnityEngine
{
    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
        {
            return new RaycastHit[0];
        }
    }
}
