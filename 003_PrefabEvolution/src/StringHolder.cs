using UnityEngine;

/// <summary>
/// An asset that only holds strings (e.g. the bone names of a character part).
/// </summary>
public class StringHolder : ScriptableObject
{
    public string[] content;
}
