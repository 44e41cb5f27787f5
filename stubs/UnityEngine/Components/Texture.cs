// Stand-in for Unity's UnityEngine.Texture: an image asset with a pixel size; nothing is uploaded.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;
        public int height;
    }
}
