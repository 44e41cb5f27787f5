// Stand-in for Unity's UnityEngine.WaitForSeconds: a coroutine waits the given number of seconds of scaled time.
namespace UnityEngine
{
    /// <summary>Waits the given number of seconds of scaled time.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
}
