// Stand-in for Unity's UnityEngine.WaitForEndOfFrame: a coroutine resumes at the end of the frame.
namespace UnityEngine
{
    /// <summary>Resumes at the end of the frame, after every LateUpdate.</summary>
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
