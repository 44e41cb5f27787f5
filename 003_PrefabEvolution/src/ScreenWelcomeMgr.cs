/*
 * Drives the tutorial's welcome screen as a chain of NGUI and iTween callbacks: an intro image
 * fades in and out until its script mark is saved, the background fades, the welcome dialog slides
 * in, the first localized story line appears and the avatar picker opens. Picking an icon
 * alternates between sliding a button into place and fading the picker panel, with
 * iconDailogAppear and m_isMoving as shared gates that stop animations from overlapping.
 * IconConfirm sends the chosen index to the server at most once. DailogMoveOut slides the dialog
 * away, after which the sponsor text is shown and player data is loaded. Callbacks are named by
 * string, so renaming any of these methods silently breaks its chain.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class ScreenWelcomeMgr : MonoBehaviour
{
    public UILabel welcomeText;
    public GameObject introObject;

    public float fadeDuration = 0.5f;
    public float Screen1StayDuration = 3.0f;

    public float duration = 0.2f;

    public GameObject welcomeDialog;
    public Transform dialogBg;
    public AnimationCurve dialogDiaplayAnim;

    /// <summary>
    /// Resting position of welcomeDialog once it has slid in; Hide slides it to x = -1500 on the
    /// same y and z.
    /// </summary>
    public Vector3 targetVector = new Vector3(0f, -143.465f, -10f);

    public float displayDuration = 1.5f;
    public GameObject background;
    public GameObject continueButton;

    /// <summary>
    /// Localized story lines filled in Start; each call to OnInGirlTweenPositionFinish takes one
    /// line off the front.
    /// </summary>
    List<String> gameIntroduce;
    /// <summary>
    /// Latches true once the continue prompt has been shown, so ShowTapToContinueLabel does its
    /// work only once.
    /// </summary>
    private bool m_continueButtonEnableState = false;
    /// <summary>
    /// Holds the text being typed: StartPrint loads it and each Print call pulls the next step.
    /// </summary>
    private NewTypeWriterEffect m_typeWriter = new NewTypeWriterEffect();

    public GameObject iconSelect;
    public UIPanel iconDialogPanel;
    public GameObject buttonSelectIcon;
    public Vector3 startSelectIconPosition;
    public Vector3 targetSelectIconPosition;
    public float selectIconMoveTime;
    public float continueButtonMoveTime;
    public UILabel welcomeLabel;
    public UILabel hintLabel;
    public Vector3 continueButtonStartPos;
    public Vector3 continueButtonTargetPos;

    public UISprite jockeyIcon;
    public UILabel labelJockeyName;

    public GameObject dialogObject;
    public Vector3 dialogMoveoutPos;
    public GameObject iconControlLabel;

    /// <summary>
    /// Assigned in Awake with no uniqueness check, so the last instance to wake is the one
    /// returned.
    /// </summary>
    private static ScreenWelcomeMgr m_instance;
    public static ScreenWelcomeMgr Instance
    {
        get { return m_instance; }
    }

    private void Awake()
    {
        m_instance = this;
        // Start replaces this with SetKeyFilterExcludeAll when the tutorial is on.
        List<int> filter = new List<int>();
        ControllerMgr.SetKeyFilter(filter);
    }

    void Start()
    {
        // With the tutorial flag off, the screen hands over to SkipTutorial and skips all setup
        // below, so gameIntroduce stays null and later callbacks that read it return early.
        if (!TutorialConller.Instance.tutorial)
        {
            TutorialConller.Instance.SkipTutorial();
            return;
        }

        // Input stays blocked until OnTweenAlphaFinish closes the filter after the background
        // fade.
        ControllerMgr.SetKeyFilterExcludeAll();
        // The intro plays only until ScriptMark.Play_BackGroud is recorded; after that the
        // background fade starts directly and reaches the same OnTweenAlphaFinish step.
        if (!ScriptMarkMgr.IsOver(ScriptMark.Play_BackGroud))
        {
            DisplayIntro();    
        }
        else
        {
            TweenAlpha tween = TweenAlpha.Begin(background, 1.0f, 0.0f);
            tween.eventReceiver = gameObject;
            tween.callWhenFinished = "OnTweenAlphaFinish";
        }

        gameIntroduce = new List<string>();
        //主角名创建故事情节
        if (TutorialConller.Instance == null)
            return;
        // If gameIntro is empty, the method returns before it sets the jockey name label and hides
        // iconControlLabel.
        string[] stories = TutorialConller.Instance.gameIntro;
        if (TutorialConller.Instance.gameIntro.Length == 0)
            return;
        for (int i = 0; i < stories.Length; i++)
        {
            gameIntroduce.Add(Localization.Localize(stories[i]));
        }
        // The label reads the localized "Tutorial_Jockey" text, a space, then the network user
        // name.
        labelJockeyName.text = Localization.Localize("Tutorial_Jockey") + " " + NetworkClient.s_userName;
        iconControlLabel.SetActive(false);
    }
    /// <summary>
    /// With immediately set, the full text and the prompt appear at once; otherwise Print repeats
    /// every duration seconds after a 0.1 s wait, which is 0.2 s per step with the default.
    /// </summary>
    void StartPrint(string text, bool immediately)
    {
        m_typeWriter.SetText(text);
        if (immediately)
        {
            welcomeText.text = m_typeWriter.GetFullText();
            ShowTapToContinueLabel();
        }
        else
        {
            this.InvokeRepeating("Print", 0.1f, duration);
        }
    }

    void DisplayIntro()
    {
        // With the defaults the intro fades in over 0.5 s and DisplayNextIntro starts the fade-out
        // 3 s after the fade-in begins.
        NGUITools.SetActive(introObject, true);
        TweenAlpha tween = TweenAlpha.Begin(introObject, fadeDuration, 1.0f);
        Invoke("DisplayNextIntro", Screen1StayDuration);
    }

    private void DisplayNextIntro()
    {
        TweenAlpha tween = TweenAlpha.Begin(introObject, fadeDuration, 0.0f);
        tween.onFinished = OnIntroAlphaFinished;
    }

    /// <summary>
    /// The intro is deactivated and its mark saved only after it has faded out, so a later start
    /// skips the intro; the video also starts here.
    /// </summary>
    private void OnIntroAlphaFinished(UITweener tween)
    {
        TweenAlpha tweenback = TweenAlpha.Begin(background, 1.0f, 0.0f);
        tweenback.eventReceiver = gameObject;
        tweenback.callWhenFinished = "OnTweenAlphaFinish";
        NGUITools.SetActive(introObject, false);
        GameCore.Instance.PlayVideo();
        ScriptMarkMgr.SetOver(ScriptMark.Play_BackGroud, true, true);
     }

    /// <summary>
    /// Called repeatedly by StartPrint; it cancels itself once the writer reports it is done or the
    /// label is missing, then reveals the continue prompt.
    /// </summary>
    void Print()
    {
        // type is complete
        if (m_typeWriter.IsOver() || welcomeText == null)
        {
            this.CancelInvoke("Print");
            ShowTapToContinueLabel();
        }
        else
        {
            welcomeText.text = m_typeWriter.GetNextText();
        }

    }

    private void DisplayDialog()
    {
        BetweenPosition(welcomeDialog, displayDuration, targetVector, "OnInDialogTweenPositionFinish", 0);
    }

    void OnTweenAlphaFinish()
    {
        ControllerMgr.CloseKeyFilter();
        DisplayDialog();
    }

    /// <summary>
    /// Opens the picker and disables the select button's collider before showing the first story
    /// line; ShowSelectIcon enables the collider again.
    /// </summary>
    void OnInDialogTweenPositionFinish()
    {
        OpenIconSelectDialog();
        buttonSelectIcon.GetComponent<BoxCollider>().enabled = false;
        OnInGirlTweenPositionFinish();
    }

    void OnInGirlTweenPositionFinish()
    {
        // With an empty or missing queue, the continue button's collider stays disabled.
        if (gameIntroduce == null || gameIntroduce.Count == 0)
            return;
        // Lines are taken from the front so they appear in their configured order.
        string text = gameIntroduce[0];
        gameIntroduce.RemoveAt(0);
        StartPrint(text, true);

        ControllerMgr.CloseKeyFilter();
        continueButton.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// The slide starts after a 0.1 s delay, but the welcome mark is recorded at once, before the
    /// slide ends.
    /// </summary>
    void Hide()
    {
        BetweenPosition(welcomeDialog, displayDuration, new Vector3(-1500, -143.465f, -10f), "OnOutDialogTweenPositionFinish", 0.1f);
        ScriptMarkMgr.SetOver(ScriptMark.Screen_Welcome, true, true);
    }

    void OnOutGirlTweenPositionFinish()
    {
    }

    void OnOutDialogTweenPositionFinish()
    {
        continueButton.GetComponent<BoxCollider>().enabled = false;
        TutorialConller.Instance.StarTutorialAttack();
    }


    void BeginTutorial()
    {
    }
    
    /// <summary>
    /// Returns without acting while the picker is open or a move is running. After the first
    /// request s_iconSelected blocks any resend, and because the flag is set before the request, a
    /// failed request is not retried from here.
    /// </summary>
    private void IconConfirm()
    {
        if (iconDailogAppear || m_isMoving)
        {
            return;
        }
        if (s_iconSelected)
        {
            return;
        }
        s_iconSelected = true;
        GpSelectIconReq req = new GpSelectIconReq();
        MessageBody messageBody = new MessageBody();
        req.icon = TutorialIconPool.currentIconIndex;
        messageBody.gp_select_icon_req = req;
        NetworkClient.RequestServer(MessageId.GP_SELECT_ICON_REQ, messageBody,
                                      BusyIndicator.Mode.Blocked, 1,
                                      15f, false);
    }

    /// <summary>
    /// Starts an NGUI position tween that uses the shared dialogDiaplayAnim curve and calls the
    /// method named by callFinish on this object when it ends.
    /// </summary>
    private void BetweenPosition(GameObject obj, float duration, Vector3 targetVector, string callFinish, float delay)
    {
        TweenPosition tp = TweenPosition.Begin(obj, duration, targetVector);
        tp.animationCurve = dialogDiaplayAnim;
        tp.eventReceiver = gameObject;
        tp.delay = delay;
        tp.callWhenFinished = callFinish;
    }
    /// <summary>
    /// Disabling this component destroys its whole GameObject, so the screen cannot be hidden and
    /// shown again.
    /// </summary>
    void OnDisable()
    {
        Destroy(gameObject);
    }

    private void ShowTapToContinueLabel()
    {
        if (m_continueButtonEnableState)
            return;
        NGUITools.SetActiveChildren(continueButton, true);
        NewControlLabel label = continueButton.GetComponent<NewControlLabel>();
        if (label != null)
        {
            label.enabled = true;
        }
        m_continueButtonEnableState = true;
    }

    /// <summary>
    /// Works as a toggle on iconDailogAppear. When the picker is closed it starts the move-down
    /// sequence. When the picker is open it applies the chosen icon to jockeyIcon and fades the
    /// picker out, setting m_isMoving until OnContinueButtonComplete clears it.
    /// </summary>
    private void ShowSelectIcon()    //移动icon对话框
    {
        buttonSelectIcon.GetComponent<BoxCollider>().enabled = true;
        iconControlLabel.SetActive(false);
        if (!iconDailogAppear)
        {
            StartJockeyFrameMoveDown();
        }
        else      // 确定选择Icon
        {
            if (!jockeyIcon.gameObject.activeSelf)
                jockeyIcon.gameObject.SetActive(true);
            jockeyIcon.spriteName = PlayerDataMgr.Instance.GetUserIcon(TutorialIconPool.currentIconIndex);
            CloseIconSelectDialog();
            m_isMoving = true;
        }
     }
    public bool s_iconSelected = false;
    /// <summary>
    /// True only between ShowIconComplete and HideIconComplete, that is, while the picker is fully
    /// shown.
    /// </summary>
    public bool iconDailogAppear = false;
    /// <summary>
    /// Set when a move sequence starts and cleared only in OnContinueButtonComplete; while it is
    /// true, IconConfirm and StartJockeyFrameMoveDown do nothing.
    /// </summary>
    private bool m_isMoving = false;
    private void TriggerShowSelectIcon()
    {
        if (!iconDailogAppear)
        {
            ShowSelectIcon();
        }
    }

    /// <summary>
    /// val runs from 0 to 1 when opening and from 1 to 0 when closing, and drives scale and panel
    /// alpha together; at 0.5 the picker is half size and half transparent.
    /// </summary>
    void UpdateIconSelect(float val)
    {
        iconSelect.transform.localScale = new Vector3(val, val, 1f);
        iconDialogPanel.alpha = val;
    }

    /// <summary>
    /// Over 0.3 s welcomeLabel fades out and hintLabel fades in, and both buttons move back to
    /// their start positions.
    /// </summary>
    void StartJockeyFrameMoveDown()
    {
        if (m_isMoving)
        {
            return ;
        }
        SoundMgr.PlayClickButtonSound();
        iTween.ValueTo(gameObject, iTween.Hash("from", 1.0f, "to", 0.0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateLabelAlpha"));
        // If the button already sits at startSelectIconPosition, no move starts, so
        // OpenIconSelectDialog is not called from here.
        if (buttonSelectIcon.transform.localPosition != startSelectIconPosition)
        {
            iTween.MoveTo(buttonSelectIcon, iTween.Hash("position", startSelectIconPosition, "islocal", true,
                                                        "time", selectIconMoveTime, "easetype", iTween.EaseType.linear, "oncomplete", "OpenIconSelectDialog",
                                                        "oncompletetarget", gameObject));
        }
        if (continueButton.transform.localPosition != continueButtonStartPos)
        {
            iTween.MoveTo(continueButton, iTween.Hash("position", continueButtonStartPos, "islocal", true,
                                                        "time", continueButtonMoveTime, "easetype", iTween.EaseType.linear));
        }
        m_isMoving = true;
    }

    void OpenIconSelectDialog()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0.0f, "to", 1.0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateIconSelect", "oncomplete", "ShowIconComplete"));
    }

    void CloseIconSelectDialog()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 1.0f, "to", 0.0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateIconSelect", "oncomplete", "HideIconComplete"));
    }

    void ShowIconComplete()
    {
        iconDailogAppear = true;
        // Leaves navigation group 1 while the picker is open.
        if (gameObject.GetComponent<UINavigableScreen>().CurrentGroupIndex == 1)
            gameObject.GetComponent<UINavigableScreen>().ExitGroup();
    }

    /// <summary>
    /// After the picker closes, the button slides to targetSelectIconPosition and the chain
    /// continues with the label fade and the continue button move. If the button is already there,
    /// the chain ends here and never reaches OnContinueButtonComplete.
    /// </summary>
    void HideIconComplete()
    {
        iconDailogAppear = false;
        if (buttonSelectIcon.transform.localPosition == targetSelectIconPosition)
        {
            return;
        }
        iTween.MoveTo(buttonSelectIcon, iTween.Hash("position", targetSelectIconPosition, "islocal", true,
                                                    "time", selectIconMoveTime, "easetype", iTween.EaseType.linear, "oncomplete", "OnIconButtonMoveCompleted",
                                                    "oncompletetarget", gameObject));
    }

    void OnIconButtonMoveCompleted()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0.0f, "to", 1.0f, "time", 0.3f, "easetype", iTween.EaseType.easeOutQuad,
                                                "onupdate", "UpdateLabelAlpha", "oncomplete", "OnUpdateLabelComplete"));
    }

    /// <summary>
    /// The two alphas always add up to 1, so the labels cross-fade.
    /// </summary>
    void UpdateLabelAlpha(float val)
    {
        welcomeLabel.alpha = val;
        hintLabel.alpha = 1.0f - val;
    }

    void OnUpdateLabelComplete()
    {
        iTween.MoveTo(continueButton, iTween.Hash("position", continueButtonTargetPos, "islocal", true,
                                                    "time", continueButtonMoveTime, "easetype", iTween.EaseType.linear,
                                                    "oncomplete", "OnContinueButtonComplete", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// End of the chain: navigation enters group 1 if it is in group 0, the move gate reopens and
    /// the control hint reappears.
    /// </summary>
    void OnContinueButtonComplete()
    {
        if (gameObject.GetComponent<UINavigableScreen>().CurrentGroupIndex == 0)
            gameObject.GetComponent<UINavigableScreen>().EnterGroup(1);
        m_isMoving = false;
        iconControlLabel.SetActive(true);
    }

    /// <summary>
    /// Reuses continueButtonMoveTime for the slide, then OnDialogObjectComplete shows the sponsor
    /// text.
    /// </summary>
    private void DailogMoveOut()
    {
        iTween.MoveTo(dialogObject, iTween.Hash("position", dialogMoveoutPos, "islocal", true,
                                                    "time", continueButtonMoveTime, "easetype", iTween.EaseType.linear,
                                                    "oncomplete", "OnDialogObjectComplete", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The eight localized lines go to the sponsor dialog in order, and the tutorial launch is
    /// logged before the dialog opens.
    /// </summary>
    private void OnDialogObjectComplete()
    {
        List<string> texts = new List<string>();
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText1_1"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText1_2"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText1_3"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText1_4"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText2_1"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText2_2"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText2_3"));
        texts.Add(Localization.Localize("Tutorial_NewWelcomeText2_4"));
        EventLogger.logEvent("Launch Tutorial");
        ShowTutorialDialogMgr.CreateSponsorDialog(texts, false, 0f, 0f, 0f, new Action(SponsorCallback));
    }

    private void SponsorCallback()
    {
        // The welcome mark is recorded first, and player data loads 0.2 s later.
        ScriptMarkMgr.SetOver(ScriptMark.Screen_Welcome, true, true);
        Invoke("LoadPlayer", 0.2f);
     }

    private void LoadPlayer()
    {
        PlayerDataMgr.Instance.Load();
    }
}
