/// <summary>
/// Button ids by pad symbol; Circle is the confirm button.
/// </summary>
public static class ButtonCode
{
    public const int Circle = AbstractController.BUTTON_A;
}
