// Part of the UnityEngine stand-in (not Unity's): finds and calls methods by name, as Unity's messages do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Finds and calls methods by name, as Unity's messages do.</summary>
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> s_cache = new Dictionary<(Type, string, int), MethodInfo>();
        private static readonly Assembly s_engineAssembly = typeof(Object).Assembly;

        /// <summary>The most derived instance method of that name with that many parameters (any access).</summary>
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            var key = (type, name, parameterCount);
            MethodInfo found;
            if (s_cache.TryGetValue(key, out found)) return found;
            found = null;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    if (m.GetParameters().Length != parameterCount) continue;
                    found = m;
                    break;
                }
                if (found != null) break;
            }
            s_cache[key] = found;
            return found;
        }

        /// <summary>The method a message with (or without) an argument goes to, or null.</summary>
        internal static MethodInfo FindReceiver(Type type, string name, object value, bool hasValue)
        {
            MethodInfo m0 = FindMethod(type, name, 0);
            MethodInfo m1 = FindMethod(type, name, 1);
            if (hasValue && m1 != null)
            {
                Type p = m1.GetParameters()[0].ParameterType;
                if (value == null || p.IsInstanceOfType(value) || m0 == null) return m1;
                return m0;
            }
            return m0 ?? m1;
        }

        internal static void CallLifecycle(Object target, string name)
        {
            CallLifecycle(target, name, null, false);
        }

        internal static void CallLifecycle(Object target, string name, object arg, bool hasArg)
        {
            MethodInfo m = hasArg ? FindReceiver(target.GetType(), name, arg, true) : FindMethod(target.GetType(), name, 0);
            if (m == null) return;
            Invoke(target, m, arg, hasArg, true);
        }

        /// <summary>Calls the method; returns its result (an IEnumerator is not started).</summary>
        internal static object Call(Object target, MethodInfo m, object value, bool hasValue)
        {
            return Invoke(target, m, value, hasValue, false);
        }

        /// <summary>
        /// Calls the method, logging an exception instead of letting it escape (as Unity does).
        /// With startCoroutine, a method returning IEnumerator runs as a coroutine of a MonoBehaviour.
        /// </summary>
        internal static object Invoke(Object target, MethodInfo m, object value, bool hasValue, bool startCoroutine)
        {
            object[] args = null;
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 1) args = new[] { Coerce(hasValue ? value : null, ps[0].ParameterType) };
            object result;
            try
            {
                result = m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            catch (ArgumentException e)
            {
                Debug.LogError("Failed to call function " + m.Name + " of class " + target.GetType().Name + ": " + e.Message);
                return null;
            }
            if (startCoroutine)
            {
                IEnumerator routine = result as IEnumerator;
                MonoBehaviour mb = target as MonoBehaviour;
                if (routine != null && mb != null) Scheduler.Start(mb, routine);
            }
            return result;
        }

        private static object Coerce(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            try
            {
                if (type.IsEnum) return Enum.ToObject(type, value);
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type)) return Convert.ChangeType(value, type);
            }
            catch (Exception) { }
            return value;
        }

        /// <summary>Whether SendMessage reaches this component: scripts, not the engine's own parts.</summary>
        private static bool IsReceiver(Component c)
        {
            if (!Object.IsAlive(c)) return false;
            return c is MonoBehaviour || c.GetType().Assembly != s_engineAssembly;
        }

        internal static bool Send(GameObject go, string methodName, object value, bool hasValue, SendMessageOptions options, MessageScope scope)
        {
            if (!Object.IsAlive(go)) return false;
            List<GameObject> targets = new List<GameObject>();
            switch (scope)
            {
                case MessageScope.Self:
                    targets.Add(go);
                    break;
                case MessageScope.Upwards:
                    for (Transform t = go.m_transform; t != null; t = t.m_parent) targets.Add(t.m_gameObject);
                    break;
            }
            bool received = false;
            foreach (GameObject target in targets)
            {
                if (!Object.IsAlive(target) || !target.activeInHierarchy) continue;
                foreach (Component c in target.m_components.ToArray())
                {
                    if (!IsReceiver(c)) continue;
                    MethodInfo m = FindReceiver(c.GetType(), methodName, value, hasValue);
                    if (m == null) continue;
                    received = true;
                    Invoke(c, m, value, hasValue, true);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            return received;
        }
    }
}
