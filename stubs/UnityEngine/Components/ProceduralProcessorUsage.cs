// Stand-in for Unity's UnityEngine.ProceduralProcessorUsage: how many processors generate Substance textures.
namespace UnityEngine
{
    public enum ProceduralProcessorUsage
    {
        All = 3,
    }
}
