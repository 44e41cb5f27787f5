/*
 * Runs the fight intro: the black overlay fades out, the fight-start camera plays and the fight UI
 * appears. The Sprite child then grows and fades in, holds, shrinks and fades out, and the fight
 * is started. Each step is chained by iTween callbacks or delayed Invoke calls on this object, so
 * the timing lives in those delays. Listeners on onSmashAnimComplete are called only when the
 * fight manager accepts the start. A revive plays it again, which starts the fight again.
 */
using System;
using UnityEngine;

public class SmashAnim : MonoBehaviour
{
    public bool fightBegin;
    public Vector3 startScale;
    public Vector3 endScale;
    /// <summary>
    /// Last instance to awake, read through Instance.
    /// </summary>
    private static SmashAnim s_instance;
    /// <summary>
    /// Set after the first Start, so OnEnable, which runs before Start, replays the fade only on
    /// later re-enables.
    /// </summary>
    private bool m_isStarted;

    private void Awake()
    {
        s_instance = this;
    }

    private void OnDestroy()
    {
        if (FightMgr.Instance != null)
        {
            FightMgr.Instance.OnPlayerRevive -= this.OnEnable;
        }
    }

    private void BlackDisappear(float val)
    {
        base.transform.FindChild("Black").GetComponent<UISprite>().alpha = val;
        // The fade runs from 1 to 0, so this matches only the starting value; ShowUI then waits
        // for the duration PlayFightStartCamera returns.
        if (val == 1f)
        {
            CameraMgr currentCameraMgr = CameraMgrSet.Instance.GetCurrentCameraMgr();
            base.Invoke("ShowUI", currentCameraMgr.PlayFightStartCamera());
        }
    }

    private void OnEnable()
    {
        base.transform.localScale = this.startScale;
        base.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 0f;
        base.transform.FindChild("Black").GetComponent<UISprite>().alpha = 1f;
        EndFightEffect.instance.HideFightScreenUI();
        if (this.m_isStarted)
        {
            this.PlayBlackAnim();
        }
    }

    private void PlayBlackAnim()
    {
        iTween.ValueTo(base.gameObject, iTween.Hash(new object[] { "from", 1f, "to", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "BlackDisappear" }));
    }

    private void PlaySmashAnim()
    {
        // Both tweens wait 0.5 s, then over 0.2 s the graphic grows to endScale while its alpha
        // rises to 1.
        iTween.ScaleTo(base.gameObject, iTween.Hash(new object[] { "scale", this.endScale, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad, "oncomplete", "SmashAnimComplete", "delay", 0.5f }));
        iTween.ValueTo(base.gameObject, iTween.Hash(new object[] { "from", 0f, "to", 1f, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "SmashDisappear", "delay", 0.5f }));
    }

    private void ShowUI()
    {
        this.fightBegin = true;
        EndFightEffect.instance.ShowUI();
        base.Invoke("PlaySmashAnim", 0.13f);
    }

    private void SmashAnimComplete()
    {
        SoundMgr.PlayStartSmashSound();
        iTween.ValueTo(base.gameObject, iTween.Hash(new object[] { "from", 1f, "to", 0f, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "SmashDisappear", "delay", 1f }));
        iTween.ScaleTo(base.gameObject, iTween.Hash(new object[] { "scale", this.startScale / 2f, "time", 0.2f, "easetype", iTween.EaseType.easeOutQuad, "delay", 1f }));
        // The fade and shrink start after 1 s and last 0.2 s, so the fight starts 0.3 s after the
        // graphic is gone.
        base.Invoke("StartFight", 1.5f);
    }

    private void SmashDisappear(float val)
    {
        base.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = val;
    }

    private void Start()
    {
        FightMgr.Instance.OnPlayerRevive += this.OnEnable;
        this.PlayBlackAnim();
        this.m_isStarted = true;
    }

    private void StartFight()
    {
        bool flag = FightMgr.Instance.StartFight();
        if (flag && (onSmashAnimComplete != null))
        {
            onSmashAnimComplete();
        }
    }

    public static SmashAnim Instance
    {
        get
        {
            return s_instance;
        }
    }

    public static event Action onSmashAnimComplete;
}
