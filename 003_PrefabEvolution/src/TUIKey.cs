/*
 * Binds one controller button to a UI element and fires the element's message when that button is
 * pressed. While enabled, it builds or refreshes an on-screen icon for the button and makes sure a
 * UIButtonImprove click component exists, and it redoes both whenever the controller type changes.
 * Each frame Update runs the inherited Check. A screen's key loop calls DealKey, which sends the
 * configured message only if the component is live, the mapped button was pressed and no busy
 * indicator blocks it. OnFocus scales the element and shows or hides the icon for non-touch input.
 * The icon's sprite, depth and anchoring come from the shared button configuration and the
 * background child widget.
 */
using UnityEngine;

public class TUIKey : StateTriggerChecker {

    public GameObject iconObj;
	public ControllerButtonType Button;

    public float offsetX;
    public float offsetY;
    public float pixelOffsetX;
    public float pixelOffsetY;
    /// <summary>
    /// Uniform scale applied to this object while it is focused; when unfocused it goes back to
    /// one.
    /// </summary>
    public float focuseScale = 1.2f;
    /// <summary>
    /// When true, DealKey still reports a press as handled with an empty message, and the button
    /// state is then left uncleared.
    /// </summary>
    public bool emptyMessageEffect = false;
    /// <summary>
    /// Zero makes the icon sprite sit one above the background widget's depth; any other value is
    /// used as the sprite depth directly.
    /// </summary>
    public int depth = 0;

	public UIAnchor.Side side = UIAnchor.Side.TopRight;

	/// <summary>
	/// Name of the child, searched below this transform, whose UIWidget the icon anchors to and
	/// takes its base depth from.
	/// </summary>
	public string background = "Background";
	public string message = "OnClick";

	public float coolDownTime = 0.1f;

	/// <summary>
	/// Read by CheckDisable: while the matching busy indicator shows, a press is rejected and the
	/// forbidden sound plays.
	/// </summary>
	public bool disableWhileIndicatorBlocked = true;
    public bool disableWhileIndicatorUnblocked = false;

    void OnEnable()
    {
        // Paired with the removal in OnDisable, so a disabled key does not rebuild its icon when
        // the controller type changes.
        NibiruObject.Instance.onControllerTypeChange += OnControllerTypeChange;
        CreateControlLabel(Button);
        CreateUIButtonImprove();
    }
    void OnDisable()
    {
        NibiruObject.Instance.onControllerTypeChange -= OnControllerTypeChange;
    }
    void OnControllerTypeChange(Devices.ControllerTypes type)
    {
        CreateControlLabel(Button);
        CreateUIButtonImprove();
    }

    void CreateUIButtonImprove()
    {
        UIButtonImprove btn = gameObject.GetComponent<UIButtonImprove>();
        if (btn == null)
        {
            // Message and cooldown are copied only when the component is first added; an existing
            // UIButtonImprove keeps its own values, which matters because SendMsg compares against
            // screenSelection.
            btn = gameObject.AddComponent<UIButtonImprove>();
            btn.screenSelection = message;
            btn.cooldownTime = coolDownTime;
        }
    }

    void CreateControlLabel(ControllerButtonType button)
    {
        // Without the UI object registry or a config entry for this button, nothing is built and
        // the key still works, just without an icon.
        if (UIObjects.Instance == null)
        {
            return;
        }

        ControllerConfiguration controllerCfg = UIObjects.Instance.buttonsCfg;
        ControllerConfiguration.ButtonsCfgEntry buttonCfg = controllerCfg.GetButton(button);

        if (buttonCfg == null)
        {
            return;
        }
        if (iconObj == null)
        {
            // The icon prefab is instantiated once and reused on later calls; its own scale is
            // saved and restored around reparenting so attaching it here does not rescale it.
            iconObj = Instantiate(controllerCfg.newControlLabel) as GameObject;
            Vector3 scale = iconObj.transform.localScale;
            iconObj.transform.parent = transform;
            iconObj.transform.localScale = scale;
            iconObj.transform.localPosition = Vector3.zero;
        }

        UISprite spr = iconObj.transform.Find("IconControlLabel").GetComponent<UISprite>();

        if(spr==null)
        {
            return;
        }

        // Points the inherited state-trigger target at the icon sprite.
        target = spr.gameObject;

        // The sprite name is picked per device type, and the generic type shares one icon set; any
        // other type logs a warning and returns before sizing, depth and anchoring.
        if (Devices.DeviceType == Devices.Type.Ouya)
        {
            spr.spriteName = buttonCfg.iconOuya;
        }
        else if (Devices.DeviceType == Devices.Type.Apple)
        {
            spr.spriteName = buttonCfg.iconIOS;
        }
        else if (Devices.DeviceType == Devices.Type.Generic)
        {
            spr.spriteName = buttonCfg.iconNibiru;
        }
        else if (Devices.DeviceType == Devices.Type.Nibiru || Devices.DeviceType == Devices.Type.NibiruUnknow)
        {
            spr.spriteName = buttonCfg.iconNibiru;
        }
        else
        {
            CLog.LogWarning("cannot find devices' icon");
            return;
        }

        spr.MakePixelPerfect();
        // The fixed 42 by 42 local scale replaces the pixel-perfect size just set.
        spr.transform.localScale = new Vector3(42, 42, 0);

        Transform backTrans = TransformUtil.FindChildTransform2(transform, background);
        if (backTrans == null)
        {
            return;
        }

        UIWidget backWidget = backTrans.GetComponent<UIWidget>();
        if (backWidget == null)
        {
            return;
        }

        // For example, a background at depth 5 gives the sprite depth 6 when depth is 0.
        if (depth == 0)
        {
            spr.depth = backWidget.depth + 1;
        }
        else
        {
            spr.depth = depth;
        }

        // The icon takes this object's layer so it renders with the same UI camera layer as the
        // button.
        TransformUtil.SetLayer(iconObj.transform, this.gameObject.layer);

        UIAnchor anchor = iconObj.GetComponent<UIAnchor>();

        if (anchor == null)
        {
            anchor = iconObj.AddComponent<UIAnchor>();
        }

        anchor.side = side;
        anchor.widgetContainer = backWidget;
        
        anchor.relativeOffset.x = offsetX;
        anchor.relativeOffset.y = offsetY;

        anchor.pixelOffset.x = pixelOffsetX;
        anchor.pixelOffset.y = pixelOffsetY;

        // Visibility is only changed when game config exists and the debug flag is off; with the
        // flag on, the icon keeps its current active state, so it can stay visible on touch
        // screens.
        if (GameCore.Config == null)
        {
            return;
        }

        if(!GameCore.Config.DebugControlLabel)
        {
            if (Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
            {
                iconObj.SetActive(false);
            }
            else
            {
                iconObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Does nothing on touch screens. The icon is iconObj when set, otherwise a child found by its
    /// clone name. Focus scales this object to focuseScale (1.2 by default) and shows the icon;
    /// unfocus resets the scale to one and hides it.
    /// </summary>
    public void OnFocus(bool focus) 
    {
        if (Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
        {
            return;
        }
        Transform tr = gameObject.transform.Find("NewControlLabel(Clone)");
        GameObject controlIcon = null;

        if (tr != null)
        {
            controlIcon = tr.gameObject;
        }

        if (iconObj != null)
        {
            controlIcon = iconObj;
        }

        if (controlIcon == null)
        {
            return;
        }

        gameObject.transform.localScale = focus ? Vector3.one * focuseScale : Vector3.one;
        NGUITools.SetActiveSelf(controlIcon, focus);
    }

	void Update()
	{
		Check();
	}

    /// <summary>
    /// Maps six button types to ControllerMgr button ids; any other type returns -1, which DealKey
    /// passes to GetButtonDown unchanged.
    /// </summary>
    public static int ButtonTypeToButtonId(ControllerButtonType buttonType)
    {
        int buttonId = -1;

        switch (buttonType)
        {
            case ControllerButtonType.X:
                {
                    buttonId = 3;
                    break;
                }
            case ControllerButtonType.Y:
                {
                    buttonId = 2;
                    break;
                }
            case ControllerButtonType.L1:
                {
                    buttonId = 9;
                    break;
                } 
            case ControllerButtonType.R1:
                {
                    buttonId = 12;
                    break;
                }
            case ControllerButtonType.A:
                {
                    buttonId = 0;
                    break;
                }
            case ControllerButtonType.B:
                {
                    buttonId = 1;
                    break;
                }
        }
        return buttonId;
    }

    public int GetButtonId()
    {
        return ButtonTypeToButtonId(Button);
    }

	/// <summary>
	/// Returns true only when this key took the press. Checks run in order: component enabled,
	/// object active in hierarchy, message present or emptyMessageEffect set, button pressed, not
	/// disabled. A disabled key plays the forbidden sound and returns false, so the screen loop
	/// keeps offering the press to later keys.
	/// </summary>
	public bool DealKey()
	{
		if(!this.enabled)
		{
			return false;
		}
		if(!this.gameObject.activeInHierarchy)
		{
			return false;
		}
		bool message_is_empty = string.IsNullOrEmpty(message);
		if(message_is_empty && !emptyMessageEffect)
		{
			return false;
		}
        int buttonID = GetButtonId();
        // Id 1 also accepts a press on button id 23.
        if (buttonID == 1)
        {
            if ((!ControllerMgr.GetButtonDown(1))&&(!ControllerMgr.GetButtonDown(23)) )
            {
                return false;
            }
        }
        else
        {
            if (!ControllerMgr.GetButtonDown(buttonID))
            {
                return false;
            }
        }
		
		if(CheckDisable())
		{
			SoundMgr.PlayForbiddenSound();
			return false;
		}

        SendMsg(message);
        // A non-empty message clears the button afterwards so later ControllerMgr readers do not
        // see the same press; with an empty message the press is left for them.
        if (message_is_empty == false)
        {
            ControllerMgr.ClearButton(buttonID);
        }
		return true;
	}

	/// <summary>
	/// True when the inherited isActive is false, or when a busy indicator of the kind selected by
	/// the two flags is showing.
	/// </summary>
	bool CheckDisable()
	{
		if(!this.isActive)
		{
			return true;
		}
		if(this.disableWhileIndicatorBlocked)
		{
			if(BusyIndicator.IsShowingBlockedIndicator())
			{
				return true;
			}
		}
        if (this.disableWhileIndicatorUnblocked)
        {
            if (BusyIndicator.IsShowingUnblockedIndicator())
            {
                return true;
            }
        }
		return false;
	}
	/// <summary>
	/// Goes through the attached UIButtonImprove when its screenSelection equals the message;
	/// otherwise the message is sent up the hierarchy without requiring a receiver.
	/// </summary>
	void SendMsg(string message)
	{
		UIButtonImprove bt = this.gameObject.GetComponent<UIButtonImprove>();
		if(bt!=null && bt.screenSelection.Equals(message))
		{
			bt.NotifyClick();
		}
		else
		{
			SendMessageUpwards(message,SendMessageOptions.DontRequireReceiver);
		}
	}
}
