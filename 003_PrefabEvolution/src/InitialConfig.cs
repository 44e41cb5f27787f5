using UnityEngine;

/// <summary>
/// The character viewer's start configuration: the character shown first on each stage.
/// </summary>
public class InitialConfig : ScriptableObject
{
    public string[] characters;
}
