/*
 * Runs the feedback form. Each time it is enabled it resets the fields and the helper figure, and
 * SendFeedback sends subject and content to the server. Empty content blocks sending and plays a
 * warning fade on the prompt instead. A successful response clears the inputs and slides the
 * figure out and back in under a thank-you title. A static Instance is set in Awake for buttons
 * that set SelectedIndex and listen to onSelectedChanged.
 */
using UnityEngine;
using com.belnera.smash.proto;
using System;

public class FeedbackMgr : MonoBehaviour
{

    public UILabel subjectLabel;
    public UIInput subjectInput;

    public UILabel contentLabel;
    public UIInput contentInput;

    public TweenAlpha inputRemindSpriteTa;
    public TweenAlpha inputRemindLabelTa;

    public CommonEffectCfg girlAppearCfg;
    public Transform girlAppearPosition;
    public Transform girlHidePosition;
    public GameObject girlObj;

    public UILabel feddbackTitle;

    public event onSelectedChangedHandler onSelectedChanged;
    

    private static FeedbackMgr instance;
    /// <summary>
    /// -1 means nothing is selected yet.
    /// </summary>
    private int m_selectedIndex = -1;
    private static string defaultText
    {
        get
        {
            return Localization.Localize("Feedback_TypeHere");
        }
    }

    public int SelectedIndex
    {
        get
        {
            return m_selectedIndex;
        }

        set
        {
            // Setting the same index raises no event.
            if (m_selectedIndex == value)
            {
                return;
            }

            if (onSelectedChanged != null)
            {
                // The handler runs before the new value is stored, so reading SelectedIndex inside
                // it still returns the old index; fromIndex and toIndex carry both values.
                onSelectedChanged(m_selectedIndex, value);
            }
            m_selectedIndex = value;
           
        }
    }

    void Awake()
    {
        instance = this;
    }

    public static FeedbackMgr Instance
    {
        get
        {
            return instance;
        }
    }

    void OnEnable()
    {
        Init();
    }

    public void SendFeedback()
    {
        string subject = subjectLabel.text;
        string content = contentLabel.text;

        // Check turns an untouched placeholder into an empty string, so content still showing the
        // default prompt counts as empty; an empty subject does not block sending.
        subject = Check(subject);
        content = Check(content);
        if (content.Equals(string.Empty))
        {
            ShowWarning();
            return;
        }

        string phoneModel = SystemInfo.deviceModel;
        GpFeedbackReq req = new GpFeedbackReq();
        req.userName = PlayerDataMgr.Instance.InitialUserName;
        req.deviceModel = phoneModel;
        req.content = content;
        req.subject = subject;
        req.version = GameCore.FullVersionString;
        
        MessageBody msgBody = new MessageBody();
        msgBody.gpFeedbackReq = req;

        NetworkClient.RequestServer(MessageId.GP_FEEDBACK_REQ, msgBody, BusyIndicator.Mode.Blocked, 1, 15f, false);
        
    }
    void Init()
    {

        subjectLabel.text = string.Empty;
        contentLabel.text = defaultText;
        feddbackTitle.text = Localization.Localize("Feedback_Tip");
     
        // A position tween still running from an earlier thanks animation is stopped before the
        // figure is snapped back to its appear position.
        TweenPosition pt = girlObj.GetComponent<TweenPosition>();
        if (pt != null && pt.enabled)
        {
            pt.enabled = false;
        }

        girlObj.transform.localPosition = girlAppearPosition.localPosition;

        inputRemindLabelTa.GetComponent<UILabel>().alpha = 0;
        inputRemindLabelTa.enabled = false;

        // Cancels a pending end of an earlier warning so it cannot fire after the reset.
        CheckInvoke();     
        SetTweenAlpha(false);
    }

    void CheckInvoke()
    {

        if (IsInvoking("InvokFinished"))
        {
            CancelInvoke("InvokFinished");
        }

    }

    void SetTweenAlpha(bool enabled)
    {
        if (inputRemindSpriteTa == null)
        {
            return;
        }

        inputRemindSpriteTa.enabled = enabled;
    }


    void ShowWarning()
    {

        CheckInvoke();

        SetTweenAlpha(true);
        // The sprite pulse runs for one second before InvokFinished turns it off; a second warning
        // within that second restarts the timer through CheckInvoke.
        Invoke("InvokFinished", 1f);

        TweenAlpha.Begin(inputRemindLabelTa.gameObject, 0.5f, 1);
        // The label fades in over 0.5 seconds and, once that finishes, fades out again in
        // OnInputLabelShowFinished.
        inputRemindLabelTa.onFinished += OnInputLabelShowFinished;

    }

    void OnInputLabelShowFinished(UITweener tween)
    {
        TweenAlpha.Begin(inputRemindLabelTa.gameObject, 0.5f, 0);
    }

    void InvokFinished()
    {

        // If the form was deactivated in the meantime the tween is left alone; Init turns it off
        // on the next enable.
        if (!gameObject.activeSelf)
        {
            return;
        }

        SetTweenAlpha(false);
    }

    void ShowThanks()
    {

        if (girlObj == null)
        {
            return;
        }

        // Moves the figure to the hidden position first; the callback then brings it back and
        // switches the title.
        UIEffectUtil.DoMoveTo(girlObj, girlAppearCfg, girlHidePosition.localPosition, OnGirlDisappearFinished);
    }

    void OnGirlDisappearFinished(UITweener tween)
    {
        
        UIEffectUtil.DoMoveTo(girlObj, girlAppearCfg, girlAppearPosition.localPosition, null);
        feddbackTitle.text = Localization.Localize("Feedback_Thanks");
    }
    public static string Check(string initString)
    {
        // Only an exact match with the placeholder is cleared, because the comparison comes before
        // trimming; any other text loses surrounding whitespace, so "  hi " becomes "hi".
        if (initString.Equals(defaultText))
        {
            return string.Empty;
        }
        initString = initString.Trim();
        return initString;
    }

    public void HandleFeedbackRSP(Message msg)
    {
        // Only the FAIL code counts as failure; any other code clears the form as a success.
        if (msg.head.error_code == ErrorCode.FAIL)
        {
            MessageBox.Show("Send Fail!");
            return;
        }
        contentInput.text = string.Empty;
        subjectInput.text = string.Empty;
        subjectLabel.text = string.Empty;
        contentLabel.text = defaultText;
        ShowThanks();
    }
    public delegate void onSelectedChangedHandler(int fromIndex, int toIndex);
}
