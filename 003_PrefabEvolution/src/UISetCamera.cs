/*
 * Editor helper: the Clear UICamera context-menu entry strips the assigned uiCamera from every
 * active UIAnchor and UIStretch, logging each object it changes; ones with no camera are left
 * alone and not logged.
 */
using UnityEngine;

public class UISetCamera : MonoBehaviour
{
    [ContextMenu("Clear UICamera")]
    private void ClearUICameras()
    {
        UIAnchor[] anchors = NGUITools.FindActive<UIAnchor>();
        foreach (UIAnchor anchor in anchors)
        {
            if (anchor.uiCamera != null)
            {
                anchor.uiCamera = null;
                CLog.Log("UIAnchor UICamera cleared: " + anchor.gameObject.name);
            }
        }

        UIStretch[] stretchs = NGUITools.FindActive<UIStretch>();
        foreach (UIStretch stretch in stretchs)
        {
            if (stretch.uiCamera != null)
            {
                stretch.uiCamera = null;
                CLog.Log("UIStretch UICamera cleared: " + stretch.gameObject.name);
            }
        }
    }
}
