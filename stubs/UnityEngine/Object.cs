// Stand-in for Unity's UnityEngine.Object: the base of everything the engine knows; a destroyed one equals null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine knows. A destroyed object compares equal to null and converts
    /// to false, as in Unity (the game writes <c>if (go)</c> and <c>go == null</c>).
    /// </summary>
    public class Object
    {
        private static int s_nextId = 1;
        /// <summary>
        /// Instance IDs count up from 1 and are used only by GetHashCode. Unity also returns such
        /// an ID from GetInstanceID, which this stub does not have.
        /// </summary>
        private readonly int m_instanceId;
        private string m_name = "";
        internal bool m_destroyed;
        /// <summary>Set on objects loaded from Resources or an AssetBundle (a prefab or asset).</summary>
        internal string m_assetPath;

        public Object()
        {
            m_instanceId = s_nextId++;
        }

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value ?? ""; }
        }

        public HideFlags hideFlags { get; set; }

        public override int GetHashCode() { return m_instanceId; }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null) return false;
            return CompareBaseObjects(this, o);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        internal static bool IsAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.m_destroyed;
        }

        private static bool CompareBaseObjects(Object a, Object b)
        {
            bool aNull = !IsAlive(a);
            bool bNull = !IsAlive(b);
            if (aNull && bNull) return true;
            if (aNull || bNull) return false;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
        public static implicit operator bool(Object exists) { return IsAlive(exists); }

        // ---- instantiation -------------------------------------------------------------------

        public static Object Instantiate(Object original)
        {
            return Cloner.Instantiate(original, false, default(Vector3), default(Quaternion));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Instantiate(original, true, position, rotation);
        }

        // ---- destruction ---------------------------------------------------------------------

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            if (IsAsset(obj))
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss. (" + obj.name + ")");
                return;
            }
            Engine.ScheduleDestroy(obj, t);
        }

        /// <summary>A prefab (or a part of one) or an object loaded from Resources or a bundle.</summary>
        internal static bool IsAsset(Object obj)
        {
            if (obj.m_assetPath != null) return true;
            GameObject go = obj as GameObject;
            if (go != null) return go.m_isAsset;
            Component c = obj as Component;
            return c != null && c.m_gameObject != null && c.m_gameObject.m_isAsset;
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!IsAlive(obj)) return;
            if (!allowDestroyingAssets && IsAsset(obj))
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss. (" + obj.name + ")");
                return;
            }
            Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (!IsAlive(target)) return;
            GameObject go = target as GameObject;
            if (go == null)
            {
                Component c = target as Component;
                if (c != null) go = c.gameObject;
            }
            if (go != null)
            {
                // Unity keeps the whole root hierarchy the object belongs to.
                go.transform.root.gameObject.m_dontDestroyOnLoad = true;
                go.m_dontDestroyOnLoad = true;
            }
        }

        // ---- finding -------------------------------------------------------------------------

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in Engine.SceneObjectsSnapshot())
            {
                if (!IsAlive(go) || !go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject)))
                {
                    result.Add(go);
                    continue;
                }
                foreach (Component c in go.m_components)
                {
                    if (IsAlive(c) && type.IsInstanceOfType(c)) result.Add(c);
                }
            }
            return result.ToArray();
        }
    }
}
