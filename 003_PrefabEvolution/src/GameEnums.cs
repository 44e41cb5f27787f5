/// <summary>
/// Empty class whose only member is a default constructor doing nothing.
/// </summary>
public class GameEnums
{
    public GameEnums()
    {
    }
}
