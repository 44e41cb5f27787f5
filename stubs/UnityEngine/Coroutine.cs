// Stand-in for Unity's UnityEngine.Coroutine: a running coroutine; yielding it waits until it has finished.
using System.Collections;

namespace UnityEngine
{
    /// <summary>A running coroutine; yielding it waits until it has finished.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal bool m_done;
        internal bool m_running;   // inside MoveNext (guards re-entry)

        // what the coroutine waits for
        internal int m_waitKind;            // see Scheduler.Wait*
        internal int m_resumeFrame;
        internal double m_resumeTime;
        internal object m_waitObject;       // Coroutine, AsyncOperation or WWW
        internal Coroutine m_waitingParent; // a coroutine that yielded this one

        internal Coroutine() { }
    }
}
