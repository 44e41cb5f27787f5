/// <summary>
/// Controller buttons by their label, as AbstractController button ids (the tutorials' key filters).
/// </summary>
public enum KeyName
{
    A = AbstractController.BUTTON_A,
    B = AbstractController.BUTTON_B,
    X = AbstractController.BUTTON_X,
    LEFT_SHOULDER = AbstractController.BUTTON_L1,
}
