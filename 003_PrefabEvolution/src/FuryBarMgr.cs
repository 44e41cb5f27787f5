/*
 * Drives a segmented fury gauge built from layered UISprites for one side of a fight: the player's
 * side when isDefender is set, the opponent's otherwise. When FightMgr reports the fight is ready,
 * CheckForVisible shows the gauge only if that side has active abilities; while shown, it stays
 * subscribed to onFuryChanged. Each fury change starts an iTween value tween, which calls
 * FuryIncreaseUpdate or FuryReduceUpdate every frame to set the fill and switch segment sprites.
 * Reaching the full mark turns on the full-state sprites, the ring burst and the sound, and the
 * ring's tween chain raises onFuryBarFull. m_visible records whether the onFuryChanged handler is
 * attached, so subscribe and unsubscribe stay paired.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FuryBarMgr : MonoBehaviour
{
    /// <summary>
    /// Length of the ring's grow and fade phase in DoRing; outDuration is the length of the return
    /// tweens that follow.
    /// </summary>
    public float inDuration = 0.25f;
    public float outDuration = 0.01f;
    /// <summary>
    /// Multiplies the ring's y and z scale during the burst; the x axis is doubled instead.
    /// </summary>
    public float ringScale = 1.5f;
    /// <summary>
    /// Fade settings for the furyBar04 pulse: PlayIncreaseEffect fades from start to end, and
    /// StopIncreaseEffect fades back.
    /// </summary>
    public float furyAlphaDuration = 0.75f;
    public float furyAlphaStart = 0.0f;
    public float furyAlphaEnd = 1.0f;
    public UISprite furyBar00;
    public UISprite furyBar01;
    public UISprite furyBar02;
    public UISprite furyBar03;
    public UISprite furyBar04;
    public UISprite ringSprite;
    public UISprite furyBarFire;
    public GameObject controlLabel;
    /// <summary>
    /// Static, so it affects every instance: when true, fury changes on the opponent's side also
    /// pulse furyBar04.
    /// </summary>
    public static bool isScrape = false;

    public UITweener.Method ringMethod;
    public UITweener.Method outMethod = UITweener.Method.EaseIn;

    private TweenScale scaleAnim;
    private AudioSource m_furyFullSound;
    /// <summary>
    /// Set while the full-state visuals are on; SetFury returns early at full fill while this is
    /// set.
    /// </summary>
    private bool isRing = false;
    /// <summary>
    /// Captured in Awake so every DoRing burst restarts from the same transform.
    /// </summary>
    private Vector3 m_ringOriginalScale;
    private Vector3 m_ringOriginalPosition;
    private int m_furyFilterState;
    private int[] m_furyFilterCache;
    private const int m_furyFilterCacheNumber = 3;
    /// <summary>
    /// Fill amount that counts as full: FuryChangeHandler scales fury fractions by it, so maximum
    /// fury maps to a fill of 0.875.
    /// </summary>
    private float m_fullPicVal = 0.875f;

    public static event Action onFuryBarFull;
    private int m_totalFury;
    public bool furyFull;
    public bool isDefender = false;
    /// <summary>
    /// True exactly while FuryChangeHandler is attached to onFuryChanged.
    /// </summary>
    private bool m_visible = false;

    void Awake()
    {
        // The ring's scale and position are read before the ring is deactivated. HideAll then
        // turns off every child, so the gauge stays invisible until CheckForVisible shows it.
        if (ringSprite != null)
        {
            m_ringOriginalScale = ringSprite.transform.localScale;
            m_ringOriginalPosition = ringSprite.transform.localPosition;
            ringSprite.gameObject.SetActive(false);
        }

        this.scaleAnim = this.transform.GetComponent<TweenScale>();

        m_furyFullSound = this.gameObject.GetComponent<AudioSource>();
        m_furyFilterCache = new int[m_furyFilterCacheNumber];
        m_furyFilterState = 0;
        HideAll();
    }

    void OnEnable()
    {
        // Requires FightMgr.Instance to exist whenever this component is enabled.
        FightMgr.Instance.onFightReady += OnFightReady;
    }

    void OnDisable()
    {
        FightMgr.Instance.onFightReady -= OnFightReady;
        m_furyFilterState = 0;
        // Unsubscribes only when CheckForVisible subscribed earlier, then resets to hidden so the
        // next enable starts fresh.
        if (m_visible)
        {
            m_visible = false;
            FightMgr.Instance.onFuryChanged -= FuryChangeHandler;
            HideAll();
        }
    }

    private void OnFightReady()
    {
        CheckForVisible();
    }

    void CheckForVisible()
    {
        FightRuntimeInfo runtime = (isDefender ? FightMgr.Instance.Player.runtime : FightMgr.Instance.Opponent.runtime);
        bool visible = (runtime.abilityMgr.ActiveAbilities.Count > 0);

        // Returning when nothing changed keeps FuryChangeHandler from being added twice.
        if (m_visible == visible) return;

        m_visible = visible;
        if (visible)
        {
            FightMgr.Instance.onFuryChanged += FuryChangeHandler;
            ResetFuryBar();
        }
        else
        {
            FightMgr.Instance.onFuryChanged -= FuryChangeHandler;
            HideAll();
        }
    }

    /// <summary>
    /// Deactivates every direct child. controlLabel is handled separately and may be null.
    /// </summary>
    void HideAll()
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            this.transform.GetChild(i).gameObject.SetActive(false);
        }

        if (controlLabel != null) controlLabel.gameObject.SetActive(false);
    }

    void FuryChangeHandler(FightRuntimeInfo runtime, int oldFury, int newFury, bool isFuryFull)
    {
        // Ignores events for the other side: a defender bar takes player events, and any other bar
        // takes opponent events.
        if ((runtime.isPlayer && isDefender) || (!runtime.isPlayer && !isDefender))
        {
            //valid
        }
        else
        {
            return;
        }

        // The pulse starts 0.5 s after the event, and its fade-back is scheduled furyAlphaDuration
        // after that.
        if (!runtime.isPlayer && !isDefender && FuryBarMgr.isScrape)
        {
            Invoke("PlayIncreaseEffect", 0.5f);
            Invoke("StopIncreaseEffect", 0.5f + furyAlphaDuration);
        }

        // Example: maxFury 100, going from 40 to 80, tweens the fill from 0.35 to 0.7 over 0.5 s.
        // Equal values take the increase path.
        m_totalFury = runtime.properties.maxFury;
        if (newFury < oldFury)
        {
            iTween.ValueTo(this.gameObject, iTween.Hash("from", ((float)oldFury) / m_totalFury * m_fullPicVal, "to", ((float)newFury) / m_totalFury * m_fullPicVal, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "FuryReduceUpdate"));
        }
        else
        {
            iTween.ValueTo(this.gameObject, iTween.Hash("from", ((float)oldFury) / m_totalFury * m_fullPicVal, "to", ((float)newFury) / m_totalFury * m_fullPicVal, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "FuryIncreaseUpdate"));
        }
    }

    private void PlayIncreaseEffect()
    {
        // The sprite's own TweenAlpha stays off during the pulse, and OnTweenFinish switches it
        // back on.
        this.furyBar04.gameObject.SetActive(true);

        this.furyBar04.GetComponent<TweenAlpha>().enabled = false;

        CombatMsgAniMgr.Instance.TweenAlpha(this.furyBar04.gameObject, this.furyAlphaDuration, this.furyAlphaStart, this.furyAlphaEnd, 0.0f);
    }

    private void StopIncreaseEffect()
    {
        // Fades back from furyAlphaEnd to furyAlphaStart; the finish callback then hides furyBar04
        // again.
        UITweener tween = CombatMsgAniMgr.Instance.TweenAlpha(this.furyBar04.gameObject, this.furyAlphaDuration, this.furyAlphaEnd, this.furyAlphaStart, 0.0f);
        tween.onFinished = new UITweener.OnFinished(this.OnTweenFinish);
    }

    private void OnTweenFinish(UITweener tween)
    {
        this.furyBar04.gameObject.SetActive(false);
        this.furyBar04.GetComponent<TweenAlpha>().enabled = true;
    }

    /// <summary>
    /// All three segment fills share one value, and active flags decide which segments show. Any
    /// value below 0.875 clears the full state, and a value below 0.44 also hides furyBar02.
    /// </summary>
    void FuryReduceUpdate(float val)
    {
        this.furyBar01.fillAmount = val;
        this.furyBar02.fillAmount = val;
        this.furyBar03.fillAmount = val;

        if (val < m_fullPicVal)
        {
            this.furyBar04.gameObject.SetActive(false);
            if (isDefender)
            {
                this.controlLabel.SetActive(false);
            }
            this.furyBarFire.gameObject.SetActive(false);
            this.ringSprite.gameObject.SetActive(false);
            this.scaleAnim.enabled = false;
            isRing = false;
            furyFull = false;
        }

        if (val < m_fullPicVal && this.furyBar03.gameObject.activeSelf)
        {
            this.furyBar03.gameObject.SetActive(false);
        }

        if (val < 0.44f)
        {
            this.furyBar02.gameObject.SetActive(false);
        }

        //Stop the loop to play the sound.
        if (m_furyFullSound != null)
        {
            m_furyFullSound.Stop();
        }
    }

    void FuryIncreaseUpdate(float val)
    {
        this.furyBar01.fillAmount = val;
        this.furyBar02.fillAmount = val;
        this.furyBar03.fillAmount = val;

        // Mirrors FuryReduceUpdate: furyBar02 appears above 0.44 and furyBar03 at the full mark.
        if (val > 0.44f)
        {
            this.furyBar02.gameObject.SetActive(true);
        }

        if (val >= m_fullPicVal && !this.furyBar03.gameObject.activeSelf)
        {
            this.furyBar03.gameObject.SetActive(true);
        }

        // At or above the full mark, the full visuals, ring and sound are switched on on each
        // update frame that meets it.
        if (val >= m_fullPicVal)
        {
            SoundEffectConfiguration soundSourceAnimSet = UIObjects.Instance.soundsEffectCfg;

            this.furyBar04.gameObject.SetActive(true);
            if (isDefender)
            {
                this.controlLabel.SetActive(true);
            }
            this.furyBarFire.gameObject.SetActive(true);
            this.scaleAnim.enabled = true;
            DoRing();
            isRing = true;
            furyFull = true;

            //Play fury sound.
            if (SoundEffectsSettingState.soundEffectsOn)
            {
                // A clip already set on the AudioSource is replayed. Otherwise the configured
                // FuryFullSound is assigned first, with looping turned off.
                if (m_furyFullSound.clip != null)
                {
                    m_furyFullSound.Play();
                }
                else
                {
                    m_furyFullSound.loop = false;
                    m_furyFullSound.clip = soundSourceAnimSet.FuryFullSound;
                    m_furyFullSound.Play();
                }
            }
        }
    }

    /// <summary>
    /// Returns the gauge to empty: fills are zero, only furyBar00 and furyBar01 are shown, and the
    /// full flags are cleared. controlLabel may be null here.
    /// </summary>
    void ResetFuryBar()
    {
        this.furyBar01.fillAmount = 0.0f;
        this.furyBar02.fillAmount = 0.0f;
        this.furyBar03.fillAmount = 0.0f;

        this.furyBar00.gameObject.SetActive(true);
        this.furyBar01.gameObject.SetActive(true);
        this.furyBar02.gameObject.SetActive(false);
        this.furyBar03.gameObject.SetActive(false);
        this.furyBar04.gameObject.SetActive(false);
        if (controlLabel != null)
        {
            controlLabel.SetActive(false);
        }

        this.ringSprite.gameObject.SetActive(false);
        this.furyBarFire.gameObject.SetActive(false);
        this.isRing = false;
        this.scaleAnim.enabled = false;
        furyFull = false;
    }

    /// <summary>
    /// Make the fury bar, fury value go up.
    /// </summary>
    public void SetFury(int currentFury,int totalFury)
    {
        float fillValue = totalFury == 0 ? 0 : ((float)currentFury / (float)totalFury * 0.9f);

        if (fillValue < 0.43 && fillValue > 0.0f)                         //Fury state 1
        {
            this.StartCoroutine(this.StartFuryAnimation(fillValue, 0));
        }
        else if (fillValue < 0.72f && fillValue >= 0.43 ) //Fury state 2
        {
            this.furyBar01.gameObject.SetActive(false);
            this.furyBar02.gameObject.SetActive(true);
            this.StartCoroutine(this.StartFuryAnimation(fillValue, 1));
        }
        else if(fillValue < 0.9f && fillValue >= 0.72f)   //Fury state 3
        {
            this.furyBar02.gameObject.SetActive(false);
            this.furyBar03.gameObject.SetActive(true);

            this.StartCoroutine(this.StartFuryAnimation(fillValue, 1));
        }
        else if(fillValue >= 0.9f)
        {
            if (this.isRing)
            {
                // The gauge is already full and ringing, so no second animation or ring burst
                // starts.
                return;
            }
            this.furyBar03.gameObject.SetActive(true);
            this.StartCoroutine(this.StartFuryAnimation(fillValue, 2));
        }
    }

    private void ToStateThree()
    {
        this.ringSprite.gameObject.SetActive(false);
        this.furyBar04.gameObject.SetActive(false);
        controlLabel.SetActive(false);
        this.furyBar01.gameObject.SetActive(true);
        this.furyBarFire.gameObject.SetActive(false);
        this.scaleAnim.enabled = false;
        this.isRing = false;
    }

    private void ToStateTwo()
    {
        ToStateThree();
        this.furyBar02.gameObject.SetActive(true);
        this.furyBar03.gameObject.SetActive(false);
    }

    private void ToStateOne()
    {
        ToStateTwo();
        this.furyBar02.gameObject.SetActive(false);
        this.furyBar01.gameObject.SetActive(true);
        this.furyBar01.fillAmount = 0.0f;
    }

    /// <summary>
    /// Restores the ring's stored transform, then starts three tweens together: a scale-up over
    /// inDuration, a slide to (30,0,0) over 0.8 s, and a fade to alpha 0 over inDuration. The scale
    /// and alpha finish callbacks start the return tweens.
    /// </summary>
    void DoRing()
    {
        if (ringSprite == null)
        {
            return;
        }

        ringSprite.gameObject.SetActive(true);

        ringSprite.enabled = true;
        ringSprite.transform.localScale = m_ringOriginalScale;
        ringSprite.transform.localPosition = m_ringOriginalPosition;

        TweenScale ts = TweenScale.Begin(ringSprite.gameObject, inDuration, new Vector3(m_ringOriginalScale.x * 2f, m_ringOriginalScale.y * ringScale, m_ringOriginalScale.z * ringScale));
        ts.method = ringMethod;
        ts.onFinished = OnScaleFinished;
        TweenPosition p = TweenPosition.Begin(ringSprite.gameObject, 0.8f, new Vector3(30, 0, 0));
        p.method = ringMethod;
        p.onFinished = OnPositoinFinished;
        TweenAlpha ta = TweenAlpha.Begin(ringSprite.gameObject, inDuration, 0);
        ta.method = ringMethod;
        ta.onFinished = OnAlphaFinished;
    }


    void OnPositoinFinished(UITweener tween)
    {

    }

    void OnScaleFinished(UITweener tween)
    {
        // Shrinks the ring back to its original scale over outDuration using outMethod.
        TweenScale t = TweenScale.Begin(ringSprite.gameObject, outDuration, m_ringOriginalScale);
        t.method = outMethod;
    }

    void OnAlphaFinished(UITweener tween)
    {
        // Brings alpha back to 1 and position back to the origin, hides the ring after 1 s, and
        // then raises the static onFuryBarFull event.
        TweenAlpha t = TweenAlpha.Begin(ringSprite.gameObject, outDuration, 1f);
        t.method = outMethod;
        TweenPosition tion = TweenPosition.Begin(ringSprite.gameObject, outDuration, new Vector3(0, 0, 0));

        Invoke("HideRing", 1.0f);

        if (onFuryBarFull != null) onFuryBarFull();
    }

    private void HideRing()
    {
        ringSprite.gameObject.SetActive(false);
    }

    private int FuryFilter(int val)
    {
        if (val == 0) return 0;

        if (m_furyFilterState == m_furyFilterCacheNumber) 
        {
            int valueToReturn = 0;
            foreach (int eachValue in m_furyFilterCache)
            {
                if (eachValue > valueToReturn) valueToReturn = eachValue;
            }
            m_furyFilterState = 0;
            return valueToReturn; 
        }

        m_furyFilterCache[m_furyFilterState] = val;
        m_furyFilterState++;

        return -1;
    }

    /// <summary>
    ///  Start fury animation
    /// </summary>
    /// <param name="tag">used to decide whether invoke the fury full action</param>
    IEnumerator StartFuryAnimation(float fillValue, int tag)
    {
        float currentFillValue = this.furyBar01.fillAmount;

        while (currentFillValue <= fillValue - 0.02f)
        {
            // The += in the third assignment is what advances the loop variable.
            this.furyBar01.fillAmount = currentFillValue + 0.02f;
            this.furyBar02.fillAmount = currentFillValue + 0.02f;
            this.furyBar03.fillAmount = currentFillValue += 0.02f;
            yield return new WaitForSeconds(0.03f);
        }
        this.furyBar01.fillAmount = fillValue;
        this.furyBar02.fillAmount = fillValue;
        this.furyBar03.fillAmount = fillValue;

        // Only the full-fury call from SetFury turns on the full visuals, the control label and
        // the ring.
        if ( tag == 2 && fillValue >= 0.9f)
        {
            this.furyBar04.gameObject.SetActive(true);
            if (this.controlLabel != null) this.controlLabel.SetActive(true);
            this.furyBar01.gameObject.SetActive(false);
         
            this.furyBarFire.gameObject.SetActive(true);
            this.scaleAnim.enabled = true;
            DoRing();
            this.isRing = true;
            furyFull = true;
        }
    }
}
