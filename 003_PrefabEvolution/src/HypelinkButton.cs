using UnityEngine;

/// <summary>
/// A button that opens its link (an inbox message's URL) in the browser.
/// </summary>
public class HypelinkButton : MonoBehaviour
{
    public string hypelink;

    void OnClick()
    {
        if (string.IsNullOrEmpty(hypelink))
        {
            return;
        }

        Application.OpenURL(hypelink);
    }
}
