/*
 * On enable, forces the listed UIStretch, UIStretchBaseOnWidth and UIAnchor components to
 * recompute, skipping null entries, with the anchors processed last.
 */
using UnityEngine;

public class UIAdaptationController : MonoBehaviour {

    public UIStretch[] stretchScripts;
    public UIAnchor[] anchorScripts;
    public UIStretchBaseOnWidth[] stretchBases;
    
    public bool destory;

	// Use this for initialization
	public void OnEnable () {
	    if (stretchScripts != null)
	    {
	        foreach(var stretch in stretchScripts)
	        {
	            if (stretch != null)
	            {
	                stretch.ForceUpdate();
	            }
	        }
	    }

        if (stretchBases != null)
        {
            foreach (var stretch in stretchBases)
            {
                if (stretch != null)
                {
                    stretch.Awake();
                }
            }
        }
	    
	    if (anchorScripts != null)
	    {
	        foreach(var anchor in anchorScripts)
	        {
	            if (anchor != null)
	            {
	                anchor.ForceUpdate();
	            }
	        }
	    }
	    
	    // Destroy(this) removes only this component, so with destory set the pass runs on the
	    // first enable alone.
	    if (destory)
	    {
	        GameObject.Destroy(this);
	    }
	}
}
