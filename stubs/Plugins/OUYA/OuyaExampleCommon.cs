// Stand-in for the OUYA SDK's OuyaExampleCommon input helpers: no controller is connected, so no
// button is pressed and every axis rests at 0.
using OuyaSDK;

public static class OuyaExampleCommon
{
    public static OuyaPlayer Player
    {
        get { return OuyaPlayer.player1; }
    }

    public static bool GetButton(KeyEnum button)
    {
        return false;
    }

    public static bool GetButton(KeyEnum button, OuyaPlayer player)
    {
        return false;
    }

    public static bool GetButton(int buttonIndex, OuyaPlayer player)
    {
        return false;
    }

    public static bool GetButtonDown(KeyEnum button, OuyaPlayer player)
    {
        return false;
    }

    public static float GetAxis(KeyEnum axis, OuyaPlayer player)
    {
        return 0f;
    }
}
