using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's inner state: the scene's objects, the lifecycle messages, destruction and the
    /// frame. The host drives it through <see cref="EngineLoop"/>.
    /// </summary>
    internal static class Engine
    {
        /// <summary>&gt;0 while assets (prefabs) are built: new GameObjects are not in the scene.</summary>
        internal static int AssetScope;
        /// <summary>&gt;0 while a clone is built: added components wait for the whole clone.</summary>
        internal static int SuspendActivation;
        /// <summary>The GameObject whose component is being constructed (read by Component()).</summary>
        internal static GameObject ConstructingFor;

        private static readonly List<GameObject> s_sceneObjects = new List<GameObject>();
        private static readonly List<Behaviour> s_behaviours = new List<Behaviour>();
        private static readonly List<PendingDestroy> s_pendingDestroy = new List<PendingDestroy>();
        private static readonly List<PendingLevel> s_pendingLevels = new List<PendingLevel>();
        private static int s_deadObjects;

        internal static bool InFrame;
        internal static bool QuitRequested;
        private static bool s_quitSent;

        private struct PendingDestroy
        {
            public Object Target;
            public double Time;
        }

        private sealed class PendingLevel
        {
            public string Name;
            public int Index;
            public AsyncOperation Operation;
        }

        // ---- registration --------------------------------------------------------------------

        internal static void RegisterGameObject(GameObject go)
        {
            s_sceneObjects.Add(go);
        }

        internal static GameObject[] SceneObjectsSnapshot()
        {
            Compact();
            return s_sceneObjects.ToArray();
        }

        private static Behaviour[] BehavioursSnapshot()
        {
            Compact();
            return s_behaviours.ToArray();
        }

        private static void Compact()
        {
            if (s_deadObjects == 0) return;
            s_sceneObjects.RemoveAll(g => g.m_destroyed);
            s_behaviours.RemoveAll(b => b.m_destroyed);
            s_deadObjects = 0;
        }

        internal static Component CreateComponent(GameObject go, Type type)
        {
            GameObject previous = ConstructingFor;
            ConstructingFor = go;
            try
            {
                return (Component)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
            finally
            {
                ConstructingFor = previous;
            }
        }

        internal static void OnComponentAdded(Component c)
        {
            GameObject go = c.m_gameObject;
            if (go.m_isAsset) return;
            Behaviour b = c as Behaviour;
            if (b == null) return;
            s_behaviours.Add(b);
            if (SuspendActivation == 0 && go.activeInHierarchy) Activate(b);
        }

        /// <summary>Awake (once) and OnEnable for a behaviour whose object is active.</summary>
        private static void Activate(Behaviour b)
        {
            if (!Object.IsAlive(b)) return;
            if (!b.m_awoken)
            {
                b.m_awoken = true;
                Messages.CallLifecycle(b, "Awake");
            }
            if (Object.IsAlive(b) && b.enabled && !b.m_enableSent && b.m_gameObject.activeInHierarchy)
            {
                b.m_enableSent = true;
                Messages.CallLifecycle(b, "OnEnable");
            }
        }

        private static void Deactivate(Behaviour b)
        {
            if (b.m_enableSent)
            {
                b.m_enableSent = false;
                Messages.CallLifecycle(b, "OnDisable");
            }
        }

        /// <summary>Called when the object's activeInHierarchy changed (SetActive, parent change).</summary>
        internal static void OnHierarchyActiveChanged(GameObject go, bool nowActive)
        {
            if (go.m_isAsset) return;
            if (nowActive) ActivateTree(go.m_transform);
            else DeactivateTree(go.m_transform);
        }

        /// <summary>Activates every object of the subtree that is active in the hierarchy.</summary>
        internal static void ActivateTree(Transform t)
        {
            GameObject go = t.m_gameObject;
            if (!Object.IsAlive(go) || !go.activeInHierarchy) return;
            foreach (Component c in go.m_components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b != null && go.activeInHierarchy) Activate(b);
            }
            foreach (Transform child in t.m_children.ToArray())
                if (child.m_gameObject.m_activeSelf) ActivateTree(child);
        }

        private static void DeactivateTree(Transform t)
        {
            GameObject go = t.m_gameObject;
            foreach (Component c in go.m_components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null) continue;
                Deactivate(b);
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null) Scheduler.StopAll(mb);
            }
            foreach (Transform child in t.m_children.ToArray())
                if (child.m_gameObject.m_activeSelf) DeactivateTree(child);
        }

        internal static void OnBehaviourEnabledChanged(Behaviour b)
        {
            GameObject go = b.m_gameObject;
            if (go == null || go.m_isAsset || b.m_destroyed) return;
            if (b.enabled)
            {
                if (b.m_awoken && go.activeInHierarchy && !b.m_enableSent)
                {
                    b.m_enableSent = true;
                    Messages.CallLifecycle(b, "OnEnable");
                }
            }
            else Deactivate(b);
        }

        // ---- destruction ---------------------------------------------------------------------

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            foreach (PendingDestroy p in s_pendingDestroy)
                if (ReferenceEquals(p.Target, obj) && delay <= 0f) return;
            s_pendingDestroy.Add(new PendingDestroy { Target = obj, Time = Time.s_time + Math.Max(0f, delay) });
        }

        private static void ProcessDestroys()
        {
            if (s_pendingDestroy.Count == 0) return;
            PendingDestroy[] due = s_pendingDestroy.FindAll(p => p.Time <= Time.s_time).ToArray();
            s_pendingDestroy.RemoveAll(p => p.Time <= Time.s_time);
            foreach (PendingDestroy p in due) DestroyNow(p.Target);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.IsAlive(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyGameObject(go);
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                DestroyComponent(c);
                return;
            }
            if (obj is ScriptableObject)
            {
                Messages.CallLifecycle(obj, "OnDisable");
                Messages.CallLifecycle(obj, "OnDestroy");
            }
            obj.m_destroyed = true;
        }

        private static void DestroyGameObject(GameObject go)
        {
            List<Transform> subtree = go.m_transform.AllInSubtree();
            if (!go.m_isAsset)
            {
                foreach (Transform t in subtree)
                    foreach (Component c in t.m_gameObject.m_components.ToArray())
                    {
                        Behaviour b = c as Behaviour;
                        if (b != null && !b.m_destroyed) Deactivate(b);
                    }
                foreach (Transform t in subtree)
                    foreach (Component c in t.m_gameObject.m_components.ToArray())
                    {
                        Behaviour b = c as Behaviour;
                        if (b != null && !b.m_destroyed && b.m_awoken) Messages.CallLifecycle(b, "OnDestroy");
                    }
            }
            Transform root = go.m_transform;
            if (root.m_parent != null)
            {
                root.m_parent.m_children.Remove(root);
                root.m_parent = null;
            }
            // (again: OnDestroy may have added or removed children)
            foreach (Transform t in go.m_transform.AllInSubtree())
            {
                GameObject g = t.m_gameObject;
                if (g.m_destroyed) continue;
                foreach (Component c in g.m_components)
                {
                    MarkComponentDead(c);
                }
                g.m_destroyed = true;
                s_deadObjects++;
            }
        }

        private static void DestroyComponent(Component c)
        {
            Behaviour b = c as Behaviour;
            GameObject go = c.m_gameObject;
            if (b != null && go != null && !go.m_isAsset)
            {
                Deactivate(b);
                if (b.m_awoken) Messages.CallLifecycle(b, "OnDestroy");
            }
            if (go != null) go.m_components.Remove(c);
            MarkComponentDead(c);
        }

        private static void MarkComponentDead(Component c)
        {
            c.m_destroyed = true;
            s_deadObjects++;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Scheduler.StopAll(mb);
                Scheduler.CancelInvoke(mb, null);
            }
        }

        // ---- levels --------------------------------------------------------------------------

        internal static void RequestLevel(string name, int index, AsyncOperation op)
        {
            s_pendingLevels.Add(new PendingLevel { Name = name, Index = index, Operation = op });
        }

        private static void ProcessLevelLoads()
        {
            while (s_pendingLevels.Count > 0)
            {
                PendingLevel level = s_pendingLevels[0];
                s_pendingLevels.RemoveAt(0);
                LoadLevelNow(level.Name, level.Index);
                if (level.Operation != null) level.Operation.SetDone();
            }
        }

        internal static void LoadLevelNow(string name, int index)
        {
            Console.WriteLine("[engine] LoadLevel " + name);
            foreach (GameObject go in SceneObjectsSnapshot())
            {
                if (!Object.IsAlive(go) || go.m_transform.m_parent != null) continue;
                if (go.m_dontDestroyOnLoad) continue;
                DestroyNow(go);
            }
            Application.s_loadedLevelName = name;
            Application.s_loadedLevel = index;
            Time.s_timeSinceLevelLoad = 0;
            EngineLoop.RaiseLevelLoaded(name);
            Broadcast("OnLevelWasLoaded", index, true);
        }

        /// <summary>Sends a message to every active behaviour of the scene.</summary>
        internal static void Broadcast(string message, object arg, bool hasArg)
        {
            foreach (Behaviour b in BehavioursSnapshot())
            {
                if (!Object.IsAlive(b) || !b.m_awoken || !b.m_gameObject.activeInHierarchy) continue;
                Messages.CallLifecycle(b, message, arg, hasArg);
            }
        }

        // ---- the frame -----------------------------------------------------------------------

        internal static void Step(float deltaTime)
        {
            if (InFrame) throw new InvalidOperationException("EngineLoop.Step called from inside a frame");
            InFrame = true;
            try
            {
                Time.BeginFrame(deltaTime);
                WWW.PollAll(deltaTime);
                Scheduler.PollAsync();
                StartPass();
                UpdatePass("Update");
                Scheduler.ProcessInvokes();
                Scheduler.Tick();
                UpdatePass("LateUpdate");
                ProcessDestroys();
                ProcessLevelLoads();
                Scheduler.EndOfFrame();
                ProcessDestroys();
                if (QuitRequested && !s_quitSent)
                {
                    s_quitSent = true;
                    Broadcast("OnApplicationQuit", null, false);
                }
                PlayerPrefs.Flush();
            }
            finally
            {
                InFrame = false;
            }
        }

        private static void StartPass()
        {
            for (int round = 0; round < 16; round++)
            {
                bool any = false;
                foreach (Behaviour b in BehavioursSnapshot())
                {
                    if (b.m_started || !b.m_awoken || !b.isActiveAndEnabled) continue;
                    b.m_started = true;
                    any = true;
                    Messages.CallLifecycle(b, "Start");
                }
                if (!any) break;
            }
        }

        private static void UpdatePass(string message)
        {
            foreach (Behaviour b in BehavioursSnapshot())
            {
                if (!b.m_started || !b.isActiveAndEnabled) continue;
                MethodInfo m = Messages.FindMethod(b.GetType(), message, 0);
                if (m != null) Messages.Invoke(b, m, null, false, true);
            }
        }

        internal static void SendApplicationPause(bool paused)
        {
            Broadcast("OnApplicationPause", paused, true);
        }

        internal static void Reset()
        {
            foreach (GameObject go in s_sceneObjects)
            {
                foreach (Component c in go.m_components) c.m_destroyed = true;
                go.m_destroyed = true;
            }
            s_sceneObjects.Clear();
            s_behaviours.Clear();
            s_pendingDestroy.Clear();
            s_pendingLevels.Clear();
            s_deadObjects = 0;
            AssetScope = 0;
            SuspendActivation = 0;
            ConstructingFor = null;
            InFrame = false;
            QuitRequested = false;
            s_quitSent = false;
        }
    }

    internal enum MessageScope { Self, Upwards, Broadcast }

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
                if (routine != null && mb != null) Scheduler.Start(mb, routine, m.Name);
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
                case MessageScope.Broadcast:
                    foreach (Transform t in go.m_transform.AllInSubtree()) targets.Add(t.m_gameObject);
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

    /// <summary>Finds a type by name in the loaded assemblies (the game's, NGUI's, the plug-ins').</summary>
    internal static class TypeFinder
    {
        private static readonly Dictionary<string, Type> s_cache = new Dictionary<string, Type>();

        internal static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type found;
            if (s_cache.TryGetValue(name, out found)) return found;
            found = Type.GetType(name, false);
            if (found == null)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.IsDynamic) continue;
                    found = a.GetType(name, false) ?? a.GetType("UnityEngine." + name, false);
                    if (found != null) break;
                }
            }
            if (found == null && LoadReferencedAssemblies()) return Find(name);
            if (found == null)
            {
                // a short name of a namespaced type
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.IsDynamic) continue;
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t != null && t.Name == name && typeof(Object).IsAssignableFrom(t)) { found = t; break; }
                    }
                    if (found != null) break;
                }
            }
            s_cache[name] = found;
            return found;
        }

        private static bool s_referencesLoaded;

        /// <summary>Loads (once) the assemblies that the loaded ones refer to, so that their types can be found.</summary>
        private static bool LoadReferencedAssemblies()
        {
            if (s_referencesLoaded) return false;
            s_referencesLoaded = true;
            HashSet<string> loaded = new HashSet<string>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) loaded.Add(a.GetName().Name);
            bool any = false;
            for (int round = 0; round < 4; round++)
            {
                bool added = false;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.IsDynamic) continue;
                    foreach (AssemblyName r in a.GetReferencedAssemblies())
                    {
                        if (loaded.Contains(r.Name)) continue;
                        loaded.Add(r.Name);
                        try
                        {
                            Assembly.Load(r);
                            added = true;
                        }
                        catch (Exception) { }
                    }
                }
                if (!added) break;
                any = true;
            }
            return any;
        }
    }
}
