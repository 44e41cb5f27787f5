// Stand-in for Unity's UnityEngine.GUIUtility: GUI matrix helpers; nothing is drawn, so they do nothing.
using System;

namespace UnityEngine
{
    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }
}
