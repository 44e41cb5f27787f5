// Stand-in for Unity's UnityEngine.Rect: an axis-aligned 2D rectangle (position + size).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Rect, this stub's center can only be read, not set, and there is no position,
    /// size, Contains, Overlaps or == operator.
    /// </summary>
    public struct Rect
    {
        private float m_x;
        private float m_y;
        private float m_width;
        private float m_height;

        public Rect(float x, float y, float width, float height)
        {
            m_x = x;
            m_y = y;
            m_width = width;
            m_height = height;
        }

        public float x { get { return m_x; } set { m_x = value; } }
        public float y { get { return m_y; } set { m_y = value; } }
        public float width { get { return m_width; } set { m_width = value; } }
        public float height { get { return m_height; } set { m_height = value; } }

        public Vector2 center { get { return new Vector2(m_x + m_width / 2f, m_y + m_height / 2f); } }

        // Setting a min edge keeps the opposite edge where it was.
        public float xMin
        {
            get { return m_x; }
            set
            {
                float max = xMax;
                m_x = value;
                m_width = max - m_x;
            }
        }

        public float yMin
        {
            get { return m_y; }
            set
            {
                float max = yMax;
                m_y = value;
                m_height = max - m_y;
            }
        }

        public float xMax
        {
            get { return m_x + m_width; }
            set { m_width = value - m_x; }
        }

        public float yMax
        {
            get { return m_y + m_height; }
            set { m_height = value - m_y; }
        }
    }
}
