// Stand-in for Unity's UnityEngine.CombineInstance: one mesh/sub-mesh entry for Mesh.CombineMeshes.
using System;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
    }
}
