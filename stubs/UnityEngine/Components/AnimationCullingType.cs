// Stand-in for Unity's UnityEngine.AnimationCullingType: when an Animation plays (Animation.cullingType).
namespace UnityEngine
{
    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
    }
}
