// Stand-in for Unity's UnityEngine.Transform: position, rotation and scale in a parent/child hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Position, rotation and scale of a GameObject in a real parent/child hierarchy. Local values
    /// are stored; world values are computed through the parents.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        private Vector3 m_localPosition = new Vector3(0f, 0f, 0f);
        private Quaternion m_localRotation = new Quaternion(0f, 0f, 0f, 1f);
        private Vector3 m_localScale = new Vector3(1f, 1f, 1f);

        // ---- local values --------------------------------------------------------------------

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_localRotation; }
            set { m_localRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        // ---- world values --------------------------------------------------------------------

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>The world scale, ignoring rotation between the levels (as approximate as Unity's).</summary>
        public Vector3 lossyScale
        {
            get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0f, 0f, 1f); }
            set { rotation = LookRotation(value, new Vector3(0f, 1f, 0f)); }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
                return m_parent == null ? local : m_parent.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get { return localToWorldMatrix.inverse; }
        }

        // ---- conversions ---------------------------------------------------------------------

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, position);
            return m_parent == null ? p : m_parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = m_parent == null ? position : m_parent.InverseTransformPoint(position);
            p = Quaternion.Inverse(m_localRotation) * (p - m_localPosition);
            return new Vector3(Div(p.x, m_localScale.x), Div(p.y, m_localScale.y), Div(p.z, m_localScale.z));
        }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        private static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        // ---- movement ------------------------------------------------------------------------

        public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulerAngles);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q;
            else rotation = q * rotation;
        }

        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q;
            else rotation = q * rotation;
        }

        // Rotation whose forward (z) is dir and whose up is as close to up as possible.
        internal static Quaternion LookRotation(Vector3 dir, Vector3 up)
        {
            double fx = dir.x, fy = dir.y, fz = dir.z;
            double fl = Math.Sqrt(fx * fx + fy * fy + fz * fz);
            // A zero direction gives the identity rotation here with nothing logged; Unity's
            // Quaternion.LookRotation, which Unity's forward setter uses, also returns the
            // identity but logs "Look rotation viewing vector is zero".
            if (fl < 1e-12) return new Quaternion(0f, 0f, 0f, 1f);
            fx /= fl; fy /= fl; fz /= fl;
            // right = up x forward
            double rx = up.y * fz - up.z * fy, ry = up.z * fx - up.x * fz, rz = up.x * fy - up.y * fx;
            double rl = Math.Sqrt(rx * rx + ry * ry + rz * rz);
            if (rl < 1e-12)
            {
                // forward parallel to up: pick any right
                rx = 1; ry = 0; rz = 0;
                if (Math.Abs(fx) > 0.9) { rx = 0; ry = 0; rz = 1; }
                double d = rx * fx + ry * fy + rz * fz;
                rx -= d * fx; ry -= d * fy; rz -= d * fz;
                rl = Math.Sqrt(rx * rx + ry * ry + rz * rz);
            }
            rx /= rl; ry /= rl; rz /= rl;
            // u = forward x right
            double ux = fy * rz - fz * ry, uy = fz * rx - fx * rz, uz = fx * ry - fy * rx;
            return FromBasis(rx, ry, rz, ux, uy, uz, fx, fy, fz);
        }

        // Quaternion of the rotation matrix whose columns are the given axes.
        private static Quaternion FromBasis(double m00, double m10, double m20, double m01, double m11, double m21, double m02, double m12, double m22)
        {
            double trace = m00 + m11 + m22;
            double x, y, z, w;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2;
                w = 0.25 * s; x = (m21 - m12) / s; y = (m02 - m20) / s; z = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2;
                w = (m21 - m12) / s; x = 0.25 * s; y = (m01 + m10) / s; z = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2;
                w = (m02 - m20) / s; x = (m01 + m10) / s; y = 0.25 * s; z = (m12 + m21) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2;
                w = (m10 - m01) / s; x = (m02 + m20) / s; y = (m12 + m21) / s; z = 0.25 * s;
            }
            return new Quaternion((float)x, (float)y, (float)z, (float)w);
        }

        // ---- hierarchy -----------------------------------------------------------------------

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == m_parent) return;
            if (newParent != null && !Object.IsAlive(newParent)) newParent = null;
            for (Transform t = newParent; t != null; t = t.m_parent)
            {
                if (t == this)
                {
                    Debug.LogError("Cannot make '" + name + "' a child of itself or of one of its children.");
                    return;
                }
            }

            Vector3 worldPos = default(Vector3), worldScale = default(Vector3);
            Quaternion worldRot = default(Quaternion);
            if (worldPositionStays)
            {
                worldPos = position;
                worldRot = rotation;
                worldScale = lossyScale;
            }

            GameObject go = m_gameObject;
            bool wasActive = go.activeInHierarchy;

            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = newParent;
            if (newParent != null) newParent.m_children.Add(this);

            if (worldPositionStays)
            {
                m_localPosition = newParent == null ? worldPos : newParent.InverseTransformPoint(worldPos);
                m_localRotation = newParent == null ? worldRot : Quaternion.Inverse(newParent.rotation) * worldRot;
                if (newParent == null) m_localScale = worldScale;
                else
                {
                    Vector3 ps = newParent.lossyScale;
                    m_localScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
                }
            }

            bool nowActive = go.activeInHierarchy;
            if (wasActive != nowActive) Engine.OnHierarchyActiveChanged(go, nowActive);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_parent != null) t = t.m_parent;
                return t;
            }
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
            return m_children[index];
        }

        public Transform Find(string name)
        {
            if (name == null) return null;
            if (name.Length == 0) return this;
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in current.m_children)
                {
                    if (c.m_gameObject.name == part) { next = c; break; }
                }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        /// <summary>Unity 4's older name of Find.</summary>
        public Transform FindChild(string name) { return Find(name); }

        public IEnumerator GetEnumerator() { return new ChildEnumerator(this); }

        /// <summary>This transform and every descendant, depth first (a snapshot).</summary>
        internal List<Transform> AllInSubtree()
        {
            List<Transform> list = new List<Transform>();
            Collect(this, list);
            return list;
        }

        private static void Collect(Transform t, List<Transform> list)
        {
            list.Add(t);
            for (int i = 0; i < t.m_children.Count; i++) Collect(t.m_children[i], list);
        }

        internal void CopyLocalFrom(Transform other)
        {
            m_localPosition = other.m_localPosition;
            m_localRotation = other.m_localRotation;
            m_localScale = other.m_localScale;
        }

        private sealed class ChildEnumerator : IEnumerator
        {
            private readonly Transform m_outer;
            private int m_index = -1;
            public ChildEnumerator(Transform outer) { m_outer = outer; }
            public object Current { get { return m_outer.GetChild(m_index); } }
            public bool MoveNext() { return ++m_index < m_outer.childCount; }
            public void Reset() { m_index = -1; }
        }
    }
}
