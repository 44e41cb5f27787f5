// Stand-in for Unity's UnityEngine.LineRenderer: a Renderer the game only looks up.
using System;

namespace UnityEngine
{
    public class LineRenderer : Renderer
    {
    }
}
