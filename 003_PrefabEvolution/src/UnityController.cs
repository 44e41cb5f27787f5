/*
 * Turns Unity Input Manager axes, buttons and the Escape key into numbered controller button
 * states for AbstractController. Awake initializes button state. Each Update first reports every
 * input through OnButtonChanged and then calls UpdateButtonState. GetButton answers named queries:
 * direction names come from the left stick, camera rotation from the right stick, and other names
 * are looked up in m_buttonMapping. On Nibiru or Ouya device types the object destroys itself in
 * Start.
 */
using System;
using System.Collections;
using UnityEngine;

public class UnityController : AbstractController
{
    private Hashtable m_buttonMapping = new Hashtable();

    /// <summary>
    /// Sets the analog dead zones: 0.05 for sticks and triggers, with higher thresholds of 0.6 and
    /// 0.4 so that d-pad axes register only firm presses.
    /// </summary>
    public float axisButtonSensitivity = 0.05f;
    public float axisButtonSensitivityHorizontal = 0.6f;
    public float axisButtonSensitivityVertical = 0.4f;
    public const int ANDROID_KEY_BACK = 4;
    public const int ANDROID_KEY_MENU = 82;

    public UnityController()
    {
    }

    void Awake()
    {
        InitButtonState();
    }

    void Start()
    {
        if ((Devices.DeviceType == Devices.Type.Nibiru) || (Devices.DeviceType == Devices.Type.Ouya))
        {
            Component.DestroyImmediate(gameObject);
        }
    }

    void Update()
    {
        UpdateButtons();
        UpdateButtonState();
    }

    private bool GetAxis(string axis, bool positive)
    {
        // With positive set, a reading above the threshold counts as pressed; otherwise the
        // reading must be below its negative. For example, -0.3 counts as pressed in the negative
        // direction at 0.05.
        return positive ? (Input.GetAxis(axis) > axisButtonSensitivity) : (Input.GetAxis(axis) < -axisButtonSensitivity);
    }

    private bool GetHorizontalAxis(string axis, bool positive)
    {
        return positive ? (Input.GetAxis(axis) > axisButtonSensitivityHorizontal) : (Input.GetAxis(axis) < -axisButtonSensitivityHorizontal);
    }

    private bool GetVerticalAxis(string axis, bool positive)
    {
        return positive ? (Input.GetAxis(axis) > axisButtonSensitivityVertical) : (Input.GetAxis(axis) < -axisButtonSensitivityVertical);
    }

    private void UpdateButtons()
    {
        OnButtonChanged(0, Input.GetButton("HIDButtonA"));
        OnButtonChanged(1, Input.GetButton("HIDButtonB"));
        OnButtonChanged(2, Input.GetButton("HIDButtonY"));
        OnButtonChanged(3, Input.GetButton("HIDButtonX"));
        // D-pad axes are reported as four digital buttons, with ids 4 to 7 covering the two
        // directions of each axis.
        OnButtonChanged(6, this.GetHorizontalAxis("HIDDpadX", false));
        OnButtonChanged(5, this.GetVerticalAxis("HIDDpadY", false));
        OnButtonChanged(7, this.GetHorizontalAxis("HIDDpadX", true));
        OnButtonChanged(4, this.GetVerticalAxis("HIDDpadY", true));
        // Each dodge input is reported under two ids, 9 and 10 for left and 12 and 13 for right,
        // from either a button or an axis.
        OnButtonChanged(9, Input.GetButton("HIDDodgeLeft") || this.GetAxis("13th axis", true));
        OnButtonChanged(12, Input.GetButton("HIDDodgeRight") || this.GetAxis("12th axis", true));
        OnButtonChanged(10, Input.GetButton("HIDDodgeLeft") || this.GetAxis("13th axis", true));
        OnButtonChanged(13, Input.GetButton("HIDDodgeRight") || this.GetAxis("12th axis", true));
        OnButtonChanged(24, Input.GetButton("HIDStart"));
        // The Escape key is reported as id 23.
        OnButtonChanged(23, Input.GetKey(KeyCode.Escape));
        OnButtonChanged(17, this.GetAxis("HIDAnalogLeftX", false));
        OnButtonChanged(15, this.GetAxis("HIDAnalogLeftY", false));
        OnButtonChanged(18, this.GetAxis("HIDAnalogLeftX", true));
        OnButtonChanged(16, this.GetAxis("HIDAnalogLeftY", true));
        OnButtonChanged(21, this.GetAxis("HIDAnalogRightX", false));
        OnButtonChanged(19, this.GetAxis("HIDAnalogRightY", false));
        OnButtonChanged(22, this.GetAxis("HIDAnalogRightX", true));
        OnButtonChanged(20, this.GetAxis("HIDAnalogRightY", true));
    }

    public override bool GetButton(string buttonName)
    {
        if (ControllerMgr.IsDirectionButton(buttonName))
        {
            return this.GetDirectionButton(buttonName);
        }
        switch (buttonName)
        {
            case "CameraRotateClockwise":
                // Camera rotation tests the right stick through GetAxis(2) and GetAxis(3), so the
                // flipped Y sign applies here.
                return ControllerMgr.GetDirectionButton("DirectionWest", this.GetAxis(2), this.GetAxis(3), this.axisButtonSensitivity);

            case "CameraRotateAnticlockwise":
                return ControllerMgr.GetDirectionButton("DirectionEast", this.GetAxis(2), this.GetAxis(3), this.axisButtonSensitivity);
        }
        string key = this.GetButtonEnum(buttonName);
        // A name missing from m_buttonMapping reads as not pressed.
        if (string.IsNullOrEmpty(key))
        {
            return false;
        }
        return Input.GetButton(key);
    }

    public override float GetAxis(int axisId)
    {
        switch (axisId)
        {
            case 0:
                return Input.GetAxis("HIDAnalogLeftX");

            case 1:
                // The Y axes are negated relative to Input.GetAxis, so callers see the opposite
                // vertical sign; unknown ids return 0.
                return -Input.GetAxis("HIDAnalogLeftY");

            case 2:
                return Input.GetAxis("HIDAnalogRightX");

            case 3:
                return -Input.GetAxis("HIDAnalogRightY");
        }
        return 0f;
    }

    private bool GetDirectionButton(string buttonName)
    {
        // Direction buttons read the raw left stick without the Y negation that GetAxis(1)
        // applies.
        float axis = Input.GetAxis("HIDAnalogLeftX");
        float y = Input.GetAxis("HIDAnalogLeftY");
        return ControllerMgr.GetDirectionButton(buttonName, axis, y, this.axisButtonSensitivity);
    }

    private string GetButtonEnum(string buttonName)
    {
        // The Hashtable indexer returns null for an absent key, and that null is passed on to the
        // caller.
        object obj2 = this.m_buttonMapping[buttonName];
        if (obj2 == null)
        {
            return null;
        }
        return (string) obj2;
    }

    /// <summary>
    /// Parses the key code as an integer, so text that isn't numeric throws. 4 and 0x52 equal the
    /// two Android key constants.
    /// </summary>
    private void OnHandleKeyDown(string keyCode)
    {
        switch (int.Parse(keyCode))
        {
            case 4:
                // Android back is reported as id 0x17, which is 23, the same id as Escape; menu is
                // reported as 0x18, which is 24, the same id as HIDStart. Only a press is sent
                // here, never a release.
                OnButtonChanged(0x17, true);
                break;

            case 0x52:
                OnButtonChanged(0x18, true);
                break;
        }
    }
}
