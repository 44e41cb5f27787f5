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
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public Component GetComponentInChildren(Type t) { return m_gameObject.GetComponentInChildren(t); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return m_gameObject.GetComponentInChildren(t, includeInactive); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t) { return m_gameObject.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return m_gameObject.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public Component GetComponentInParent(Type t) { return m_gameObject.GetComponentInParent(t); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }
        public Component[] GetComponentsInParent(Type t, bool includeInactive = false) { return m_gameObject.GetComponentsInParent(t, includeInactive); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_gameObject.GetComponentsInParent<T>(includeInactive); }

        // ---- legacy shortcuts ----------------------------------------------------------------

        public Animation animation { get { return m_gameObject.animation; } }
        public Camera camera { get { return m_gameObject.camera; } }
        public Collider collider { get { return m_gameObject.collider; } }
        public Renderer renderer { get { return m_gameObject.renderer; } }
        public ParticleSystem particleSystem { get { return m_gameObject.particleSystem; } }
        public ParticleEmitter particleEmitter { get { return m_gameObject.particleEmitter; } }
        public Light light { get { return m_gameObject.light; } }
        public AudioSource audio { get { return m_gameObject.audio; } }

        // ---- messages ------------------------------------------------------------------------

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { m_gameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { m_gameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { m_gameObject.SendMessageUpwards(methodName, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_gameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_gameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, parameter, options); }
    }

    /// <summary>A component that can be enabled; the engine sends it the lifecycle messages.</summary>
    public class Behaviour : Component
    {
        private bool m_enabled = true;
        internal bool m_awoken;
        internal bool m_started;
        internal bool m_enableSent;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                Engine.OnBehaviourEnabledChanged(this);
            }
        }

        /// <summary>Set without sending messages (prefab loading, cloning).</summary>
        internal void SetEnabledSilently(bool value) { m_enabled = value; }

        public bool isActiveAndEnabled
        {
            get { return m_enabled && m_gameObject != null && !m_destroyed && m_gameObject.activeInHierarchy; }
        }
    }
}
