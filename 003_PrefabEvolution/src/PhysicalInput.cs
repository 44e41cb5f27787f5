/// <summary>
/// Button ids of the physical buttons with a fixed meaning.
/// </summary>
public static class PhysicalInput
{
    public const int PhyButtonPause = (int)ControllerBtnId.PAUSE;
}
