/*
 * Keeps a completion mark hidden while enabled. On request, it plays a show-up effect on the mark
 * and then calls the given callback.
 */
using UnityEngine;

public class AchievementCompleteItemEffect : MonoBehaviour {
    public UILabel completerMark;
    public CommonEffectCfg completionEffect;
    private UITweener.OnFinished m_onFinised;

    void OnEnable() {
        this.completerMark.alpha = 0;
    }

	public void CompletionEffect(UITweener.OnFinished onFinised) {
        // The callback is stored before the null check; with no mark, no effect runs and the
        // callback never fires.
        m_onFinised = onFinised;
        if (this.completerMark == null)
            return;
        UIEffectUtil effectUtil = this.completerMark.gameObject.GetComponent<UIEffectUtil>();
        if (effectUtil == null)
            effectUtil = this.completerMark.gameObject.AddComponent<UIEffectUtil>();
        effectUtil.DoShowUp(this.completerMark.gameObject, this.completionEffect, OnCompleteMoveFinished, true);
	}

    void OnCompleteMoveFinished(UITweener tween)
    {
        // Passes null instead of the finished tween.
        if (m_onFinised != null)
            m_onFinised(null);
    }
}
