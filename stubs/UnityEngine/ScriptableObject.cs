using System;
using System.Text;

namespace UnityEngine
{
    /// <summary>A data object that is not attached to a GameObject (loaded from an .asset file).</summary>
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(string className)
        {
            Type t = TypeFinder.Find(className);
            if (t == null || !typeof(ScriptableObject).IsAssignableFrom(t))
            {
                Debug.LogError("Instance of " + className + " couldn't be created because there is no script with that name.");
                return null;
            }
            return CreateInstance(t);
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = CreateSilently(type);
            SendCreated(so);
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        /// <summary>Constructs without messages (the loader fills the fields first).</summary>
        internal static ScriptableObject CreateSilently(Type type)
        {
            try
            {
                return (ScriptableObject)Activator.CreateInstance(type, true);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
        }

        /// <summary>Awake and OnEnable, as Unity sends them to a new or loaded ScriptableObject.</summary>
        internal static void SendCreated(ScriptableObject so)
        {
            int scope = Engine.AssetScope;
            Engine.AssetScope = 0;
            try
            {
                Messages.CallLifecycle(so, "Awake");
                if (Object.IsAlive(so)) Messages.CallLifecycle(so, "OnEnable");
            }
            finally
            {
                Engine.AssetScope = scope;
            }
        }

        public void SetDirty() { }
    }

    /// <summary>A text or binary file (.txt, .csv, .bytes, .xml, .json).</summary>
    public class TextAsset : Object
    {
        internal byte[] m_bytes = new byte[0];
        private string m_text;

        public TextAsset() { }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_bytes = bytes ?? new byte[0];
        }

        public string text
        {
            get { return m_text ?? (m_text = DecodeText(m_bytes)); }
        }

        public byte[] bytes
        {
            get { return m_bytes; }
        }

        public override string ToString() { return text; }

        internal static string DecodeText(byte[] data)
        {
            if (data == null || data.Length == 0) return "";
            int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, start, data.Length - start);
        }
    }
}
