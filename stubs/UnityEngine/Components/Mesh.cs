// Stand-in for Unity's UnityEngine.Mesh: plain vertex/index arrays split into sub-meshes; nothing is uploaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Mesh : Object
    {
        private Vector3[] m_vertices = new Vector3[0];
        private Vector3[] m_normals = new Vector3[0];
        private Color[] m_colors = new Color[0];
        private Vector2[] m_uv = new Vector2[0];
        private List<int[]> m_subMeshes = new List<int[]> { new int[0] };

        public Vector3[] vertices
        {
            get { return (Vector3[])m_vertices.Clone(); }
            // Unity refuses a vertex array smaller than the current triangles reference, but this
            // stub takes any array.
            set { m_vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])m_normals.Clone(); }
            set { m_normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
        }

        public Color[] colors
        {
            get { return (Color[])m_colors.Clone(); }
            set { m_colors = value != null ? (Color[])value.Clone() : new Color[0]; }
        }

        public Color32[] colors32
        {
            get
            {
                Color32[] result = new Color32[m_colors.Length];
                for (int i = 0; i < m_colors.Length; i++)
                    result[i] = m_colors[i];
                return result;
            }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_uv.Clone(); }
            set { m_uv = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
        }

        // All sub-meshes' indices together; setting makes one sub-mesh.
        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] sub in m_subMeshes)
                    all.AddRange(sub);
                return all.ToArray();
            }
            set
            {
                // No checks here, while Unity rejects an index count that is not a multiple of
                // three or an index beyond the vertices.
                m_subMeshes = new List<int[]> { value != null ? (int[])value.Clone() : new int[0] };
            }
        }

        public int vertexCount { get { return m_vertices.Length; } }

        public int subMeshCount { get { return m_subMeshes.Count; } }

        public void Clear()
        {
            m_vertices = new Vector3[0];
            m_normals = new Vector3[0];
            m_colors = new Color[0];
            m_uv = new Vector2[0];
            m_subMeshes = new List<int[]> { new int[0] };
        }

        // Appends each instance's vertex data and its sub-mesh's indices (matrices are not applied here).
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> vertices = new List<Vector3>();
            List<Vector3> normals = new List<Vector3>();
            List<Color> colors = new List<Color>();
            List<Vector2> uv = new List<Vector2>();
            List<int[]> subMeshes = new List<int[]>();
            List<int> merged = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null)
                    continue;
                int offset = vertices.Count;
                vertices.AddRange(ci.mesh.m_vertices);
                normals.AddRange(ci.mesh.m_normals);
                colors.AddRange(ci.mesh.m_colors);
                uv.AddRange(ci.mesh.m_uv);
                int[] src = ci.subMeshIndex >= 0 && ci.subMeshIndex < ci.mesh.m_subMeshes.Count
                    ? ci.mesh.m_subMeshes[ci.subMeshIndex] : new int[0];
                int[] indices = new int[src.Length];
                for (int i = 0; i < src.Length; i++)
                    indices[i] = src[i] + offset;
                if (mergeSubMeshes)
                    merged.AddRange(indices);
                else
                    subMeshes.Add(indices);
            }
            if (mergeSubMeshes || subMeshes.Count == 0)
                subMeshes.Add(merged.ToArray());
            m_vertices = vertices.ToArray();
            m_normals = normals.ToArray();
            m_colors = colors.ToArray();
            m_uv = uv.ToArray();
            m_subMeshes = subMeshes;
        }
    }
}
