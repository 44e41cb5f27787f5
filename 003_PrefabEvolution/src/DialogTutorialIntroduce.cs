/*
 * Drives a queued tutorial dialog. SetInfo appends TutorialDialogMessage entries and schedules
 * StartIntroduce, which shows the first entry and slides the content panel up from 1000 units
 * below its anchor. Each entry holds strings that are paged one per OK click, plus portrait,
 * button, collider, arrow and anchor settings that are applied when the entry begins. OnClickOK
 * steps through the strings and then the entries. When both run out, the panel slides down,
 * messageCallback fires, and the finished tween deactivates the dialog and calls
 * OnHidePositionFinished. The scale and openning fields track the running slide: clicks are
 * ignored mid-tween and the arrow appears only after the panel arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DialogTutorialIntroduce : MonoBehaviour {

    /// <summary>
    /// Placement for one element. Arrow entries anchor and rotate the arrow; DialogMain entries
    /// anchor the dialog and set its portrait. relative chooses relativeOffset over pixelOffset.
    /// </summary>
    public class TutorialDialogElementPosition
    {
       public TutorialElementType type;
       public GameObject relativeObj;
       public UIAnchor.Side side;
       public float x;
       public float y;
       public bool relative;
       public float arrowAngle;
    }
    /// <summary>
    /// One queued entry. Its message list is consumed in place as it is paged, so the caller's list
    /// ends up empty. callBack runs when the entry is first shown, not when it is dismissed.
    /// </summary>
    public class TutorialDialogMessage 
    {
        public TutorialDialogType type;
        public List<string> message;
        public Action callBack;
        public bool showArrow;
        public bool displayButton;
        public bool enableCollider;
        public Rect colliderRect;
        public List<TutorialDialogElementPosition> positions;
    }
    public enum TutorialDialogType
    {
        NoPictures,
        Trainer,
        sponsor,
        Researcher,
        SkillPageManager
    }
    public enum TutorialElementType
    {
       DialogMain,
       Arrow
    }

	public UILabel labelMessage_1;
	public GameObject content_1;
	private UILabel m_labelMessage;


    public UIAnchor m_dialogAnchor;
	public BoxCollider arrowCollider;
    public Transform arrowObj;
	public Transform arrowLabel;
	public GameObject button;
	public GameObject button_1;
    public UISprite spriteTrainer;
    public UISprite spriteSponsor;
    public UISprite spriteResearcher;
    public UISprite spriteBackground;
    public UIAtlas gameNoneFightAtlas;
    public UIAtlas commonAtlas;


    public Action messageCallback;
    private List<TutorialDialogMessage> m_SectionMessage;
    private List<string> m_MessageElements;
    private bool openning;
    private bool scale;
    private Vector3 hidePosition;
    private Vector3 targetPosition;
    private TutorialDialogMessage m_currentDialgoMessage;
	/// <summary>
	/// Only ever 1 in this class, which makes SetButtonActive toggle button rather than button_1.
	/// </summary>
	private int model = 1;
	public float duration = 0.5f;
	/// <summary>
	/// Slide duration passed to TweenPosition.Begin.
	/// </summary>
	public float parameter = 0.4f;
	/// <summary>
	/// When true, each entry moves controller focus: to this dialog if the entry shows a button,
	/// otherwise through a top-screen swap.
	/// </summary>
	public bool motai = true;
	public Action OnHidePositionFinished;
	

    private static DialogTutorialIntroduce m_instance = null;
    public static DialogTutorialIntroduce Instance
    {
        get
        {
            return m_instance;
        }
    }
    /// <summary>
    /// Whichever dialog wakes last becomes Instance.
    /// </summary>
    public void Awake()
    {
        m_instance = this;
    }

	void SetCurrentTarget () 
    {
		if (ControllerMgr.Instance != null && ControllerMgr.Instance.currentTarget != this)
		{
            ControllerMgr.Instance.currentTarget = GetComponent<UINavigableSectionGroup>();
        }
	}
    void ReturnToPreviousTarget()
    {
        TUIScreenMgr.Instance.SwapTopScreen();
    }

    public void SetInfo(List<TutorialDialogMessage> messages)
    {
        // Marks an opening slide, so SetMessageList holds the arrow back until OnScaleFinished.
        openning = true;
		DialogModel ();

		if (m_SectionMessage == null)
        {
            m_SectionMessage = new List<TutorialDialogMessage>();
        }
        // Messages are appended, so calling SetInfo while entries remain queues the new ones after
        // them.
        for (int i = 0; i < messages.Count; i++)
        {
            m_SectionMessage.Add(messages[i]);
        }
        // Drops leftover strings of the previous entry. Because this list is that entry's own
        // message list, clearing it empties that list too.
        if (m_MessageElements != null)
        {
            m_MessageElements.Clear();
        }

        // Deferred through Invoke by name, so renaming StartIntroduce breaks this without a
        // compile error.
        Invoke("StartIntroduce", 0);
    }

    void StartIntroduce()
    {
        SetMessageList();
        DisplayDialog();
    }

	void DialogModel()
	{
		m_labelMessage = labelMessage_1;
		content_1.SetActive (true);

		// Rebuilds the navigation section's element list from content_1, including inactive
		// children.
		UINavigableSection section = transform.GetComponent<UINavigableSection>();
		if (section != null) {
			UINavigableElement[] elements = content_1.transform.GetComponentsInChildren<UINavigableElement> (true);
			section.elements = elements;
		}
	}

    /// <summary>
    /// Returns true when something new was shown and false only when no strings and no entries
    /// remain. Example: with entries A=[a,b] and B=[c], successive calls show a (A's callback
    /// runs), then b, then c (B's callback runs). The fourth call returns false, and OnClickOK uses
    /// that to close the dialog.
    /// </summary>
    private bool SetMessageList()
    {
        // Cleared first, so it stays null while the remaining strings of an entry are paged.
        m_currentDialgoMessage = null;
        if (m_MessageElements != null && m_MessageElements.Count != 0)
        {
            SetMessage(m_MessageElements[0]);
            m_MessageElements.RemoveAt(0);
            return true;
        }

        // The arrow is hidden between entries and shown again only for entries that ask for it.
        arrowObj.gameObject.SetActive(false);
        int count = m_SectionMessage.Count;
        if (count == 0)
        {
            return false;
        }

        var message = m_SectionMessage[0];
        m_currentDialgoMessage = message;
        m_MessageElements = message.message;
        SetButtonActive(message.displayButton);
        SetColliderEnable(message.enableCollider, message.colliderRect);
        // During the opening slide the arrow waits for OnScaleFinished instead of appearing now.
        if (message.showArrow && !openning)
        {
            arrowObj.gameObject.SetActive(true);
        }

        List<TutorialDialogElementPosition> positions = message.positions;
        if (positions != null && positions.Count != 0)
        {
            foreach (var v in positions)
            {
                if (v.type == TutorialElementType.Arrow && message.showArrow)
                {
                    SetArrowRotate(v.arrowAngle);
                    SetArrowPosition(v.relativeObj, v.side, v.x, v.y, v.relative);
                }
                else if (v.type == TutorialElementType.DialogMain)
                {
                    SetPosition(m_dialogAnchor, v.x, v.y, v.relative, v.side);
                    SetSprite(message.type);
                }
            }
        }
		if (motai) {
			if (message.displayButton) {
				SetCurrentTarget ();
			} else {
				ReturnToPreviousTarget ();
			}
		}
        // The entry leaves the queue only after its settings are applied.
        m_SectionMessage.RemoveAt(0);
        if (m_MessageElements != null && m_MessageElements.Count != 0)
        {
            SetMessage(m_MessageElements[0]);
            m_MessageElements.RemoveAt(0);
        }

        // The entry's callback fires as soon as its first string is shown.
        if (message.callBack != null)
        {
            message.callBack();
        }

        return true;
    }

    private void SetSprite(TutorialDialogType type)
    {
        // At most one portrait is enabled; NoPictures and SkillPageManager enable none.
        spriteResearcher.enabled = type == TutorialDialogType.Researcher;
        spriteSponsor.enabled = type == TutorialDialogType.sponsor;
        spriteTrainer.enabled = type == TutorialDialogType.Trainer;

        UISprite sprite = spriteBackground.GetComponent<UISprite>();
        // The background atlas is swapped only when it differs, so consecutive entries of the same
        // kind keep the current sprite.
        if (type == TutorialDialogType.NoPictures)
        {
            if (sprite.atlas != gameNoneFightAtlas)
            {
                sprite.atlas = gameNoneFightAtlas;
                sprite.spriteName = "talent_tree_detail_background";
            }
        }
        else
        {
            if (sprite.atlas != commonAtlas)
            {
                sprite.atlas = commonAtlas;
                sprite.spriteName = "popup_background";
            }
        }
    }

    private void SetMessage(string message)
    {
        // When the label's text is null, the message is not written.
        if (m_labelMessage.text == null)
            return;

        m_labelMessage.text = message;
    }

    private void SetButtonActive(bool active)
    {
        if (button == null)
            return;
		if (model == 1) {
			button.SetActive (active);
		} else if (model == 2) {
			button_1.SetActive (active);
		}
    }

    private void SetArrowPosition(GameObject relativeObj, UIAnchor.Side side, float x, float y, bool relative)
    {
        if (arrowObj == null)
        {
            return;
        }
        UIAnchor anchor = arrowObj.GetComponent<UIAnchor>();
        if (anchor == null)
        {
            return;
        }

        if (relativeObj != null)
        {
            UIWidget widget = relativeObj.GetComponent<UIWidget>();
            anchor.widgetContainer = widget;
        }
        else
        {
            anchor.widgetContainer = null;
        }
        SetPosition(anchor, x, y, relative, side);
    }

    private void SetArrowRotate(float angle)
    {
        if (arrowObj == null)
        {
            return;
        }
        // The label and collider get the negated angle. For example, 90 sets the arrow to 90 and
        // both of them to -90 about Z.
        arrowObj.localEulerAngles = new Vector3(0, 0, angle);
		arrowLabel.localEulerAngles = new Vector3 (0, 0, -angle);
		arrowCollider.transform.localEulerAngles = new Vector3 (0, 0, -angle);
    }

    private void SetColliderEnable(bool enable, Rect colliderRect)
    {
        if (arrowCollider == null)
            return;

        arrowCollider.enabled = enable;
        // The centre comes from the rect's centre, but the size comes from its x and y. For
        // example, Rect(650,100,-350,10) gives centre (475,105) and size (650,100).
        arrowCollider.center = new Vector3(colliderRect.center.x, colliderRect.center.y, 0);
        arrowCollider.size = new Vector3(colliderRect.x, colliderRect.y, 0);
    }

    private void SetPosition(UIAnchor anchor, float x, float y, bool relative, UIAnchor.Side side)
    {
        if (anchor == null)
            return;

        // Offsets are exclusive. A relative placement writes x,y into relativeOffset and zeroes
        // pixelOffset; otherwise it does the reverse, so x 450, y 350 with relative false gives
        // pixelOffset (450,350). anchor.Update runs only when the side or an offset actually
        // changed.
        bool changed = false;
        if (anchor.side != side)
        {
            anchor.side = side;
            changed = true;
        }

        float originalRelativeOffsetX = anchor.relativeOffset.x;
        float originalRelativeOffsetY = anchor.relativeOffset.y;

        float originalPixelOffsetX = anchor.pixelOffset.x;
        float originalPixelOffsetY = anchor.pixelOffset.y;

        anchor.relativeOffset.x = relative ? x : 0;
        anchor.relativeOffset.y = relative ? y : 0;

        anchor.pixelOffset.x = relative ? 0 : x;
        anchor.pixelOffset.y = relative ? 0 : y;


        if (originalRelativeOffsetX != anchor.relativeOffset.x || originalRelativeOffsetY != anchor.relativeOffset.y ||
            originalPixelOffsetX != anchor.pixelOffset.x || originalPixelOffsetY != anchor.pixelOffset.y)
        {
            changed = true;
        }

        if (changed)
        {
            anchor.Update();
        }
    }

    private void OnClickOK()
    {
        // Clicks during a slide are ignored, so the queue cannot advance mid-tween.
        if (scale)
            return;

        SoundMgr.PlayClickButtonSound();
        if (SetMessageList())
            return;

		// Nothing is left to show, so the panel slides down and OnScaleFinished then closes the
		// screen.
		PlayShow(hidePosition, false);


		if (messageCallback != null) {
						messageCallback ();
				}
    }

    public static TutorialDialogMessage GetMessage(TutorialDialogType type,
        string tutorialMessages,
        bool enableCollider,
        bool displayButton,
        bool showArrow,
        Action callBack,
        Rect rect = new Rect()
        )
    {
        List<string> mess = new List<string>();
        mess.Add(tutorialMessages);

		// Wraps the single string in a one-item list. The rect is forwarded as given and defaults
		// to an empty Rect.
		return DialogTutorialIntroduce.GetMessage (type, mess, enableCollider, displayButton, showArrow, callBack, rect);
	}

    public static TutorialDialogMessage GetMessage(TutorialDialogType type, 
        List<string> tutorialMessages, 
        bool enableCollider,
        bool displayButton,
        bool showArrow,
        Action callBack
        )
    {
        // A zero rect gives the collider zero centre and size.
        return GetMessage(type, tutorialMessages, enableCollider, displayButton, showArrow, callBack,
														new Rect(0,0,0,0));
    }

    public static TutorialDialogMessage GetMessage(TutorialDialogType type, 
                        List<string> tutorialMessages, 
                        bool enableCollider,
                        bool displayButton,
                        bool showArrow,
                        Action callBack,
                        Rect rect
                        )
    {
        return new TutorialDialogMessage 
        {
            type = type,
            message = tutorialMessages,
            enableCollider = enableCollider,
            colliderRect = rect,
            displayButton = displayButton,
            showArrow = showArrow,
            callBack = callBack
        };
    }
    public static TutorialDialogElementPosition GetElementPosition(TutorialElementType type,
        GameObject relativeObj,
        UIAnchor.Side side,
        float x,
        float y,
        bool relative = false,
        float arrowAngle = 0f)
    {
          return new TutorialDialogElementPosition
            {
                arrowAngle = arrowAngle,
                relativeObj = relativeObj,
                relative = relative,
                side = side,
                x = x,
                y = y,
                type = type
            };
    }

    void DisplayDialog()
    {
        // The hidden start is 1000 units below the anchor's current local position. content_1 is
        // placed there, then slid up to the anchor position.
        targetPosition = m_dialogAnchor.transform.localPosition;
		Vector3 hidePositon = new Vector3(targetPosition.x,targetPosition.y-1000,targetPosition.z);
		hidePosition = hidePositon;

		content_1.transform.localPosition = hidePosition;
		PlayShow (targetPosition, true);
    }
	
	public void PlayShow(Vector3 position, bool show)
	{
		// scale blocks OnClickOK until the tween ends; openning tells OnScaleFinished which
		// direction just finished.
		scale = true;
		openning = show;
		TweenPosition tween = TweenPosition.Begin (content_1, parameter, position);
		tween.method = show ? UITweener.Method.EaseIn : UITweener.Method.EaseOut;

		tween.onFinished += OnScaleFinished;
		// Ignoring time scale lets the slide play even when the game's time scale is zero.
		tween.ignoreTimeScale = true;
	}

    private void OnScaleFinished(UITweener tween)
    {
        scale = false;
        // A finished hide slide closes the dialog screen and notifies OnHidePositionFinished. A
        // finished show slide reveals the arrow if the current entry wants one.
        bool showarrow = openning;
        openning = false;
        if (!showarrow)
        {
            ForceInactiveDialog();
			if (OnHidePositionFinished != null) {
						OnHidePositionFinished ();
				}
        }
        else if (m_currentDialgoMessage != null && m_currentDialgoMessage.showArrow)
        {
            arrowObj.gameObject.SetActive(true);
        }
    }

    public void ForceInactiveDialog()
    {
        // Closes through the screen manager whether the dialog is on top or lower down, then
        // deactivates the object if it is still active.
        if (TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.TutorialIntroduceDialog)
        {
            TUIScreenMgr.Instance.CloseCurrentScreen();
        }
        else if (gameObject.activeSelf)
        {
            TUIScreenMgr.Instance.CloseScreen(UIObjects.UIScreen.TutorialIntroduceDialog);
        }
		if (gameObject.activeSelf) {
			gameObject.SetActive(false);
		}
        
    }

    void OnDisable()
    {
		// content_1 is switched off here and switched back on by DialogModel on the next SetInfo.
		content_1.SetActive (false);
    }


    bool LevelCondition(int level)
    {
        foreach(CharacterDataWrapper wp in PlayerDataMgr.Instance.Characters)
        {
            if(wp.Level >= level)
            {
                return true;
            }
        }
        return false;
    }
}
