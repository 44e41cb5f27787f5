/*
 * Fills the two refresh-rate labels once on Awake, from the resolution config for the running
 * platform.
 */
using UnityEngine;

public class FPSLimitUISet : MonoBehaviour {
    public UILabel highLimitLabel;
    public UILabel lowLimitLabel;
    
    void Awake()
    {

        if (ResolutionSelector.Instance == null)
        {
            // Without a ResolutionSelector the whole object is destroyed.
            Destroy(gameObject);
            return;
        }
        ResolutionSelector.ResolutionCfg cfg = ResolutionSelector.Instance.GetCfg(Application.platform);
        if (cfg == null)
        {
            // A platform with no config leaves both labels unchanged.
            return;
        }
        if (highLimitLabel != null)
        {
            highLimitLabel.text = cfg.refreshRate.ToString();
        }
        
        if (lowLimitLabel != null)
        {
            lowLimitLabel.text = cfg.limitedRefreshRate.ToString();
        }
    }
	
}
