using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// Singleton that builds the gene library from "aniform_genes" on the first Load, then resolves
/// per-level abilities for each gene research effect through one shared ResPool. PrototypeMgr
/// returns null until Load has run at least once.
/// </summary>
public class GenePrototypeLoader
{
    private static GenePrototypeLoader m_instance;
    private GenePrototypeMgr m_geneLib;
    private ResPool m_abilityLib;
    private string m_geneLibFile = "aniform_genes";

	
    private GenePrototypeLoader()
    {
    }

    public static GenePrototypeLoader Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GenePrototypeLoader();
            }
            return m_instance;
        }
    }

    public ResearchItemPrototypeMgr PrototypeMgr()
    {
		return m_geneLib;
    }

    public void Load(SkillNodeEffectMgr skillNodeEffectMgr)
    {
        GenePrototypeMgr geneLib = GetGeneLib();
        ResPool abilityLib = GetAbilityLib();
        // Only effects filtered as GENES are considered; an rid with no matching gene is skipped.
        List<SkillNodeEffect> geneList = skillNodeEffectMgr.Filter(ResearchType.GENES);
        foreach (SkillNodeEffect effect in geneList)
        {
            GenePrototype geneProto = geneLib.GetPrototype(effect.rid) as GenePrototype;
            if (geneProto == null)
            {
                continue;
            }

            geneProto.LoadAbility(abilityLib);
        }
    }

    GenePrototypeMgr GetGeneLib()
    {
        // The library file is read only once; later Load calls reuse it and only resolve abilities
        // again.
        if (m_geneLib == null)
        {
            m_geneLib = new GenePrototypeMgr();
            m_geneLib.LoadFile(m_geneLibFile);
        }
        return m_geneLib;
    }

    ResPool GetAbilityLib()
    {
        // A single pool serves every Load call, so abilities fetched once can be shared across
        // calls.
        if (m_abilityLib == null)
        {
            m_abilityLib = new ResPool();
        }
        return m_abilityLib;
    }
}
