// Stand-in for Unity's UnityEngine.MeshRenderer: a Renderer for a MeshFilter's mesh.
using System;

namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
    }
}
