// Stand-in for Unity's UnityEngine.MeshFilter: holds the mesh a MeshRenderer would draw.
using System;

namespace UnityEngine
{
    public class MeshFilter : Component
    {
        private Mesh m_mesh;

        // An empty mesh is made on first use when none is set.
        public Mesh mesh
        {
            get
            {
                if (m_mesh == null)
                    m_mesh = new Mesh();
                return m_mesh;
            }
            set { m_mesh = value; }
        }
    }
}
