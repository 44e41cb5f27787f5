/*
 * Slides a configured list of objects from a start position to a target position with NGUI tweens
 * while fading them in, and fades them all out together. MoveIn either runs every entry, staggered
 * by interval per index, or runs only the entry at one index, which then starts and ends at the
 * given anchors instead of its own positions. The finish callback goes on the position tween of
 * the last entry, or of the selected one. MoveOut puts it on every fade, so it fires once per
 * object. HideAll sets panel alpha to zero at once, without tweens.
 */
using UnityEngine;

public class UIInOut2 : MonoBehaviour
{
    [System.Serializable]
    public class InOut
    {
        public Transform tagObjTransform;
        public Transform moveToPosition;
        public Transform showPosition;
    }

    public float duration = 0.2f;
    public float hideDuration = 0.1f;
    public float interval;
    public InOut[] inoutEffectObject;

    public Transform nullChamberAppearAnchor;
    public Transform nullChamberMoveAnchor;

    public void MoveOut(GameObject eventRecever, string functionName)
    {
        for (int i = 0, iCount = inoutEffectObject.Length; i < iCount; ++i)
        {
            GameObject target = inoutEffectObject[i].tagObjTransform.gameObject;
            GraduallyAlpha(target, 0, 0, hideDuration, eventRecever != null ? eventRecever : null, string.IsNullOrEmpty(functionName) ? null : functionName);
        }
    }

    public void MoveIn(GameObject eventRecever, string functionName)
    {
        // An index of -1 selects every entry, so the anchor arguments are never read.
        MoveIn(eventRecever, functionName, -1, null, null);
    }

    public void MoveIn(GameObject eventRecever, string functionName, int effectObjectIndex)
    {
        // A single entry moves between the nullChamber anchors rather than its own positions.
        MoveIn(eventRecever, functionName, effectObjectIndex, nullChamberAppearAnchor, nullChamberMoveAnchor);
    }

    public void MoveIn(GameObject eventRecever, string functionName, int effectObjectIndex, Transform appearAnchor, Transform moveAnchor)
    {
        if (inoutEffectObject == null)
        {
            return;
        }

        for (int i = 0, iCount = inoutEffectObject.Length; i < iCount; ++i)
        {
            // With an index given, every other entry is skipped.
            if (effectObjectIndex != -1)
            {
                if (i != effectObjectIndex)
                {
                    continue;
                }
            }

            GameObject target = inoutEffectObject[i].tagObjTransform.gameObject;

            Transform moveToPosition = effectObjectIndex != -1 ? moveAnchor : inoutEffectObject[i].moveToPosition;
            UIAnchor anchorComp = moveToPosition.GetComponent<UIAnchor>();

            // An anchor with no camera is refreshed here, the container's UIStretch first and then
            // the anchor, so that moveToPosition.localPosition is current when it is read as the
            // tween target.
            if (anchorComp != null && anchorComp.uiCamera == null)
            {
                if (anchorComp.widgetContainer != null)
                {
                    UIStretch stretch = anchorComp.widgetContainer.GetComponent<UIStretch>();
                    stretch.ForceUpdate();
                }

                anchorComp.Update();
            }

            // Set initial position (without this, floating 1frame missing)
            target.transform.localPosition = effectObjectIndex != -1 ? appearAnchor.localPosition : inoutEffectObject[i].showPosition.localPosition;

            TweenPosition TP = TweenPosition.Begin(target, duration, moveToPosition.localPosition);
            // With interval 0.1, entry 3 starts moving at 0.3 seconds.
            TP.delay = i * interval;

            if (effectObjectIndex != -1 && i == effectObjectIndex)
            {
                TP.eventReceiver = eventRecever;
                TP.callWhenFinished = functionName;
            }
            else if (i == iCount - 1)
            {
                TP.eventReceiver = eventRecever;
                TP.callWhenFinished = functionName;

                // let alpha tween duration overlap
                float alphaDelay = i * interval + (interval / 2.0f);
                GraduallyAlpha(target, 1, alphaDelay, duration, null, null);
                return;
            }

            // This fade starts together with its move.
            GraduallyAlpha(target, 1, TP.delay, duration, null, null);
        }
    }

    /// <summary>
    /// A null receiver or an empty function name leaves that tween field unassigned.
    /// </summary>
    private void GraduallyAlpha(GameObject obj, float alpha, float delay, float taDuration, GameObject eventRecever, string functionName)
    {
        TweenAlpha ta = TweenAlpha.Begin(obj, taDuration, alpha);
        ta.delay = delay;

        if (eventRecever != null)
            ta.eventReceiver = eventRecever;

        if (!string.IsNullOrEmpty(functionName))
            ta.callWhenFinished = functionName;
    }

    public void HideAll()
    {
        if (inoutEffectObject == null)
        {
            return;
        }

        // Entries with no target are skipped, and targets without a UIPanel are left as they are.
        foreach (InOut io in inoutEffectObject)
        {
            if (io.tagObjTransform == null)
            {
                continue;
            }

            UIPanel panel = io.tagObjTransform.GetComponent<UIPanel>();

            if (panel != null)
                panel.alpha = 0;
        }
    }
}
