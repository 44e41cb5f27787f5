// Stand-in for the OUYA SDK's OuyaSDK.KeyEnum: the controller's buttons and axes.
namespace OuyaSDK
{
    public enum KeyEnum
    {
        INVALID,
        BUTTON_A,
        BUTTON_B,
        BUTTON_X,
        BUTTON_Y,
        BUTTON_L1,
        BUTTON_L2,
        BUTTON_R1,
        BUTTON_R2,
        DPAD_UP,
        DPAD_DOWN,
        DPAD_LEFT,
        DPAD_RIGHT,
        AXIS_LX,
        AXIS_LY,
        AXIS_RX,
        AXIS_RY,
        AXIS_LSTICK_X,
        AXIS_LSTICK_Y,
        AXIS_RSTICK_X,
        AXIS_RSTICK_Y,
        AXIS_L2,
        AXIS_R2
    }
}
