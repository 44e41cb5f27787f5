/// <summary>
/// Resource names of the fight and UI sound prefabs that SFXOuter loads into the sound pool.
/// </summary>
public class SFXConst
{
    public static string PREFAB_FIGHT = "sfx_fight";
    public static string PREFAB_UI = "sfx_ui";
}
