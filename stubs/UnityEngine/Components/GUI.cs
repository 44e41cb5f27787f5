// Stand-in for Unity's immediate-mode UnityEngine.GUI: draws nothing; buttons are never clicked.
using System;

namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = Color.white;

        /// <summary>
        /// Always false here, while Unity's returns true when the button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Label(Rect position, GUIContent content, GUIStyle style) { }
        public static void Box(Rect position, string text) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }
    }
}
