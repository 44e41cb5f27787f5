/*
 * Singleton label hint for platform linking: it blanks on enable, Show(true) fills the localized
 * SignIn_Linking text with the platform string and leaves the text untouched when that string is
 * null, and Show(false) blanks it.
 */
using UnityEngine;

public class UISwitchScreenHint : MonoBehaviour
{
    private static UISwitchScreenHint s_instance;
    public static UISwitchScreenHint Instance
    {
        get { return s_instance; }
    }

    void Awake()
    {
        s_instance = this;
    }

    void OnEnable()
    {
        UILabel label = GetComponent<UILabel>();
        label.text = string.Empty;
    }

    public void Show(bool val)
    {
        UILabel label = GetComponent<UILabel>();
        if (val)
        {
            if (PlatformMgr.GetPlatformString() != null)
            {
                label.text = string.Format(Localization.Localize("SignIn_Linking"), PlatformMgr.GetPlatformString());
            }
        }
        else
        {
            label.text = string.Empty;
        }
    }
}
