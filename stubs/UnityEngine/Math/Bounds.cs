// Stand-in for Unity's UnityEngine.Bounds: an axis-aligned box given by center and extents.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Bounds, this stub has no public extents property, Contains, Encapsulate or
    /// Intersects.
    /// </summary>
    public struct Bounds
    {
        private Vector3 m_center;
        private Vector3 m_extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_center = center;
            m_extents = size * 0.5f;
        }

        public Vector3 center { get { return m_center; } set { m_center = value; } }
        public Vector3 size { get { return m_extents * 2f; } set { m_extents = value * 0.5f; } }

        public Vector3 min
        {
            get { return m_center - m_extents; }
            set { SetMinMax(value, max); }
        }

        public Vector3 max
        {
            get { return m_center + m_extents; }
            set { SetMinMax(min, value); }
        }

        public void SetMinMax(Vector3 min, Vector3 max)
        {
            m_extents = (max - min) * 0.5f;
            m_center = min + m_extents;
        }
    }
}
