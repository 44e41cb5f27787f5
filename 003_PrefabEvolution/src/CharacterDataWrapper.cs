/*
 * Wraps a CharacterData message with a fight runtime and a skill tree, so that callers read stats,
 * HP, element and buffs through one object. The constructor builds the runtime first, then builds
 * the skill tree from the character's config entry and loads gene, combo and special prototypes
 * into the tree's node effect manager. It then copies the class division and element and resets HP
 * to full through Refresh. HP reads and writes go through the runtime, while stats, level and
 * experience are read straight from data. Buffs stored in data are applied only when InitBuff is
 * called.
 */
using System.Collections.Generic;
using com.belnera.smash.proto;

public class CharacterDataWrapper
{
    public CharacterData data;
    public SkillTree skillTree;
    public FightRuntimeInfo runtime;
    private float m_hpRate;
    private int m_expMax;
    private int m_classDivision;

    private ElementType m_elementType;

    public int ClassDivision { get { return this.m_classDivision; } }

    public string ClassDivisionName { get { return Localization.Localize("Aniform_Class_Division_" + this.m_classDivision); } }

    public CharacterDataWrapper(CharacterData data)
    {
        this.data = data;

        // The runtime must exist before Refresh runs, because Refresh reads
        // runtime.properties.totalHP.
        runtime = new FightRuntimeInfo();
        runtime.Init("Aniform_" + data.character_id, false, true, data, 1);
        skillTree = CreateSkillTree(data);
		GenePrototypeLoader.Instance.Load(skillTree.NodeEffectMgr);
		ComboPrototypeLoader.Instance.Load(skillTree.NodeEffectMgr);
		SpecialPrototypeLoader.Instance.Load(skillTree.NodeEffectMgr);

        // When the message carries no class division, m_classDivision stays 0, so
        // ClassDivisionName looks up the key ending in "_0".
        if (data.class_divisionSpecified)
        {
            this.m_classDivision = data.class_division;
        }
        this.m_elementType = data.elementType;
        Refresh();
    }

    public int TypeIndex { get { return data.index; } }
    public int Skin { get { return GetSkin(data); } }
    public string AniformIcon { get { return MonsterMgr.Instance.GetCfg(TypeIndex).GetIcon(Skin); } }
    /// <summary>
    /// Both values are cast to float before dividing, so 30 HP of 120 total gives 0.25 rather than
    /// an integer 0.
    /// </summary>
    public float HPRate { get { return (float)runtime.hp / (float)runtime.properties.totalHP; } }

    public int HP
    {
        get { return runtime.hp; }
        // The setter hands the runtime a difference rather than a value: setting HP to 80 while it
        // is 100 calls ModifyHP(-20).
        set { runtime.ModifyHP(value - runtime.hp); }
    }
    public float Strength { get { return data.attributes.strength_f; } }
    public float Defense { get { return data.attributes.defense_f; } }
    public float Agility { get { return data.attributes.agility_f; } }
    public int NameId { get { return data.name; } }
    public int Level { get { return data.level; } }
    public int Exp { get { return data.exp; } }
    public int ExpMax { get { return m_expMax; } set { m_expMax = value; } }

    public void Refresh()
    {
        runtime.hp = runtime.properties.totalHP;
    }

    public ElementType ElementType
    {
        get { return this.m_elementType; }
    }

    public string ElementIcon
    {
        get { return GetElementIcon(this.m_elementType); }
    }

    /// <summary>
    /// Returns the attribute that matches the current element, and 0 for any element type not
    /// listed.
    /// </summary>
    public float ElementNumber
    {
        get
        {
            switch (this.m_elementType)
            {
            case ElementType.ICE:
                return this.data.attributes.dIce;
            case ElementType.SHOCK:
                return this.data.attributes.dShock;
            case ElementType.TOXIN:
                return this.data.attributes.dToxin;
            case ElementType.FIRE:
                return this.data.attributes.dFire;
            default:
                return 0;
            }
        }
    }

    public int CharacterId
    {
        get { return this.data.character_id; }
    }

    public void InitBuff()
    {
        if (this.data.buff != null)
            this.UpdateBuff(this.data.buff);
    }


    public void Update()
    {
    }

    public static int GetSkin(CharacterData character)
    {
        // Falls back to skin 1 when the character is null or the skin field is unset.
        return (null == character || !character.skinSpecified) ? 1 : character.skin;
    }

    private void UpdateBuff(com.belnera.smash.proto.BuffsData buffsData)
    {
        FightRuntimeInfo target = this.runtime;
        UpdateBuff(target, buffsData);
    }

    /// <summary>
    /// This method is static, so it can apply buffs to any runtime. Each buff whose prototype is
    /// known is either created or refreshed, matched by its instance id.
    /// </summary>
    public static void UpdateBuff(FightRuntimeInfo runtime, com.belnera.smash.proto.BuffsData buffsData)
    {
        if (null == runtime || null == buffsData)
            return;

        foreach (com.belnera.smash.proto.BuffData buffData in buffsData.buffs)
        {
            BuffPrototype prototype = BuffMgr.Instance.GetPrototype(buffData.prototype);
            if (prototype == null)
            {
                // A buff whose prototype is unknown is skipped, and the rest of the list is still
                // processed.
                continue;
            }
            int instanceID = buffData.id;
            float startTime = TimeUtil.ServerToClientRealTime(buffData.start_time);
            float endTime = TimeUtil.ServerToClientRealTime(buffData.update_time);
            int stack = buffData.stack;
            int extraValue = 0;
            if (buffData.ext_valueSpecified)
                extraValue = buffData.ext_value;

            // An existing instance is updated in place and a change is announced. Otherwise a new
            // buff is added, with the same runtime passed as both of the first two runtime
            // arguments.
            BuffInstance buff = BuffMgr.Instance.FindBuff(instanceID);
            if (null == buff)
            {
                BuffMgr.Instance.AddBuff(prototype, runtime, runtime, instanceID, startTime, endTime, stack, extraValue);
            }
            else
            {
                buff.Update(startTime, endTime, stack, extraValue);
                BuffMgr.Instance.NotifyBuffChange(buff);
            }
        }
    }

    /// <summary>
    /// Returns the slotId of the first entry whose id matches, or 0 when the list is empty or has
    /// no match.
    /// </summary>
    private int GetExpectedSlotId(List<com.belnera.smash.proto.SlotInfoData> slotInfos, int id)
    {
        int slotId = 0;
        foreach (com.belnera.smash.proto.SlotInfoData slot in slotInfos)
        {
            if (slot.id == id)
            {
                slotId = slot.slotId;
                break;
            }
        }
        return slotId;
    }

    public static string GetElementIcon(ElementType type)
    {
        switch (type)
        {
        case ElementType.ICE:
            return "icon_element_01";
        case ElementType.SHOCK:
            return "icon_element_02";
        case ElementType.TOXIN:
            return "icon_element_04";
        case ElementType.FIRE:
            return "icon_element_03";
        default:
            // Element types not listed get a null icon name.
            return null;
        }
    }

    public static SkillTree CreateSkillTree(CharacterData data)
    {
        // The config entry is looked up by data.index, the same key TypeIndex exposes. The tree
        // combines the shared neighbour and requirement managers with that entry's effect manager
        // before the saved tree data is applied.
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(data.index);
        SkillTree skillTree = new SkillTree(InstanceMgr.skillNodeNeigborMgr, InstanceMgr.skillNodeRequirementMgr, cfg.SkillEffectMgr);
        skillTree.SetData(data.skillTreeData);
        return skillTree;
    }
}
