/*
 * Parses the combo library CSV from the "combos" resources into ComboPrototype objects, each
 * followed by its level rows, and offers a lookup from an ability name to a combo id.
 */
using UnityEngine;
using FileHelpers;
using System;
using System.Collections.Generic;

public class ComboPrototypeMgr : ResearchItemPrototypeMgr
{
    public ComboPrototypeMgr()
    {
        this.m_className = "ComboPrototypeMgr";
    }

    public void LoadFile(string comboPrototypeLib)
    {
        string comboDir = "combos";

        TextAsset comboData = ResourceMgr.Load(comboDir, comboPrototypeLib, typeof(TextAsset)) as TextAsset;
        if (comboData == null)
        {
            return;
        }

        // Clear runs only after the asset is found, so a missing file keeps the previously loaded
        // prototypes.
        Clear();

        FileHelperEngine engine = new FileHelperEngine(typeof(ComboPrototypeEntry));
        ComboPrototypeEntry[] comboProtoEntries = engine.ReadString(comboData.text) as ComboPrototypeEntry[];

        ComboPrototype baseComboProto = null;
        for (int i = 0; i < comboProtoEntries.Length; i++)
        {
            ComboPrototypeEntry comboEntry = comboProtoEntries[i];
            // A row with a positive id opens a new combo; rows with id 0 add levels to the most
            // recent one. For example, rows (5,"A",1),(0,"",2) yield combo 5 with two levels. The
            // first data row must have a positive id, because baseComboProto starts out null.
            if(comboEntry.id > 0)
            {
                baseComboProto = new ComboPrototype(comboEntry.id, comboEntry.name);
                AddPrototype(baseComboProto);
            }

            ResearchPrototype comboResearch = new ResearchPrototype(comboEntry);
            ComboLevelPrototype comboLevelProto = new ComboLevelPrototype(comboResearch);
            baseComboProto.Add(comboLevelProto);
        }

        if (Debug.isDebugBuild)
        {
            CLog.Log(comboPrototypeLib + ": " + Count + " combo prototype loaded.");
        }
    }

    public int GetIdByName(string abilityName)
    {
        Dictionary<int, DataPrototype> comboMap = this.GetPrototypes();
        foreach (DataPrototype proto in comboMap.Values)
        {
            // Matches when abilityName contains the last two characters of a prototype's name, so
            // name "Combo01" matches "combo_x01". The first match in dictionary enumeration order
            // is returned, and 0 if none match. A name shorter than two characters makes Substring
            // throw.
            if (abilityName.Contains(proto.name.Substring(proto.name.Length - 2)))
            {
                return proto.id;
            }
        }
        return 0;
    }

}
