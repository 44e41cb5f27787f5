// Stand-in for Unity's UnityEngine.RenderSettings: holds the scene's ambient light colour.
using System;

namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
    }
}
