using UnityEngine;

/// <summary>
/// The friend list's hint to connect a social network, shown while no network is connected.
/// </summary>
public class SocialNetworkHint : MonoBehaviour
{
    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
