using UnityEngine;

/// <summary>
/// Attach this attribute to any field to turn its label into a gizmo-based icon.
/// </summary>
public class IconAttribute : PropertyAttribute
{
}
