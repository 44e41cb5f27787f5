/*
 * One level of a combo, holding its research row and the ComboConfiguration resolved from
 * "combos/combo_" plus the research ability name through a shared ResPool. Ability stays null
 * until LoadAbility runs, or if the lookup fails.
 */
using UnityEngine;
using com.belnera.smash.proto;
using FileHelpers;

public class ComboLevelPrototype : DataLevelPrototype
{
    private ComboConfiguration ability;

    public ComboLevelPrototype(ResearchPrototype research)
    {
        this.research = research;
    }
#region prototype management
    public void LoadAbility(ResPool abilityLib)
    {
        string abilityDir = "combos";
        string abilityFile = "combo_" + this.research.abilityName;
        this.ability = abilityLib.Get(abilityDir, abilityFile, true) as ComboConfiguration;
        if (this.ability == null)
        {
            CLog.LogWarning(string.Format("Can't find {0} in {1}", abilityFile, abilityDir));
        }
    }
#endregion
    public ComboConfiguration Ability
    {
        get { return this.ability; }
    }
}
