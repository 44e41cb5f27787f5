// Stand-in for Unity's UnityEngine.SendMessageOptions: whether a message without a receiver is an error.
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }
}
