// Stand-in for Unity's UnityEngine.AnimationBlendMode: how an AnimationState blends with the others.
namespace UnityEngine
{
    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1,
    }
}
