using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

/// <summary>
/// A gene with its ordered level prototypes, built from CSV rows by GenePrototypeMgr. LoadAbility
/// resolves each level's AbilityPrototype, and GetAbility returns the one for a given level.
/// </summary>
public class GenePrototype : DataPrototype
{
    public GenePrototype(int id, string name)
    {
        this.LOCAL_NAME_KEY_PREFIX = "Gene_";
        this.LOCAL_DESC_KEY_PREFIX = "GeneDesc_";
        
        this.id = id;
        this.name = name;
        this.levelPrototypes = new List<DataLevelPrototype>();
    }

    public void LoadAbility(ResPool abilityLib)
    {   
        // The foreach casts every element to GeneLevelPrototype, so a level of any other type
        // throws an InvalidCastException.
        foreach (GeneLevelPrototype levelProto in this.levelPrototypes)
        {   
            levelProto.LoadAbility(abilityLib);
        }
    }

    public override object GetAbility(int level)
    {
        // Returns null for an unknown level or one that is not a GeneLevelPrototype.
        GeneLevelPrototype levelProto = GetLevelPrototype(level) as GeneLevelPrototype;
        if (levelProto == null)
        {
            return null;
        }

        return levelProto.Ability;
    }
}
