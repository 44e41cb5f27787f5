// Part of the UnityEngine stand-in (not Unity's): coroutines and Invoke, stepped by the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Coroutines and Invoke: stepped by the frame loop.</summary>
    internal static class Scheduler
    {
        internal const int WaitFrame = 1, WaitSeconds = 2, WaitEndOfFrame = 3, WaitCoroutine = 4, WaitAsync = 5, WaitWWW = 6;

        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        private static readonly List<AsyncOperation> s_pendingAsync = new List<AsyncOperation>();
        private static bool s_inEndOfFrame;

        private sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public double Time;
            public float Repeat;   // < 0: once
            public bool Cancelled;
            public int LastFrame = -1;
        }

        // ---- coroutines ----------------------------------------------------------------------

        internal static bool CanStart(MonoBehaviour owner)
        {
            if (!Object.IsAlive(owner)) return false;
            GameObject go = owner.m_gameObject;
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return false;
            }
            return true;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (!CanStart(owner)) return null;
            Coroutine co = new Coroutine { m_owner = owner, m_routine = routine };
            s_coroutines.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>Runs the coroutine to its next yield and records what it waits for.</summary>
        private static void Advance(Coroutine co)
        {
            if (co.m_done || co.m_running) return;
            co.m_running = true;
            bool more;
            try
            {
                more = co.m_routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            finally
            {
                co.m_running = false;
            }
            if (co.m_done) return;
            if (!more)
            {
                Finish(co);
                return;
            }
            SetWait(co, co.m_routine.Current);
        }

        private static void SetWait(Coroutine co, object y)
        {
            int frame = Time.frameCount;
            co.m_waitObject = null;
            co.m_resumeFrame = frame + 1;
            if (y == null)
            {
                co.m_waitKind = WaitFrame;
                return;
            }
            WaitForSeconds seconds = y as WaitForSeconds;
            if (seconds != null)
            {
                co.m_waitKind = WaitSeconds;
                co.m_resumeTime = Time.s_time + seconds.m_Seconds;
                return;
            }
            if (y is WaitForEndOfFrame)
            {
                co.m_waitKind = WaitEndOfFrame;
                co.m_resumeFrame = s_inEndOfFrame || !Engine.InFrame ? frame + 1 : frame;
                return;
            }
            Coroutine other = y as Coroutine;
            if (other == null)
            {
                IEnumerator nested = y as IEnumerator;
                if (nested != null) other = Start(co.m_owner, nested);
            }
            if (other != null)
            {
                co.m_waitKind = WaitCoroutine;
                co.m_waitObject = other;
                if (!other.m_done) other.m_waitingParent = co;
                return;
            }
            if (y is AsyncOperation)
            {
                co.m_waitKind = WaitAsync;
                co.m_waitObject = y;
                return;
            }
            if (y is WWW)
            {
                co.m_waitKind = WaitWWW;
                co.m_waitObject = y;
                return;
            }
            co.m_waitKind = WaitFrame;
        }

        private static void Finish(Coroutine co)
        {
            co.m_done = true;
            Coroutine parent = co.m_waitingParent;
            co.m_waitingParent = null;
            if (parent != null && !parent.m_done && parent.m_waitKind == WaitCoroutine && ReferenceEquals(parent.m_waitObject, co)
                && Object.IsAlive(parent.m_owner) && parent.m_owner.m_gameObject.activeInHierarchy)
            {
                Advance(parent);
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done || !ReferenceEquals(co.m_owner, owner)) continue;
                co.m_done = true;
                co.m_waitingParent = null;
            }
        }

        private static bool Ready(Coroutine co)
        {
            switch (co.m_waitKind)
            {
                case WaitFrame: return Time.frameCount >= co.m_resumeFrame;
                case WaitSeconds: return Time.s_time >= co.m_resumeTime && Time.frameCount >= co.m_resumeFrame;
                case WaitCoroutine: return ((Coroutine)co.m_waitObject).m_done;
                case WaitAsync: return ((AsyncOperation)co.m_waitObject).isDone;
                case WaitWWW: return ((WWW)co.m_waitObject).isDone;
                default: return false;
            }
        }

        /// <summary>Resumes every coroutine whose wait is over (once a frame, after Update).</summary>
        internal static void Tick()
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done) continue;
                if (!Object.IsAlive(co.m_owner) || !co.m_owner.m_gameObject.activeInHierarchy)
                {
                    co.m_done = true;
                    continue;
                }
                if (Ready(co)) Advance(co);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        internal static void EndOfFrame()
        {
            s_inEndOfFrame = true;
            try
            {
                foreach (Coroutine co in s_coroutines.ToArray())
                {
                    if (co.m_done || co.m_waitKind != WaitEndOfFrame || co.m_resumeFrame > Time.frameCount) continue;
                    if (!Object.IsAlive(co.m_owner) || !co.m_owner.m_gameObject.activeInHierarchy)
                    {
                        co.m_done = true;
                        continue;
                    }
                    Advance(co);
                }
            }
            finally
            {
                s_inEndOfFrame = false;
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        // ---- async operations that complete on the next frame ---------------------------------

        internal static void CompleteNextFrame(AsyncOperation op)
        {
            s_pendingAsync.Add(op);
        }

        /// <summary>
        /// Every queued operation is marked done on the next PollAsync call, a fixed delay, whereas
        /// Unity's own asynchronous loads finish only when their work is complete.
        /// </summary>
        internal static void PollAsync()
        {
            if (s_pendingAsync.Count == 0) return;
            AsyncOperation[] ops = s_pendingAsync.ToArray();
            s_pendingAsync.Clear();
            foreach (AsyncOperation op in ops) op.SetDone();
        }

        // ---- invoke --------------------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            if (!Object.IsAlive(owner)) return;
            s_invokes.Add(new InvokeEntry { Owner = owner, Method = method, Time = Time.s_time + Math.Max(0f, delay), Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in s_invokes)
                if (ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method)) e.Cancelled = true;
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in s_invokes)
                if (!e.Cancelled && ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method)) return true;
            return false;
        }

        internal static void ProcessInvokes()
        {
            if (s_invokes.Count == 0) return;
            List<InvokeEntry> due = new List<InvokeEntry>();
            foreach (InvokeEntry e in s_invokes)
            {
                if (e.Cancelled || !Object.IsAlive(e.Owner)) { e.Cancelled = true; continue; }
                if (e.Time <= Time.s_time && e.LastFrame != Time.frameCount) due.Add(e);
            }
            // earliest first, like Unity's invoke queue
            due.Sort((a, b) => a.Time.CompareTo(b.Time));
            foreach (InvokeEntry e in due)
            {
                if (e.Cancelled || !Object.IsAlive(e.Owner)) continue;
                e.LastFrame = Time.frameCount;
                if (e.Repeat >= 0f) e.Time += e.Repeat;
                else e.Cancelled = true;
                MethodInfo m = Messages.FindMethod(e.Owner.GetType(), e.Method, 0);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                    continue;
                }
                Messages.Invoke(e.Owner, m, null, false, true);
            }
            s_invokes.RemoveAll(e => e.Cancelled);
        }

        internal static void Reset()
        {
            s_coroutines.Clear();
            s_invokes.Clear();
            s_pendingAsync.Clear();
            s_inEndOfFrame = false;
        }
    }
}
