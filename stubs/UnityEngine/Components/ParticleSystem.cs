// Stand-in for Unity's UnityEngine.ParticleSystem: nothing is simulated, so no particle is ever alive.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool enableEmission = true;

        public int particleCount { get { return 0; } }

        public bool IsAlive()
        {
            return false;
        }
    }
}
