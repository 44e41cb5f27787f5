/*
 * One level of a gene, holding its research row and the AbilityPrototype resolved from
 * "genes/gene_" plus the research ability name through a shared ResPool. Ability stays null until
 * LoadAbility runs, or if the lookup fails.
 */
using UnityEngine;
using com.belnera.smash.proto;
using FileHelpers;

public class GeneLevelPrototype : DataLevelPrototype
{
    private AbilityPrototype ability;

    public GeneLevelPrototype(ResearchPrototype research)
    {
        this.research = research;
    }
	
#region prototype management
    public void LoadAbility(ResPool abilityLib)
    {
        string abilityDir = "genes";
        string abilityFile = "gene_" + this.research.abilityName;
        this.ability = abilityLib.Get(abilityDir, abilityFile, true) as AbilityPrototype;
        if (this.ability == null)
        {
            CLog.LogWarning(string.Format("Can't find {0} in {1}", abilityFile, abilityDir));
        }
    }
#endregion

    public AbilityPrototype Ability
    {
        get { return this.ability; }
    }
}
