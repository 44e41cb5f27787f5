// Stand-in for Unity's UnityEngine.GUIStyleState: one state (GUIStyle.normal) of a GUIStyle.
using System;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }
}
