/*
 * Hides and restores the in-fight HUD around the end of a round. When the fight stage reports a
 * new character, the component hooks that character's victory and defeat events. Either event
 * schedules HideFightScreenUI half a second later, which fades the top bar, pause icon and control
 * button, slides them to their start positions and hides both fury bars. ShowUI reverses this, but
 * only when the "FightUIEnable" config flag is set; it blocks screen input until the control
 * button's slide ends, and then OnMoveComplete unblocks it and raises onEffectOver.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class EndFightEffect : MonoBehaviour
{
    /// <summary>
    /// Static, so listeners attached here persist across instances; raised only from
    /// OnMoveComplete.
    /// </summary>
    public static event Action onEffectOver;

    public static EndFightEffect instance
    {
        get
        {
            return _instance;
        }
    }

    public GameObject topCenter;
    public GameObject defenderFuryBar;
    public GameObject attackerFuryBar;
    public GameObject sponsorPrize;
    public GameObject controlButton;
    public GameObject pauseIcon;
    public float duration = 0;
    public Vector3 topStartPositon;
    public Vector3 topEndPosition;
    public Vector3 bottomStartPosition;
    public Vector3 bottomEndPosition;
    public Vector3 furyBarHideOffset = new Vector3(-100, 0, 0);

    /// <summary>
    /// False at start, set false by HideFightScreenUI and true by ShowUI.
    /// </summary>
    public bool DotEnable
    {
        get
        {
            return m_dotEnable;
        }
    }
    private FuryBarInfo m_defenderFuryBar;
    private FuryBarInfo m_attackerFuryBar;
    private bool m_dotEnable;

    /// <summary>
    /// Pairs a fury bar panel with its "FuryBar" child and that child's local position when first
    /// recorded, so ShowFuryBar can move it back there.
    /// </summary>
    class FuryBarInfo
    {
        public GameObject panel;
        public Transform transform;
        public Vector3 originalPosition;
    }


    private static EndFightEffect _instance = null;
    void Awake()
    {
        // The most recently awakened instance becomes the static instance; it is not cleared on
        // destroy.
        EndFightEffect._instance = this;
    }

    // Use this for initialization
    void Start()
    {
        if (FightStage.Instance != null)
        {
            FightStage.Instance.onCharacterChanged += HandleFightStageCharacterChanged;
        }
        else
        {
            CLog.LogWarning("FightStage.Instance is null.");
        }
    }

    void OnDestroy()
    {
        if (FightStage.Instance != null)
        {
            FightStage.Instance.onCharacterChanged -= HandleFightStageCharacterChanged;
        }
    }

    void HandleFightStageCharacterChanged(bool isPlayer, AnimationController controller)
    {
        controller.onVictoryBegin += HandleVictoryBegin;
        controller.onDefeatedBegin += HandleDefeatedBegin;
    }

    void HandleVictoryBegin(AnimationController controller, string name)
    {
        // Invoke finds the method by name, so HideFightScreenUI must keep that name.
        this.Invoke("HideFightScreenUI", 0.5f);
    }
    
    void HandleDefeatedBegin(AnimationController controller, string name)
    {
        this.Invoke("HideFightScreenUI", 0.5f);
    }

    public void HideFightScreenUI()
    {
        // Runs first so the fury bar records exist before they are hidden.
        InitAnimation();
        var uiPanels = topCenter.GetComponentsInChildren<UIPanel>();
        foreach (var uiPanel in uiPanels)
        {
            TweenAlpha.Begin(uiPanel.gameObject, duration, 0);
        }

        TweenAlpha.Begin(topCenter, duration, 0);
        TweenAlpha.Begin(controlButton, duration, 0);

        TweenAlpha.Begin(pauseIcon, duration, 0);
        // Sponsor prize children are deactivated outright rather than faded.
        NGUITools.SetActiveChildren(sponsorPrize, false);
 
        m_dotEnable = false;
    }

    private void InitAnimation()
    {
        iTween.MoveTo(topCenter, iTween.Hash("position", topStartPositon, "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));
        iTween.MoveTo(controlButton, iTween.Hash("position", bottomStartPosition, "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));

        // Only the first call reads the bars' positions and every later call reuses them, so they
        // must be taken while the bars sit at their shown positions.
        if (m_defenderFuryBar == null)
        {
            m_defenderFuryBar = RecordFuryBarInfo(defenderFuryBar);
        }

        if (m_attackerFuryBar == null)
        {
            m_attackerFuryBar = RecordFuryBarInfo(attackerFuryBar);
        }
        HideFuryBar(m_defenderFuryBar);
        HideFuryBar(m_attackerFuryBar);
    }

    FuryBarInfo RecordFuryBarInfo(GameObject furyBarPanel)
    {
        FuryBarInfo info = new FuryBarInfo();
        info.panel = furyBarPanel;
        info.transform = furyBarPanel.transform.FindChild("FuryBar");
        info.originalPosition = info.transform.localPosition;

        return info;
    }

    void HideFuryBar(FuryBarInfo info)
    {
        if (info == null)
        {
            return;
        }
        // Alpha drops to zero at once, while ShowFuryBar fades it back in over duration.
        info.panel.GetComponent<UIPanel>().alpha = 0;
        // furyBarHideOffset is used as a local target position, not added to the current one: with
        // the default value the bar goes to x = -100 wherever it started.
        iTween.MoveTo(info.transform.gameObject, iTween.Hash("position", furyBarHideOffset, "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));
    }

    void ShowFuryBar(FuryBarInfo info)
    {
        if (info == null)
        {
            return;
        }
        TweenAlpha.Begin(info.panel, duration, 1);
        iTween.MoveTo(info.transform.gameObject, iTween.Hash("position", info.originalPosition, "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Named callback for the control button's slide in ShowUI; the other MoveTo calls here pass no
    /// oncomplete name.
    /// </summary>
    void OnMoveComplete()
    {
        TUIScreenMgr.EnableOperation();

        if (onEffectOver != null)
        {
            onEffectOver();
        }
    }

    public void ShowUI()
    {
        // When the flag is absent the default is false, so ShowUI returns before disabling input,
        // and onEffectOver is not raised by this call.
        bool isNew = GameCore.BuildinConfig.configCache.GetBool("FightUIEnable", false);
        
        if (!isNew)
        {
            return;
        }
        TUIScreenMgr.DisableOperation();

        InitAnimation();
        var uiPanels = topCenter.GetComponentsInChildren<UIPanel>();
        foreach (var uiPanel in uiPanels)
        {
            TweenAlpha.Begin(uiPanel.gameObject, duration, 1);
        }

        TweenAlpha.Begin(topCenter, duration, 1);
        TweenAlpha.Begin(pauseIcon, duration, 1);
        TweenAlpha.Begin(controlButton, duration, 1);
        NGUITools.SetActiveChildren(sponsorPrize, true);

        iTween.MoveTo(topCenter, iTween.Hash("position", topEndPosition, "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));
        // Only this tween carries the completion callback, so input comes back when the control
        // button arrives after its 0.5 second move.
        iTween.MoveTo(controlButton, iTween.Hash("position", bottomEndPosition, "islocal", true, "time", 0.5f, "oncomplete", "OnMoveComplete", "oncompletetarget", gameObject));
        
        ShowFuryBar(m_attackerFuryBar);
        ShowFuryBar(m_defenderFuryBar);

        m_dotEnable = true;
    }

    public void showHpBar(bool show)
    {
        if (show)
        {
            // Snaps the bar to y = 500 and slides it to y = 336; these fixed values do not depend
            // on topStartPositon or topEndPosition.
            topCenter.transform.localPosition = new Vector3(0, 500, 0);

            TweenAlpha.Begin(topCenter, duration, 1);
            TweenAlpha.Begin(pauseIcon, duration, 1);
            iTween.MoveTo(topCenter, iTween.Hash("position", new Vector3(0, 336, 0), "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));
        }
        else
        {
            TweenAlpha.Begin(topCenter, duration, 0);
            TweenAlpha.Begin(pauseIcon, duration, 0);
        }
    }

    public void ShowFuryBar(bool isPlayer, bool show)
    {
        // isPlayer selects the defender bar, otherwise the attacker bar; until InitAnimation has
        // run both records are null and the call does nothing.
        FuryBarInfo info = isPlayer ? m_defenderFuryBar : m_attackerFuryBar;
        
        if (show)
        {
            ShowFuryBar(info);
        }
        else
        {
            HideFuryBar(info);
        }
    }

    public void showControlButton(bool show)
    {
        if (show)
        {
            // Starts from y = -100 and slides to (0, 0, -1), regardless of bottomStartPosition and
            // bottomEndPosition.
            controlButton.transform.localPosition = new Vector3(0, -100, 0);
            TweenAlpha.Begin(controlButton, duration,  1);
            iTween.MoveTo(controlButton, iTween.Hash("position", new Vector3(0, 0, -1), "islocal", true, "time", 0.5f, "oncompletetarget", gameObject));
        }
        else
        {
            TweenAlpha.Begin(controlButton, duration, 0);
        }
    }

}
