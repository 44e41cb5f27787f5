/// <summary>
/// Copies the level and ability name out of a gene, combo or special entry; both fields are
/// readonly once constructed.
/// </summary>
public class ResearchPrototype
{
    public readonly int level;
    public readonly string abilityName;

    public ResearchPrototype(GenePrototypeEntry entry)
    {
        this.level = entry.level;
        this.abilityName = entry.abilityName;
    }

    public ResearchPrototype(ComboPrototypeEntry entry)
    {
        this.level = entry.level;
        this.abilityName = entry.abilityName;
    }

    public ResearchPrototype(SpecialPrototypeEntry entry)
    {
        this.level = entry.level;
        this.abilityName = entry.abilityName;
    }
}
