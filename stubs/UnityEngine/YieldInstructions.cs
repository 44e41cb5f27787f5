using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    /// <summary>Waits the given number of seconds of scaled time.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>Resumes at the end of the frame, after every LateUpdate.</summary>
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>Resumes after the next frame (there is no separate physics step here).</summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    /// <summary>A running coroutine; yielding it waits until it has finished.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal string m_methodName;
        internal bool m_done;
        internal bool m_running;   // inside MoveNext (guards re-entry)

        // what the coroutine waits for
        internal int m_waitKind;            // see Scheduler.Wait*
        internal int m_resumeFrame;
        internal double m_resumeTime;
        internal object m_waitObject;       // Coroutine, AsyncOperation or WWW
        internal Coroutine m_waitingParent; // a coroutine that yielded this one

        internal Coroutine() { }

        internal bool isDone { get { return m_done; } }
    }

    /// <summary>A background operation; yielding it waits until isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;

        public bool isDone { get { return m_isDone; } }
        public float progress { get { return m_isDone ? 1f : m_progress; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        internal void SetDone()
        {
            m_isDone = true;
            m_progress = 1f;
        }

        internal static AsyncOperation Done()
        {
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }

    /// <summary>An asset loaded from an AssetBundle in the background.</summary>
    public sealed class AssetBundleRequest : AsyncOperation
    {
        internal Object m_asset;
        internal Object[] m_allAssets;

        public Object asset { get { return m_isDone ? m_asset : null; } }
        public Object[] allAssets { get { return m_isDone ? m_allAssets : null; } }
    }

    /// <summary>An asset loaded from Resources in the background.</summary>
    public sealed class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_isDone ? m_asset : null; } }
    }
}
