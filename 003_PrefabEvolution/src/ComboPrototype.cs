using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

/// <summary>
/// A combo with its ordered level prototypes, built from CSV rows by ComboPrototypeMgr. On top of
/// the base localization prefixes it adds short-description lookups. LoadAbility resolves each
/// level's configuration and stamps it with the combo's localized name, and GetAbility hands out
/// the configuration for one level.
/// </summary>
public class ComboPrototype : DataPrototype
{
    private const string LOCAL_SHORT_DESC_KEY_PREFIX = "ComboShortDesc_";

    public ComboPrototype(int id, string name)
    {
        this.LOCAL_NAME_KEY_PREFIX = "Combo_";
        this.LOCAL_DESC_KEY_PREFIX = "ComboDesc_";

        this.id = id;
        this.name = name;
        this.levelPrototypes = new List<DataLevelPrototype>();
    }

    public string LocalizedShortBaseDesc()
    {
        string key = LOCAL_SHORT_DESC_KEY_PREFIX + this.name;
        return Localization.Localize(key);
    }

    public string LocalizedShortDesc(int level)
    {
        // The level is appended directly to the name, so name "Fire" at level 2 gives the key
        // "ComboShortDesc_Fire2".
        string key = LOCAL_SHORT_DESC_KEY_PREFIX + this.name + level;
        return Localization.Localize(key);
    }

    public void LoadAbility(ResPool abilityLib)
    {   
        // The foreach casts every element to ComboLevelPrototype, so a level of any other type
        // throws an InvalidCastException.
        foreach (ComboLevelPrototype levelProto in this.levelPrototypes)
        {   
            levelProto.LoadAbility(abilityLib);
            ComboConfiguration ability = levelProto.Ability;
            // Only levels whose configuration was found receive the localized name.
            if (ability != null)
            {
                ability.LocalizedName = this.LocalizedName();
            }
        }
    }

    public override object GetAbility(int level)
    {
        // Returns null for an unknown level or one that is not a ComboLevelPrototype.
        ComboLevelPrototype levelProto = GetLevelPrototype(level) as ComboLevelPrototype;
        if (levelProto == null)
        {
            return null;
        }

        return levelProto.Ability;
    }
}
