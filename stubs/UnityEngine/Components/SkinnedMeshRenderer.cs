// Stand-in for Unity's UnityEngine.SkinnedMeshRenderer: a Renderer holding a skinned mesh and its bones.
using System;

namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
    }
}
