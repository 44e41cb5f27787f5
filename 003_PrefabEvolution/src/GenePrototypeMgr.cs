/*
 * Parses the gene library CSV from the "genes" resources into GenePrototype objects, each followed
 * by its level rows.
 */
using UnityEngine;
using FileHelpers;

public class GenePrototypeMgr : ResearchItemPrototypeMgr
{
    public GenePrototypeMgr()
    {
        this.m_className = "GenePrototypeMgr";
    }

    public void LoadFile(string genePrototypeLib)
    {
        string geneDir = "genes";

        TextAsset geneData = ResourceMgr.Load(geneDir, genePrototypeLib, typeof(TextAsset)) as TextAsset;
        if (geneData == null)
        {
            return;
        }

        // Clear runs only after the asset is found, so a missing file keeps the previously loaded
        // prototypes.
        Clear();

        FileHelperEngine engine = new FileHelperEngine(typeof(GenePrototypeEntry));
        GenePrototypeEntry[] geneProtoEntries = engine.ReadString(geneData.text) as GenePrototypeEntry[];

        GenePrototype baseGeneProto = null;
        for (int i = 0; i < geneProtoEntries.Length; i++)
        {
            GenePrototypeEntry geneEntry = geneProtoEntries[i];
            // A row with a positive id opens a new gene; rows with id 0 add levels to the most
            // recent one. The first data row must have a positive id, because baseGeneProto starts
            // out null.
            if (geneEntry.id > 0)
            {
                baseGeneProto = new GenePrototype(geneEntry.id, geneEntry.name);
                AddPrototype(baseGeneProto);
            }

            ResearchPrototype geneResearch = new ResearchPrototype(geneEntry);
            GeneLevelPrototype geneLevelProto = new GeneLevelPrototype(geneResearch);
            baseGeneProto.Add(geneLevelProto);
        }

        if (Debug.isDebugBuild)
        {
            CLog.Log(genePrototypeLib + ": " + Count + " gene prototype loaded.");
        }
    }
}
