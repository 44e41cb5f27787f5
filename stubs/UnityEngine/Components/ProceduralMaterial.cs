// Stand-in for Unity's UnityEngine.ProceduralMaterial (Substance): a Material that is never busy generating.
using System;

namespace UnityEngine
{
    public class ProceduralMaterial : Material
    {
        public static ProceduralProcessorUsage substanceProcessorUsage;

        public bool isProcessing { get { return false; } }
    }
}
