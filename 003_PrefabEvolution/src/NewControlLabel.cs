/*
 * Shows a controller-button icon on a UI element and sends messages upward when controller buttons
 * are pressed. On enable, and again whenever the controller type changes, CreateControlLabel makes
 * or reuses the icon child, picks the icon for the device type from the shared button
 * configuration and anchors it to the element's background widget. Focus changes scale the element
 * and, for ButtonA, show or hide the icon on a later frame. Each frame Update maps the X, Y, L1
 * and R1 presses to the configured message names and sends the chosen name upward only when the
 * inherited Check passes.
 */
using UnityEngine;

public class NewControlLabel : StateTriggerChecker
{
    /// <summary>
    /// A marker value for ButtonA. It is never sent; it only lets Update play the refusal sound
    /// when Check fails.
    /// </summary>
    private const string BUTTON_A_MESSAGE = "BUTTON_A_MESSAGE";

    public UnityEngine.GameObject iconObj;
    public ControllerButtonType Button;

    public UIAnchor.Side side = UIAnchor.Side.TopRight;
    public string background = "Background";

    public float offsetX;
    public float offsetY;
    public float pixelOffsetX;
    public float pixelOffsetY;
    /// <summary>
    /// Zero means the icon sprite keeps the depth it already has.
    /// </summary>
    public int depth;

    public float focuseScale = 1.2f;

    private GameObject controlLabelObj;
    
    private bool m_focus;

    /// <summary>
    /// Static, so one cooldown window is shared by every NewControlLabel. With m_coolDownTime 0.05,
    /// a call at t = 2.00 returns true and sets the next allowed time to 2.05.
    /// </summary>
    private static float m_nextFireTime = 0f;
    public static float m_coolDownTime = 0.05f;
    private static bool CheckCoolDownTime()
    {
        if (Time.time > m_nextFireTime)
        {
            m_nextFireTime = Time.time + m_coolDownTime;
            
            return true;
        }

        return false;
    }

    public string messageX;
    public string messageY;
    public string messageL1;
    public string messageR1;

    /// <summary>
    /// Messages may be sent even when no parent has a matching method, without an error.
    /// </summary>
    SendMessageOptions m_sendMessageOptions = SendMessageOptions.DontRequireReceiver;

    void OnEnable()
    {
        NibiruObject.Instance.onControllerTypeChange += OnControllerTypeChange;

        CreateControlLabel(Button);
    }

    void OnDisable()
    {
        NibiruObject.Instance.onControllerTypeChange -= OnControllerTypeChange;
    }

    void OnControllerTypeChange(Devices.ControllerTypes type)
    {
        CreateControlLabel(Button);
    }

    void CreateControlLabel(ControllerButtonType button)
    {
        if (UIObjects.Instance == null)
        {
            return;
        }

        ControllerConfiguration ctrlCfg = UIObjects.Instance.buttonsCfg;

        ControllerConfiguration.ButtonsCfgEntry entry = ctrlCfg.GetButton(button);

        if (entry == null)
        {
            return;
        }

        // The icon is instantiated only once and then reused on later calls. Its prefab scale is
        // saved before reparenting so that it stays the same under this transform.
        if (iconObj == null)
        {
            iconObj = UnityEngine.Object.Instantiate(ctrlCfg.newControlLabel) as GameObject;

            Vector3 scale = iconObj.transform.localScale;
            iconObj.transform.parent = transform;
            iconObj.transform.localScale = scale;
            iconObj.transform.localPosition = Vector3.zero;
        }

        Transform iconTsf = iconObj.transform.FindChild("IconControlLabel");

        UISprite iconSprite = iconTsf.GetComponent<UISprite>();

        if (iconSprite == null)
        {
            return;
        }

        // target comes from StateTriggerChecker and is pointed at the icon sprite.
        target = iconSprite.gameObject;

        if (depth != 0)
        {
            iconSprite.depth = depth;
        }

        // Generic devices use the Nibiru icon. An unknown device type returns here, before the
        // sprite is sized and anchored.
        if (Devices.DeviceType == Devices.Type.Ouya)
        {
            iconSprite.spriteName = entry.iconOuya;
        }
        else if (Devices.DeviceType == Devices.Type.Apple)
        {
            iconSprite.spriteName = entry.iconIOS;
        }
        else if (Devices.DeviceType == Devices.Type.Generic)
        {
            iconSprite.spriteName = entry.iconNibiru;
        }
        else if (Devices.DeviceType == Devices.Type.Nibiru || Devices.DeviceType == Devices.Type.NibiruUnknow)
        {
            iconSprite.spriteName = entry.iconNibiru;
        }
        else
        {
            CLog.Log("cannot find devices' icon");
            return;
        }

        iconSprite.MakePixelPerfect();

        // Overrides the pixel-perfect size just set with a fixed 42x42 scale, and z is set to 0.
        iconSprite.transform.localScale = new Vector3(42f, 42f, 0f);

        // The background child is found by the name in the background field. A missing child fails
        // here before the null check below.
        UIWidget backgroundWidget = gameObject.transform.FindChild(background).GetComponent<UIWidget>();

        if (backgroundWidget == null)
        {
            return;
        }

        UIAnchor anchor = iconObj.GetComponent<UIAnchor>();

        if (anchor == null)
        {
            anchor = iconObj.AddComponent<UIAnchor>();
        }

        anchor.side = side;
        anchor.widgetContainer = backgroundWidget;
        anchor.relativeOffset.x = offsetX;
        anchor.relativeOffset.y = offsetY;
        anchor.pixelOffset.x = pixelOffsetX;
        anchor.pixelOffset.y = pixelOffsetY;

        if (GameCore.Config == null)
        {
            return;
        }

        // With DebugControlLabel on, the icon's active state is left as it was; otherwise the icon
        // is hidden for touch screens and shown for other controllers.
        if (!GameCore.Config.DebugControlLabel)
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

    void OnFocus(bool focus)
    {
        if (Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
        {
            return;
        }

        m_focus = focus;

        // Only the latest focus value is kept, and the scale and icon change are applied on a
        // later update.
        Invoke("WaitCreateCtrlLabel", 0f);
    }

    void WaitCreateCtrlLabel()
    {
        CreateCtrlLabel(m_focus);
    }

    public void CreateCtrlLabel(bool focus)
    {
        Transform trans = gameObject.transform.FindChild("NewControlLabel(Clone)");

        if (trans == null)
        {
            return;
        }

        controlLabelObj = trans.gameObject;

        if (focus)
        {
            // Scales the whole element, not only the icon. With the default focuseScale of 1.2 a
            // focused element is 20% larger, and losing focus resets it to Vector3.one.
            gameObject.transform.localScale = Vector3.one * focuseScale;

            if (Button == ControllerButtonType.ButtonA)
            {
                NGUITools.SetActive(controlLabelObj, true);
            }
        }
        else
        {
            gameObject.transform.localScale = Vector3.one;

            if (Button == ControllerButtonType.ButtonA)
            {
                NGUITools.SetActive(controlLabelObj, false);
            }
        }
    }

    void Update() 
    {
        string messageName = null;

        // Buttons are tested in order X, Y, L1, R1, A, and a later press overwrites messageName. A
        // pressed button with no message set returns at once, even if another pressed button has
        // one.
        if (ControllerMgr.GetButtonDown(ControllerButtonType.ButtonX))
        {
            if (string.IsNullOrEmpty(messageX))
            {
                return;
            }

            messageName = messageX;
        }

        if (ControllerMgr.GetButtonDown(ControllerButtonType.ButtonY))
        {
            if (string.IsNullOrEmpty(messageY))
            {
                return;
            }

            messageName = messageY;
        }

        if (ControllerMgr.GetButtonDown(ControllerButtonType.ButtonL1))
        {
            if (string.IsNullOrEmpty(messageL1))
            {
                return;
            }

            messageName = messageL1;
        }

        if (ControllerMgr.GetButtonDown(ControllerButtonType.ButtonR1))
        {
            if (string.IsNullOrEmpty(messageR1))
            {
                return;
            }

            messageName = messageR1;
        }

        if (Button == ControllerButtonType.ButtonA && ControllerMgr.GetButtonDown(ControllerButtonType.ButtonA))
        {
            messageName = BUTTON_A_MESSAGE;
        }
        
        // The refusal sound plays only when a mapped button was pressed while Check fails, not on
        // idle frames.
        if (!Check())
        {
            if (!string.IsNullOrEmpty(messageName))
            {
                SoundMgr.PlayForbiddenSound();

            }

            return;
        }

        if (string.IsNullOrEmpty(messageName))
        {
            return;
        }

        if (messageName == BUTTON_A_MESSAGE)
        {
            return;
        }

        SendMessageUpwards(messageName, m_sendMessageOptions);
    }
}
