// Stand-in for Unity's UnityEngine.Component: everything attached to a GameObject.
using System;

namespace UnityEngine
{
    /// <summary>Everything attached to a GameObject.</summary>
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public Component()
        {
            // Engine.CreateComponent sets the owner before the constructor runs, so field
            // initializers of derived classes already see their gameObject.
            m_gameObject = Engine.ConstructingFor;
        }

        public GameObject gameObject { get { return m_gameObject; } }

        public Transform transform { get { return m_gameObject == null ? null : m_gameObject.m_transform; } }

        public override string name
        {
            get { return m_gameObject == null ? base.name : m_gameObject.name; }
            set { if (m_gameObject == null) base.name = value; else m_gameObject.name = value; }
        }

        public string tag
        {
            get { return m_gameObject.tag; }
            set { m_gameObject.tag = value; }
        }

        public bool CompareTag(string tag) { return m_gameObject.CompareTag(tag); }

        /// <summary>Unity 4's deprecated shortcut for gameObject.active.</summary>
        public bool active
        {
            get { return m_gameObject.active; }
            set { m_gameObject.active = value; }
        }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }

        // ---- legacy shortcuts ----------------------------------------------------------------

        public Animation animation { get { return m_gameObject.animation; } }
        public Camera camera { get { return m_gameObject.camera; } }
        public Collider collider { get { return m_gameObject.collider; } }
        public Renderer renderer { get { return m_gameObject.renderer; } }
        public ParticleSystem particleSystem { get { return m_gameObject.particleSystem; } }
        public ParticleEmitter particleEmitter { get { return m_gameObject.particleEmitter; } }

        // ---- messages ------------------------------------------------------------------------

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { m_gameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { m_gameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { m_gameObject.SendMessageUpwards(methodName, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessageUpwards(methodName, value, options); }
    }
}
