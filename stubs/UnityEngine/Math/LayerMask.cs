// Stand-in for Unity's UnityEngine.LayerMask: a bit mask of layers, and the layer name table of this game.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers plus the user layers the game asks for by name (numbers chosen here).
        private static readonly Dictionary<string, int> s_layers = new Dictionary<string, int>
        {
            { "Default", 0 },
            { "TransparentFX", 1 },
            { "Ignore Raycast", 2 },
            { "Water", 4 },
            { "UI", 5 },
            { "UI(Back)", 8 },
            { "UI(Front)", 9 },
            { "UI(Opponent)", 10 },
            { "Character", 11 },
        };

        private int m_mask;

        public int value { get { return m_mask; } set { m_mask = value; } }

        public static int NameToLayer(string layerName)
        {
            int layer;
            if (layerName != null && s_layers.TryGetValue(layerName, out layer))
                return layer;
            return -1;
        }

        public static implicit operator LayerMask(int mask)
        {
            LayerMask m = new LayerMask();
            m.m_mask = mask;
            return m;
        }
    }
}
