// Stand-in for Unity's UnityEngine.GameObject (an object of the scene or of a prefab, holding its components) and the
// MissingReferenceException it throws when used after being destroyed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        /// <summary>True for a prefab (or a part of one) loaded as an asset: not in the scene.</summary>
        internal bool m_isAsset;
        internal bool m_dontDestroyOnLoad;
        private string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            base.name = name;
            m_isAsset = Engine.AssetScope > 0;
            m_transform = (Transform)Engine.CreateComponent(this, typeof(Transform));
            m_components.Add(m_transform);
            if (!m_isAsset) Engine.RegisterGameObject(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            if (components == null) return;
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_transform; } }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any int is kept here, while Unity accepts only layers 0 to 31 and logs an error for any
        /// other value.
        /// </summary>
        public int layer { get; set; }

        public string tag
        {
            get { return m_tag; }
            // Any non-empty string is taken here and null or empty becomes "Untagged", while Unity
            // throws a UnityException when set to a tag that is not defined in its tag manager.
            set { m_tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        /// <summary>
        /// A plain ordinal string compare, so a tag that is not defined just gives false here,
        /// while Unity also logs an error that the tag is not defined.
        /// </summary>
        public bool CompareTag(string tag) { return m_tag == tag; }

        public bool isStatic { get; set; }

        // ---- activation ----------------------------------------------------------------------

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || m_isAsset) return false;
                for (Transform t = m_transform; t != null; t = t.m_parent)
                {
                    GameObject g = t.m_gameObject;
                    if (!g.m_activeSelf || g.m_isAsset) return false;
                }
                return true;
            }
        }

        /// <summary>activeSelf of this object and every parent (ignores the asset flag).</summary>
        internal bool ActiveInChain
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_activeSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_destroyed || m_activeSelf == value) return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.OnHierarchyActiveChanged(this, now);
        }

        /// <summary>Unity 4's deprecated property: setting it sets this object alone.</summary>
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        // ---- components ----------------------------------------------------------------------

        public Component AddComponent(Type componentType)
        {
            if (m_destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed.");
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + (componentType == null ? "null" : componentType.Name));
                return null;
            }
            if (componentType == typeof(Transform)) return m_transform;
            foreach (object a in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type req = ((RequireComponent)a).m_Type0;
                if (GetComponent(req) == null) AddComponent(req);
            }
            Component c = Engine.CreateComponent(this, componentType);
            m_components.Add(c);
            Engine.OnComponentAdded(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            if (type == null) return null;
            foreach (Component c in m_components)
                if (IsAlive(c) && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
            {
                if (!IsAlive(c)) continue;
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                    if (t.Name == type || t.FullName == type) return c;
            }
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_components)
                if (IsAlive(c) && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        public T[] GetComponents<T>()
        {
            return Cast<T>(GetComponents(typeof(T)));
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (Transform t in m_transform.AllInSubtree())
            {
                if (!includeInactive && !t.m_gameObject.ActiveInChain) continue;
                Component c = t.m_gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T), false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            foreach (Transform t in m_transform.AllInSubtree())
            {
                if (!includeInactive && !t.m_gameObject.ActiveInChain) continue;
                foreach (Component c in t.m_gameObject.m_components)
                    if (IsAlive(c) && type.IsInstanceOfType(c)) list.Add(c);
            }
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return Cast<T>(GetComponentsInChildren(typeof(T), false));
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Cast<T>(GetComponentsInChildren(typeof(T), includeInactive));
        }

        internal static T[] Cast<T>(Component[] items)
        {
            T[] result = new T[items.Length];
            for (int i = 0; i < items.Length; i++) result[i] = (T)(object)items[i];
            return result;
        }

        // ---- legacy component shortcuts ------------------------------------------------------

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        // ---- messages ------------------------------------------------------------------------

        public void SendMessage(string methodName)
        {
            Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver, MessageScope.Self);
        }

        public void SendMessage(string methodName, object value)
        {
            Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver, MessageScope.Self);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            Messages.Send(this, methodName, null, false, options, MessageScope.Self);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Messages.Send(this, methodName, value, true, options, MessageScope.Self);
        }

        public void SendMessageUpwards(string methodName)
        {
            Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver, MessageScope.Upwards);
        }

        public void SendMessageUpwards(string methodName, object value)
        {
            Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver, MessageScope.Upwards);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            Messages.Send(this, methodName, null, false, options, MessageScope.Upwards);
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            Messages.Send(this, methodName, value, true, options, MessageScope.Upwards);
        }

        // ---- finding -------------------------------------------------------------------------

        /// <summary>An active scene object by name, or by path "a/b/c" ("/a/b" from a root).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in Engine.SceneObjectsSnapshot())
                    if (IsAlive(go) && go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            bool fromRoot = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? null : path.Substring(slash + 1);
            foreach (GameObject go in Engine.SceneObjectsSnapshot())
            {
                if (!IsAlive(go) || !go.activeInHierarchy || go.name != first) continue;
                if (fromRoot && go.m_transform.m_parent != null) continue;
                Transform t = rest == null ? go.m_transform : go.m_transform.Find(rest);
                if (t != null && t.m_gameObject.activeInHierarchy) return t.m_gameObject;
            }
            return null;
        }
    }

    /// <summary>
    /// Derives straight from Exception here, while Unity's derives from SystemException, so a catch
    /// of SystemException does not catch this one.
    /// </summary>
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
