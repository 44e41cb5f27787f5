/// <summary>
/// Button ids of the device keys: Menu is the menu/back key, which ControllerMgr reads as
/// BUTTON_BACK.
/// </summary>
public static class ControllerButtonCode
{
    public const int Menu = AbstractController.BUTTON_BACK;
}
