/// <summary>
/// The named buttons that controllers answer in GetButton(string).
/// </summary>
public static class ButtonMapping
{
    public const string CameraRotateClockwise = GameButtons.CAMERA_ROTATE_CLOCKWISE;
    public const string CameraRotateAnticlockwise = GameButtons.CAMERA_ROTATE_ANTICLOCKWISE;
}
