/*
 * Asset holding the root of a menu tree built from MenuEntry nodes.
 */
using UnityEngine;

public class MenuConfiguration : ScriptableObject
{
    public MenuEntry root = null;

}
