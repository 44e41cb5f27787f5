// Stand-in for Unity's UnityEngine.AssetBundleRequest: an asset loaded from an AssetBundle in the background.
namespace UnityEngine
{
    /// <summary>An asset loaded from an AssetBundle in the background.</summary>
    public sealed class AssetBundleRequest : AsyncOperation
    {
        internal Object m_asset;

        public Object asset { get { return m_isDone ? m_asset : null; } }
    }
}
