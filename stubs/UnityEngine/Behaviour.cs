// Stand-in for Unity's UnityEngine.Behaviour: a component that can be enabled; the engine sends it the lifecycle messages.
namespace UnityEngine
{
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
