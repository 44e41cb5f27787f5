/*
 * A node in a menu tree: its display text, its type, a key and optional children looked up by
 * name.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuEntry
{
    public string name = "Unknown";
    public string title = string.Empty;
    public string description = string.Empty;
    public MenuEntryType type = MenuEntryType.Menu;
    public List<MenuEntry> children = null;
    public string key = string.Empty;
    private bool expanded = false;

    public bool IsExpaned
    {
        get { return expanded; }
        set { expanded = value; }
    }

    /// <summary>
    /// Returns the first child whose name matches exactly, or null when there are no children or no
    /// match.
    /// </summary>
    public MenuEntry FindChild(string name)
    {
        if (children == null)
        {
            return null;
        }
        for (int i = 0; i < children.Count; ++i)
        {
            if (children[i].name == name)
            {
                return children[i];
            }
        }
        return null;
    }

    public override string ToString()
    {
        return name;
    }
}
