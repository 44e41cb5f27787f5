// Stand-in for NGUI 2.x UILocalize: sets the UILabel on its object to the localized text of key.
using UnityEngine;

public class UILocalize : MonoBehaviour
{
    public string key;

    bool m_started;

    void Start()
    {
        m_started = true;
        Localize();
    }

    // The first OnEnable comes before Start, which localizes anyway.
    void OnEnable()
    {
        if (m_started)
        {
            Localize();
        }
    }

    void OnLocalize(Localization loc)
    {
        Localize();
    }

    public void Localize()
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null && !string.IsNullOrEmpty(key))
        {
            label.text = Localization.Localize(key);
        }
    }
}
