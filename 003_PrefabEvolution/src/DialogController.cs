/// <summary>
/// Button ids of the dialog controls: A confirms.
/// </summary>
public static class DialogController
{
    public const int A = AbstractController.BUTTON_A;
}
