// Stand-in for Unity's UnityEngine.Renderer: holds its materials and flags; nothing is drawn.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] m_materials = new Material[0];

        public bool enabled = true;
        public bool useLightProbes;
        public Transform lightProbeAnchor;

        /// <summary>
        /// Unity's material and materials getters make per-renderer copies, but here they give the
        /// stored materials.
        /// </summary>
        public Material material
        {
            get { return m_materials.Length > 0 ? m_materials[0] : null; }
            set { SetFirst(value); }
        }

        public Material[] materials
        {
            get { return (Material[])m_materials.Clone(); }
            set { m_materials = value != null ? (Material[])value.Clone() : new Material[0]; }
        }

        public Material[] sharedMaterials
        {
            get { return materials; }
            set { materials = value; }
        }

        private void SetFirst(Material m)
        {
            if (m_materials.Length == 0)
                m_materials = new Material[1];
            m_materials[0] = m;
        }
    }
}
