/*
 * Animates one prize icon from its appearance to a settled spot in a row of prizes. SetItem fills
 * the icon and label and sets index. Start converts the relative positions into screen-sized
 * coordinates, records the original scales and begins a callback chain: ring and splash bursts,
 * icon scale up then down, a fall to the middle point, then settling at an offset chosen by the
 * total count. Items under the same parent coordinate through NotifyOthers, so each new arrival
 * raises the others' totalCount and moves already settled ones to the layout for the larger count.
 */
using System;
using UnityEngine;

public class SponsorPrizeItem : MonoBehaviour
{
    /// <summary>
    /// One layout per total count; items holds one position per item index.
    /// </summary>
    [Serializable]
    public class Offsets
    {
        public Vector2[] items;
    }

    public int index;
    public int totalCount;

    public UILabel label;
	public UISprite splash;
	public UISprite icon;
    public UISprite frame;
	public UISprite ring; // appear ring effect;

    public float splashTime = 0.4f;
    public float splashScale = 3f;
    public UITweener.Method splashMethod = UITweener.Method.EaseOut;

	public int startDepth;

	public float iconAppearAlpha;

    public float ringAppearTime = 0.25f;
	public UITweener.Method ringAppearMethod = UITweener.Method.EaseOut;

    public float ringStayTime = 0.25f;

    public float ringDisappearTime = 0.5f;
    public UITweener.Method ringDisappearMethod = UITweener.Method.EaseOut;

    public float iconAppearScaleUpTime = 0.25f;
    public UITweener.Method iconAppearScaleUpMethod = UITweener.Method.EaseOut;

    public float iconAppearScaleDownTime = 0.5f;
    public UITweener.Method iconAppearScaleDownMethod = UITweener.Method.EaseIn;

	public float iconAppearInitScale = 0.25f;
    public float iconAppearMaxScale = 1.5f;

    public float iconAppearAlphaTime = 0.25f;

    public float fallTime = 0.5f;
	public UITweener.Method fallMethod = UITweener.Method.EaseIn;

	public float fallDelay;

    public float settleTime = 0.25f;
	public float settleScale = 0.75f;
	public UITweener.Method settleMethod = UITweener.Method.EaseOut;

	public float settleDelay;

	public float labelFadeTime = 0.5f;
    public float labelFadeScale = 1.5f;

    public UITweener.Method frameAppearMethod;
    public float frameAppearTime = 0.25f;
    
    public float resettleTime = 0.25f;
    public UITweener.Method resettleMethod = UITweener.Method.EaseInOut;

    /// <summary>
    /// Indexed first by totalCount − 1, then by index.
    /// </summary>
    public Offsets[] settleOffsets = null;

    public Vector2 appearRelativePos = new Vector2(0.2f, 0.7f);
    public Vector2 middleRelativePos = new Vector2(0.2f, 0.35f);

    private Vector3 m_appearPos;
    private Vector3 m_middlePos;
    private Vector3 m_iconOriginalSize;
    private Vector3 m_ringOriginalSize;

    private bool m_settled = false;
    public bool IsSettled { get { return m_settled; } }

    /// <summary>
    /// For example, totalCount 3 and index 1 read settleOffsets[2].items[1]; a missing layout or
    /// entry gives zero.
    /// </summary>
    Vector3 GetSettlePos()
    {
        int positionIndex = totalCount - 1;
        if (positionIndex < 0 || positionIndex >= settleOffsets.Length)
            return Vector2.zero;
        if (index < 0 || index >= settleOffsets[positionIndex].items.Length)
            return Vector2.zero;
		Vector2 pos = settleOffsets[positionIndex].items[index];
        return new Vector3(pos.x, pos.y, 0);
    }

    /// <summary>
    /// Assumes this item is the last one so far, so totalCount is index + 1; NotifyOthers later
    /// raises the count on the others. index and totalCount are set even when the item id is
    /// unknown, in which case the icon and label stay unchanged.
    /// </summary>
    public void SetItem(int index, SponsorPrizeInfo info)
    {
        this.index = index;
        this.totalCount = index + 1;
        ItemPrototype it = ItemMgr.Instance.Get(info.tid);
        if (it == null)
            return;
        if (icon != null)
            it.SetIcon(icon);
        label.text = it.LocalizedNameWithColor;
    }

    /// <summary>
    /// Positions are fractions of the screen size in pixels; for example, a 1280-wide screen with x
    /// = 0.2 gives 256.
    /// </summary>
    void Start()
    {
        int screenWidth =  Screen.width;
        int screenHeight = Screen.height;
        m_appearPos = new Vector3(screenWidth * appearRelativePos.x, screenHeight * appearRelativePos.y, 0);
        m_middlePos = new Vector3(screenWidth * middleRelativePos.x, screenHeight * middleRelativePos.y, 0);
        m_iconOriginalSize = icon.transform.localScale;
        m_ringOriginalSize = ring.transform.localScale;
        frame.alpha = 0;
        StartAppear();

        SoundMgr.PlaySponsorPrizeSound();
    }

    void StartAppear()
    {
        transform.localPosition = m_appearPos;

        UITweener tw = null;

        // Ring and splash are moved to the parent so they stay where they are when this object
        // later moves, and each can be destroyed on its own.
        ring.transform.parent = transform.parent;
        ring.transform.localScale = Vector3.zero;
        ring.alpha = 0;
        tw = TweenScale.Begin(ring.gameObject, ringAppearTime, m_ringOriginalSize);
        tw.method = ringAppearMethod;
        tw = TweenAlpha.Begin(ring.gameObject, ringAppearTime, 1);
        tw.method = ringAppearMethod;
        tw.onFinished += OnRingAppearFinished;

        splash.transform.parent = transform.parent;
        tw = TweenScale.Begin(splash.gameObject, splashTime, splash.transform.localScale * splashScale);
        tw.method = splashMethod;
        tw = TweenAlpha.Begin(splash.gameObject, splashTime, 0);
        tw.method = splashMethod;
        tw.onFinished += OnSplashFinished;

        // Later items draw above earlier ones.
        icon.depth = startDepth + index;
        icon.transform.localScale = m_iconOriginalSize * iconAppearInitScale;
        icon.alpha = iconAppearAlpha;
        TweenAlpha.Begin(icon.gameObject, iconAppearAlphaTime, 1);
        tw = TweenScale.Begin(icon.gameObject, iconAppearScaleUpTime, m_iconOriginalSize * iconAppearMaxScale);
        tw.onFinished += OnIconAppearTweenScaleUpFinished;
        tw.method = iconAppearScaleUpMethod;
    }

    /// <summary>
    /// Holds the ring for ringStayTime, then fades it out and destroys it.
    /// </summary>
    void OnRingAppearFinished(UITweener tween)
    {
        UITweener tw = TweenAlpha.Begin(ring.gameObject, ringDisappearTime, 0);
        tw.delay = ringStayTime;
        tw.method = ringDisappearMethod;
        tw.onFinished += OnRingDisappearFinished;
    }

    void OnRingDisappearFinished(UITweener tween)
    {
        Destroy(ring.gameObject);
    }

    void OnSplashFinished(UITweener tween)
    {
        Destroy(splash.gameObject);
    }

    void OnIconAppearTweenScaleUpFinished(UITweener tween)
    {
        UITweener tw = TweenScale.Begin(icon.gameObject, iconAppearScaleDownTime, m_iconOriginalSize);
        tw.onFinished += OnIconAppearTweenScaleDownFinished;
        tw.method = iconAppearScaleDownMethod;
    }

    void OnIconAppearTweenScaleDownFinished(UITweener tween)
    {
        StartFall();
    }

	void StartFall()
    {
        UITweener tw = TweenPosition.Begin(gameObject, fallTime, m_middlePos);
        tw.delay = fallDelay;
        tw.method = fallMethod;
        tw.onFinished += OnFallFinished;
    }

    void OnFallFinished(UITweener tween)
    {
        StartSettle();
    }

    /// <summary>
    /// m_settled is set at the start of the settle tween, not at its end, so a later arrival can
    /// ReSettle this item while it is still moving.
    /// </summary>
    void StartSettle()
    {
        NotifyOthers();
        UITweener tw = null;
        tw = TweenPosition.Begin(gameObject, settleTime, GetSettlePos());
        tw.delay = settleDelay;
        tw.method = settleMethod;
        tw.onFinished += OnSettleFinished;
        tw = TweenScale.Begin(gameObject, settleTime, Vector3.one * settleScale);
        tw.delay = settleDelay;
        tw.method = settleMethod;

        // The label is detached so it grows and fades in place while the item moves; it is
        // destroyed when the fade ends.
        label.transform.parent = transform.parent;
        TweenScale.Begin(label.gameObject, labelFadeTime, label.transform.localScale * labelFadeScale);
        tw = TweenAlpha.Begin(label.gameObject, labelFadeTime, 0f);
        tw.onFinished += OnLabelTweenAlphaFinished;

        m_settled = true;
    }

    void OnLabelTweenAlphaFinished(UITweener tween)
    {
        Destroy(label.gameObject);
    }

    void OnSettleFinished(UITweener tween)
    {
        UITweener tw = TweenAlpha.Begin(frame.gameObject, frameAppearTime, 1f);
        tw.method = frameAppearMethod;
    }

    /// <summary>
    /// GetComponentsInChildren skips inactive objects. For example, when index 2 settles, siblings
    /// with totalCount below 3 get 3, and those already settled move to their entries in
    /// settleOffsets[2].
    /// </summary>
    void NotifyOthers()
    {
        SponsorPrizeItem[] list = transform.parent.GetComponentsInChildren<SponsorPrizeItem>();
        foreach (var it in list)
        {
            if (it == this)
                continue;
            if (it.totalCount < index + 1)
                it.totalCount = index + 1;
            if (!it.IsSettled)
                continue;
            it.ReSettle();
        }
    }

    /// <summary>
    /// Moves without the scale tween or the delay used by StartSettle.
    /// </summary>
    void ReSettle()
    {
        UITweener tw = TweenPosition.Begin(gameObject, resettleTime, GetSettlePos());
        tw.method = resettleMethod;
    }
}
