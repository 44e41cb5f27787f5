// Stand-in for Unity's legacy UnityEngine.ParticleEmitter (Component.particleEmitter): emits nothing.
using System;

namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public bool emit = true;

        public int particleCount { get { return 0; } }
    }
}
