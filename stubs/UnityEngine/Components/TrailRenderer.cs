// Stand-in for Unity's UnityEngine.TrailRenderer: a Renderer the game only looks up.
using System;

namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
    }
}
