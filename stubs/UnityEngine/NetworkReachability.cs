// Stand-in for Unity's UnityEngine.NetworkReachability: how the device reaches the internet (Application.internetReachability).
namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaLocalAreaNetwork = 2,
    }
}
