// Stand-in for Unity's UnityEngine.GUIStyle: the look of a GUI element; only its normal text colour is held.
using System;

namespace UnityEngine
{
    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();

        // A rough text size (no fonts here): 8 x 16 pixels per character.
        public Vector2 CalcSize(GUIContent content)
        {
            int length = content != null && content.text != null ? content.text.Length : 0;
            return new Vector2(length * 8f, 16f);
        }
    }
}
