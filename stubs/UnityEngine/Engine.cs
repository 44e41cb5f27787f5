// Part of the UnityEngine stand-in (not Unity's): the engine's inner state, lifecycle messages, destruction and the frame.
using System;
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
            if (EngineLoop.LevelMaker != null) EngineLoop.LevelMaker(name);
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
                Input.BeginFrame();
                WWW.PollAll(deltaTime);
                Scheduler.PollAsync();
                // Only Start, Update and LateUpdate are sent in this frame, while Unity's frame
                // also sends FixedUpdate, OnGUI and rendering callbacks, which this loop never
                // calls.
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
                    // The app ends: every object goes, as at the end of a level.
                    foreach (GameObject go in SceneObjectsSnapshot())
                    {
                        if (Object.IsAlive(go) && go.m_transform.m_parent == null) DestroyNow(go);
                    }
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

        internal static void Reset()
        {
            foreach (GameObject go in s_sceneObjects.ToArray())
                if (!go.m_destroyed && go.m_transform.m_parent == null) DestroyNow(go);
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
}
