/*
 * Maps a skill tree node to the research item it grants, read from CSV rows of node id, research
 * type text and research id. The type text is converted to the enum once, at construction, and
 * GetSkillPrototype picks the GENES, SPECIALS or COMBOS loader to resolve the id.
 */
using UnityEngine;
using FileHelpers;

[IgnoreFirst]
[DelimitedRecord(",")]
[IgnoreEmptyLines]
public class SkillNodeEffectEntry
{
    public int nodeId;
    public string rtype;
    public int rid;
}

public class SkillNodeEffect
{
    public SkillNodeEffect(SkillNodeEffectEntry entry)
    {
        nodeId = entry.nodeId;
        rtype = StringToEnum.StringToResearchType(entry.rtype);
        rid = entry.rid;
    }

    public DataPrototype GetSkillPrototype()
    {
        // Any other research type leaves mgr null, so the method returns null.
        ResearchItemPrototypeMgr mgr = null;
        if (rtype == com.belnera.smash.proto.ResearchType.GENES)
        {
            mgr = GenePrototypeLoader.Instance.PrototypeMgr();
        } 
        else if (rtype == com.belnera.smash.proto.ResearchType.SPECIALS)
        {
            mgr = SpecialPrototypeLoader.Instance.PrototypeMgr();
        } 
        else if (rtype == com.belnera.smash.proto.ResearchType.COMBOS)
        {
            mgr = ComboPrototypeLoader.Instance.PrototypeMgr();
        }

        if (mgr == null) 
        {
            return null;
        }
        DataPrototype prototype = mgr.GetPrototype(rid);
        return prototype;
    }

    public string GetIcon()
    {
        DataPrototype prototype = GetSkillPrototype();
        // Level 1 is passed, so the icon is the one for the first ability level.
        string icon = Skill.GetIcon(prototype, rtype, 1);
        return icon;
    }

    public int nodeId;
    public com.belnera.smash.proto.ResearchType rtype;
    public int rid;
}
