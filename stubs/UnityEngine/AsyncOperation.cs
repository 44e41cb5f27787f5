// Stand-in for Unity's UnityEngine.AsyncOperation: a background operation; yielding it waits until isDone.
namespace UnityEngine
{
    /// <summary>A background operation; yielding it waits until isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;

        public bool isDone { get { return m_isDone; } }
        public float progress { get { return m_isDone ? 1f : m_progress; } }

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
}
