/*
 * Combo definition asset. comboName is private and not serialized, so LocalizedName must be set
 * again at runtime after the asset loads.
 */
using UnityEngine;

public class ComboConfiguration : ScriptableObject
{

    public int id;
    public ComboType type;
    public string iconString = string.Empty;
    public AttackDirection[] triggerSequence;
    public int requireLevel;
    public AbilityEffect[] effects;

    // set up by outsider
    string comboName;

    public string LocalizedName
    {
        get { return comboName; }
        set { comboName = value; }
    }
}
