/// <summary>
/// Names of the asset bundles that hold one kind of data.
/// </summary>
public static class ResourcesConst
{
    public const string SubFolder_Chaos = "chaos";
    public const string SubFolder_Sounds = "sounds";
}
