/// <summary>
/// Names of the controller filter modes; NONE is no filtering.
/// </summary>
public static class InputFilterMode
{
    public const AbstractController.FilterMode NONE = AbstractController.FilterMode.Normal;
}
