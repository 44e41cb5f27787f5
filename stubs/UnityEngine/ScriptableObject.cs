// Stand-in for Unity's UnityEngine.ScriptableObject: a data object not attached to a GameObject (an .asset file).
using System;

namespace UnityEngine
{
    /// <summary>A data object that is not attached to a GameObject (loaded from an .asset file).</summary>
    public class ScriptableObject : Object
    {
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
    }
}
