/*
 * Tutorial message dialog. SetInfo picks which arrows and portrait show for the dialog type, fills
 * the message texts, blanks the three instruction rows and stores the callback that OK runs after
 * hiding the dialog. While enabled it is the controller manager's current target, and it restores
 * the previous target on disable. Its navigation methods move nothing: section and element moves
 * return false, while confirm and cancel return true.
 */
using System;
using UnityEngine;

public class DialogTutorial : MonoBehaviour, INavigable  
{
	/// <summary>
	/// One instruction row, filled as head text, first button icon, middle text, second button icon
	/// and tail text, with a table that lays them out.
	/// </summary>
	[Serializable]
	public class TutorialSectionElement
	{
		public UITable table;
		public UILabel label_1;
		public UILabel label_2;
		public UILabel label_3;
		public UISprite uiSprite_1;
		public UISprite uiSprite_2;
	}

	/// <summary>
	/// SetInfo reads indices 0 to 2, so at least three rows must be assigned.
	/// </summary>
	public TutorialSectionElement[] part;
    public UILabel labelMessageFirst;
	public UILabel labelMessageTitle;
	public UILabel labelMessage;
	public UISprite spriteGirl;
	public UISprite spriteLeft;
	public UISprite spriteRight;
    public UISprite spriteCenter;
	
	public Action messageCallback;
    public Transform arrowObj;
    public GameObject attackArrow;
    public GameObject controlLabel;

	void OnEnable()
	{
        if (ControllerMgr.Instance != null)
        {
            ControllerMgr.Instance.currentTarget = this;
        }
	}

	void OnDisable()
	{
        if (ControllerMgr.Instance != null)
        {
            ControllerMgr.Instance.ReturnToPreviousTarget();
        }
	}

    

    public void SetInfo(TutorialDialogType DialogType, string mssageFirst, string messageTitle, string message, bool playGreat, Action callBack, bool showArrow, float arrowAgle, GameObject relativeObj, UIAnchor.Side side, float arrow_x, float arrow_y, bool arrow_relative,bool showTitle)
	{
        // Dodge, Deflect and Block show the pointer arrow only when showArrow is true, rotated by
        // arrowAgle and anchored through SetArrowPosition. Attack hides the pointer arrow and
        // shows attackArrow instead. Any other type leaves both arrows as they were.
        switch (DialogType)
        {
            case TutorialDialogType.DodgeDialog: 
                NGUITools.SetActive(attackArrow, false);
                if (showArrow)
                {
                    arrowObj.gameObject.SetActive(true);
                    SetArrowRotate(arrowAgle);
                    SetArrowPosition(relativeObj, side, arrow_x, arrow_y, arrow_relative);
                }
                else
                {
                    arrowObj.gameObject.SetActive(false);
                }
                break;

            case TutorialDialogType.AttackDialog:
			    // The showTitle step below runs later, so the portrait reappears when showTitle is
			    // true even for Attack.
			    spriteGirl.gameObject.SetActive(false);
                NGUITools.SetActive(attackArrow, true);
                arrowObj.gameObject.SetActive(false);
                // Attack also asks the tutorial controller to hide its deflect arrow.
                TutroialTest.Instance.HideDeflectArrow();
                break;
            case TutorialDialogType.DeflectDialog:
                NGUITools.SetActive(attackArrow, false);
                if (showArrow)
                {
                    arrowObj.gameObject.SetActive(true);
                    SetArrowRotate(arrowAgle);
                    SetArrowPosition(relativeObj, side, arrow_x, arrow_y, arrow_relative);
                }
                else
                {
                    arrowObj.gameObject.SetActive(false);
                }
                break;
            case TutorialDialogType.BlockDialog:
                NGUITools.SetActive(attackArrow, false);
                if (showArrow)
                {
                    arrowObj.gameObject.SetActive(true);
                    SetArrowRotate(arrowAgle);
                    SetArrowPosition(relativeObj, side, arrow_x, arrow_y, arrow_relative);
                }
                else
                {
                    arrowObj.gameObject.SetActive(false);
                }
                
                break;
        }

		// Each row is reset to empty text with both button icons hidden.
		SetPartInfo(part[0]);
		SetPartInfo(part[1]);
		SetPartInfo(part[2]);
		labelMessage.text = message;

        labelMessageTitle.text = messageTitle;
        if(showTitle)
        {
            labelMessageFirst.gameObject.SetActive(true);
            labelMessageFirst.text = mssageFirst;
            spriteGirl.gameObject.SetActive(true);
        }
        else
        {
            labelMessageFirst.gameObject.SetActive(false);
            spriteGirl.gameObject.SetActive(false);
        }

        // For Deflect, controlLabel replaces the message text when the debug flag is on or the
        // controller is not a touch screen; every other case shows the message.
        if (DialogType == TutorialDialogType.DeflectDialog && (GameCore.Config.DebugControlLabel || Devices.ControllerType != Devices.ControllerTypes.TouchScreen))
        {
            controlLabel.SetActive(true);
            labelMessage.gameObject.SetActive(false);
        }
        else
        {
            controlLabel.SetActive(false);
            labelMessage.gameObject.SetActive(true);
        }
		// Stored last; each call replaces the previous callback.
		messageCallback = callBack;
	}

    void SetArrowRotate(float angle)
    {
        if (arrowObj == null)
        {
            return;
        }
        // Rotates about the Z axis only, taking the angle in degrees.
        arrowObj.localEulerAngles = new Vector3(0, 0, angle);
    }

    void SetArrowPosition(GameObject relativeObj, UIAnchor.Side side, float x, float y, bool relative)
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
        // A null relativeObj, or one without a UIWidget, leaves no container, clearing any set by
        // an earlier call.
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

    void SetPosition(UIAnchor anchor, float x, float y, bool relative, UIAnchor.Side side)
    {
        if (anchor == null)
        {
            return;
        }

        anchor.side = side;

        // Each mode zeroes the other offset pair, so values from an earlier call in the other mode
        // don't add to the new position.
        if (relative)
        {
            anchor.relativeOffset.x = x;
            anchor.relativeOffset.y = y;
            anchor.pixelOffset.x = 0;
            anchor.pixelOffset.y = 0;
        }
        else
        {
            anchor.relativeOffset.x = 0;
            anchor.relativeOffset.y = 0;
            anchor.pixelOffset.x = x;
            anchor.pixelOffset.y = y;
        }
    }

    /// <summary>
    /// NONE, or a button missing from the configuration, hides the sprite. Otherwise the icon field
    /// depends on device type: iconOuya for Ouya, and iconNibiru for Generic and both Nibiru types.
    /// Any other device keeps the sprite enabled with its old name.
    /// </summary>
    void SetControlSprite(UISprite sprite, ControllerButtonType button)
    {
        if (button == ControllerButtonType.NONE)
        {
            sprite.enabled = false;
            return;
        }

        sprite.enabled = true;

        ControllerConfiguration cfg = UIObjects.Instance.buttonsCfg;
        ControllerConfiguration.ButtonsCfgEntry buttonCfg = cfg.GetButton(button);
        if (buttonCfg == null)
        {
            sprite.enabled = false;
            return;
        }

        if (Devices.DeviceType == Devices.Type.Ouya)
        {
            sprite.spriteName = buttonCfg.iconOuya;
        }
        else if (Devices.DeviceType == Devices.Type.Generic)
        {
            sprite.spriteName = buttonCfg.iconNibiru;
        }
        else if (Devices.DeviceType == Devices.Type.Nibiru || Devices.DeviceType == Devices.Type.NibiruUnknow)
        {
            sprite.spriteName = buttonCfg.iconNibiru;
        }
        else
        {
            CLog.Log("cannot find devices' icon");
        }
    }

    void SetPartInfo(TutorialSectionElement partSection)
	{
        SetPartInfo(partSection, string.Empty, ControllerButtonType.NONE, string.Empty, ControllerButtonType.NONE, string.Empty);
	}

    void SetPartInfo(TutorialSectionElement partSection, string head, ControllerButtonType buttonType_1, string middle, ControllerButtonType buttonType_2, string tail)
	{
        partSection.label_1.text = head;
        partSection.label_2.text = middle;
        partSection.label_3.text = tail;

        SetControlSprite(partSection.uiSprite_1, buttonType_1);
        SetControlSprite(partSection.uiSprite_2, buttonType_2);

        // Asks the table to lay out again, since the label widths just changed.
        partSection.table.repositionNow = true;
	}
	
    void OnClickOK()
	{
		CLog.Log("Dialogtutorial: OK");
		// Hiding first runs OnDisable, which restores the previous controller target before the
		// callback is invoked.
		NGUITools.SetActive(gameObject, false);
		if (messageCallback != null)
		{
			messageCallback.Invoke();
		}
	}
	
	public void PlayShow()
	{
	}

    #region INavigable
    /// <summary>
    /// Every move returns false, so controller input cannot move focus within this dialog.
    /// </summary>
    public virtual bool NextSection()
    {
        return false;
    }

    public virtual bool PerviousSection()
    {
        return false;
    }

    public virtual bool NextElement()
    {
        return false;
    }

    public virtual bool PreviousElement()
    {
        return false;
    }

    /// <summary>
    /// Confirm and Cancel report true without acting on this dialog.
    /// </summary>
    public virtual bool Confirm()
    {
        return true;
    }

    public virtual bool Cancel()
    {
        return true;
    }

    public virtual bool IsSwitchSectionByLeftRightKey()
    {
        return true;
    }
    #endregion
}
