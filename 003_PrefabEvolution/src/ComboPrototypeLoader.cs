using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// Singleton that builds the combo library from "aniform_combos" on the first Load, then resolves
/// per-level configurations for each combo research effect through one shared ResPool. PrototypeMgr
/// returns null until Load has run at least once.
/// </summary>
public class ComboPrototypeLoader
{
    private static ComboPrototypeLoader m_instance;
    private ComboPrototypeMgr m_comboLib;
    private ResPool m_abilityLib;
    private string m_comboLibFile = "aniform_combos";

    private ComboPrototypeLoader()
    {
    }

    public static ComboPrototypeLoader Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new ComboPrototypeLoader();
            }
            return m_instance;
        }
    }

    public ResearchItemPrototypeMgr PrototypeMgr()
    {
        return m_comboLib;
    }

    public void Load(SkillNodeEffectMgr skillNodeEffectMgr)
    {
        ComboPrototypeMgr comboLib = GetComboLib();
        ResPool abilityLib = GetAbilityLib();
        // Only effects filtered as COMBOS are considered; an rid with no matching combo is
        // skipped.
        List<SkillNodeEffect> comboItemList = skillNodeEffectMgr.Filter(ResearchType.COMBOS);
        foreach (SkillNodeEffect effect in comboItemList)
        {
            ComboPrototype comboProto = comboLib.GetPrototype(effect.rid) as ComboPrototype;
            if (comboProto == null)
            {
                continue;
            }

            comboProto.LoadAbility(abilityLib);
        }
    }

    ComboPrototypeMgr GetComboLib()
    {
        // The library file is read only once; later Load calls reuse it and only resolve abilities
        // again.
        if (m_comboLib == null)
        {
            m_comboLib = new ComboPrototypeMgr();
            m_comboLib.LoadFile(m_comboLibFile);
        }
        return m_comboLib;
    }

    ResPool GetAbilityLib()
    {
        // A single pool serves every Load call, so configurations fetched once can be shared
        // across calls.
        if (m_abilityLib == null)
        {
            m_abilityLib = new ResPool();
        }
        return m_abilityLib;
    }
}
