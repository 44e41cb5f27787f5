/*
 * The login layer of the MI (Xiaomi) build, which LoginFactory hands out when the build name is
 * "MI". That build has no sign-in platform: it plays the device's own account (LOGIN_COMMON), as
 * DialogEnterLinkCode expects of it, on Xiaomi's generic Android devices.
 */
using UnityEngine;

public class MiLogin : LoginInterface
{
    private static MiLogin s_instance;

    public static MiLogin Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new MiLogin();
            }
            return s_instance;
        }
    }

    public void AndroidLogin()
    {
        SmartLoginMgr.Instance.LocalLogin();
    }

    public Devices.Type GetDeviceType()
    {
        return Devices.Type.Generic;
    }

    /// <summary>
    /// A connected gamepad or remote (any joystick with a name) makes it a HID controller,
    /// otherwise touch.
    /// </summary>
    public Devices.ControllerTypes GetControllerType()
    {
        foreach (string joystickName in Input.GetJoystickNames())
        {
            if (!string.IsNullOrEmpty(joystickName))
            {
                return Devices.ControllerTypes.Hid;
            }
        }
        return Devices.ControllerTypes.TouchScreen;
    }
}
