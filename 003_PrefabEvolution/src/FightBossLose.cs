/*
 * Plays a boss-defeat screen as a chain of tween callbacks. The black background slides in, the
 * boss slides to its appear position, the talk box fades and scales up, and the text appears.
 * After outDelay seconds the talk panel fades, the boss and background slide out, and the current
 * screen closes. SetInfo fills in the boss data and resets every element before activating the
 * object. FinishedNow lets a caller skip ahead, first to the end of the in-sequence and then to
 * the close, using m_inFinished and m_outFinished to tell which phase has been reached.
 */
using UnityEngine;

public class FightBossLose : MonoBehaviour
{
    public UISprite bossIcon;
    public UILabel bossName;
    
    public UISprite background;
    public float backgroundAlpha = 0.3f;
    public CommonEffectCfg backgroundAppear;

    public UISprite mainBlackBackground;
    public CommonEffectCfg mainBlackAppear;
    public CommonEffectCfg mainBlackDisappear;

    public UIPanel talkBoxPanel;
    public CommonEffectCfg talkBoxPanelDisappear;
    
    public UILabel talkLabel;
    public CommonEffectCfg talkLabelAppear;
    
    public UISprite talkBox;

    public Vector3 talkBoxscaleTarget;
    public CommonEffectCfg talkBoxAppear;

    public GameObject finalBoss;
    public Transform finalBossAppearPosition;
    public Transform finalBossDisAppearPosition;
    public CommonEffectCfg finalBossAppear;
    public CommonEffectCfg finalBossDisappear;

    
    public float frequency = 0.1f;
    public float outDelay = 3f;
    
    
    private UIEffectUtil effectUtil;

    /// <summary>
    /// Default text, replaced by SetInfo with a localized line.
    /// </summary>
    private string text = "Rookie, you still need more practice";
    /// <summary>
    /// Makes the sequence start only once on first activation: OnEnable runs before Start, so while
    /// this is false Start plays it and sets it true, and from then on each OnEnable plays it.
    /// </summary>
    public bool executeStartMethod = false;

    private bool m_inFinished = false;
    private bool m_outFinished = false;
    public void OnEnable()
    {
        effectUtil = gameObject.GetComponent<UIEffectUtil>();
        if (effectUtil == null)
        {
            // Added when missing, because the talk box and label effects call instance methods on
            // it.
            effectUtil = gameObject.AddComponent<UIEffectUtil>();
        }
        if (executeStartMethod)
        {
            StartScreen();
        }
    }
    
    // Use this for initialization
    public void Start()
    {
        if (executeStartMethod)
        {
            return;
        }
        StartScreen();
        executeStartMethod = true;

    }
    public bool SetInfo(OpponentInfo boss, OpponentInfo opponent)
    {
        // The key ends in the character id padded to three digits, so id 7 gives
        // "FightBossLoseDesc_007".
        text = Localization.Localize("FightBossLoseDesc_" + opponent.characterId.ToString("000"));
        var list = OpponentMgr.Instance.GetBossOpponentList(opponent.classDivision);
        if (list == null || list.Count == 0)
        {
            // Returns false before touching any UI when the division has no boss opponents.
            return false;
        }

        PlayerDataMgr.Instance.SetIconToSprite(bossIcon, boss.ownerIcon);
        bossName.text = boss.ownerName;

        m_inFinished = false;
        m_outFinished = false;
        // Init runs before activation so that OnEnable, which may start the sequence at once, sees
        // the reset layout.
        Init();
        NGUITools.SetActive(gameObject, true);

        int num = PlayerDataMgr.Instance.GetBossFightProgress(opponent.classDivision);
        BossFightDialogTagMgr.SetkDefeatBossDialogTag(opponent.classDivision, num);

        return true;
    }
    public void Init()
    {
        talkLabel.text = text;
        talkLabel.alpha = 0;
        talkBox.alpha = 0;
        // The box starts with width scale 1 and the target height, so the appear tween only widens
        // it to talkBoxscaleTarget.
        talkBox.transform.localScale = new Vector3(1, talkBoxscaleTarget.y, 1);
        talkBoxPanel.alpha = 1;
        finalBoss.transform.localPosition = finalBossDisAppearPosition.localPosition;
        // Parks the black background 2500 units to the right, the same spot it slides back to at
        // the end.
        mainBlackBackground.gameObject.transform.localPosition = Vector3.right * 2500;
    }

    private void StartScreen()
    {
        ShowBackground();
    }

    private void ShowBackground()
    {
        background.alpha = backgroundAlpha;

        UIEffectUtil.DoMoveTo(mainBlackBackground.gameObject, mainBlackAppear, Vector3.zero, OnBlackMainMoveFinished);
        NGUITools.PlaySound(mainBlackAppear.sound);
    }

    private void OnBlackMainMoveFinished(UITweener tween)
    {
        UIEffectUtil.DoMoveTo(finalBoss, finalBossAppear, finalBossAppearPosition.localPosition, OnMiniBossMoveFinished);
        NGUITools.PlaySound(finalBossAppear.sound);
    }

    private void OnMiniBossMoveFinished(UITweener tween)
    {
       ShowTalkBox();
    }
    public void ShowTalkBox()
    {
        effectUtil.DoShowUp(talkBox.gameObject, talkBoxAppear, null, false);
        UIEffectUtil.DoScaleTo(talkBox.gameObject, talkBoxAppear, talkBoxscaleTarget, OnTalkBoxScaleFinished);
        NGUITools.PlaySound(talkBoxAppear.sound);
    }

    private void OnTalkBoxScaleFinished(UITweener tween)
    {
        ShowTalkLabel();
     }

    private void ShowTalkLabel()
    {
        effectUtil.DoShowUp(talkLabel.gameObject, talkLabelAppear, OnTalkLabelAppearFinished, true);
    }

    public void OnTalkLabelAppearFinished(UITweener tween)
    {
        GetOutInvoke();

    }

    void GetOutInvoke()
    {
        m_inFinished = true;
        // The out-phase is started by name after outDelay seconds, 3 by default; FinishedNow
        // cancels it by the same name.
        Invoke("OutEffect", outDelay);
    }
    private void OutEffect()
    {
        TweenAlpha ta = TweenAlpha.Begin(talkBoxPanel.gameObject, talkBoxPanelDisappear.time, 0);
        // Assigning rather than adding replaces any earlier finished handler on this tween.
        ta.onFinished = OnTalkBoxMoveOutFinished;
        NGUITools.PlaySound(talkBoxPanelDisappear.sound);
    }

    public void OnTalkBoxMoveOutFinished(UITweener tween)
    {
        NGUITools.PlaySound(finalBossDisappear.sound);
        UIEffectUtil.DoMoveTo(finalBoss, finalBossDisappear, finalBossDisAppearPosition.localPosition, OnFinalBossMoveOutFinished);
    }

    public void OnFinalBossMoveOutFinished(UITweener tween)
    {
        UIEffectUtil.DoMoveTo(mainBlackBackground.gameObject, mainBlackDisappear, Vector3.right * 2500, OnFnished);
        NGUITools.PlaySound(mainBlackDisappear.sound);
    }

    private void OnFnished(UITweener tween)
    {
        m_outFinished = true;
        // m_outFinished is set before the screen closes, so FinishedNow does nothing afterwards.
        TUIScreenMgr.Instance.CloseCurrentScreen(false, null);
    }

    public void FinishedNow()
    {
        if (!m_inFinished)
        {
            // Disabled tweens stop updating, so they cannot finish and fire callbacks that would
            // continue the in-sequence after the end state is forced.
            UITweener[] uiTweens = gameObject.GetComponentsInChildren<UITweener>();
            if (uiTweens != null && uiTweens.Length != 0)
            {
                foreach (UITweener tween in uiTweens)
                {
                    tween.enabled = false;
                }
            }
            talkLabel.alpha = 1;
            mainBlackBackground.transform.localPosition = Vector3.zero;
            talkBox.alpha = 1;
            talkBox.transform.localScale = talkBoxscaleTarget;
            talkBoxPanel.alpha = 1;
            finalBoss.transform.localPosition = finalBossAppearPosition.localPosition;

            // Jumps to the waiting point, so the out-phase still follows after outDelay.
            GetOutInvoke();
        }
        else if (!m_outFinished)
        {

            if (IsInvoking("OutEffect"))
            {
                CancelInvoke("OutEffect");
            }
            // Passes null because no tween finished here.
            OnFnished(null);
        }
    }

    void OnDisable()
    {
        // Stops all child tweens on deactivation so none keeps running from a half-played
        // sequence; SetInfo resets their targets before the next showing.
        UITweener[] uiTweens = gameObject.GetComponentsInChildren<UITweener>();
        if (uiTweens != null && uiTweens.Length != 0)
        {
            foreach (UITweener tween in uiTweens)
            {
                tween.enabled = false;
            }
        }      
    }
}
