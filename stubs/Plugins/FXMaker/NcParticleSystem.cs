// Stand-in for FX Maker's NcParticleSystem: the effect script that drives a particle system.
public class NcParticleSystem : NcEffectBehaviour
{
}
