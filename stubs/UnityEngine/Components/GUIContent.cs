// Stand-in for Unity's UnityEngine.GUIContent: the text of a GUI element.
using System;

namespace UnityEngine
{
    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }
}
