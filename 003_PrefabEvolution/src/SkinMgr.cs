/*
 * Reads chaos/skin_cfg into SkinConfig rows once, when Instance is first used, and answers lookups
 * by aniform index with linear searches of that list. If the text asset cannot be loaded, the list
 * stays empty and every lookup returns an empty list or null.
 */
using System.Collections.Generic;
using UnityEngine;
using FileHelpers;

public class SkinMgr
{
    private const string SKIN_CFG_FILE = "skin_cfg";

    private static SkinMgr m_instance = null;

    private List<SkinConfig> m_skins = new List<SkinConfig>();

    private SkinMgr()
    {
        // Loading happens here only, so the chaos bundle or editor resources must be ready before
        // first access; a failed load is not retried.
        Load();
    }

    public static SkinMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new SkinMgr();
            }
            return m_instance;
        }
    }

    private void Load()
    {
        TextAsset data = ResourceMgr.Load("chaos", SKIN_CFG_FILE, typeof(TextAsset)) as TextAsset;
        if (data == null)
        {
            CLog.LogWarning("SkinMgr: can't load chaos/" + SKIN_CFG_FILE);
            return;
        }
        FileHelperEngine engine = new FileHelperEngine(typeof(SkinConfig));
        SkinConfig[] entries = engine.ReadString(data.text) as SkinConfig[];
        m_skins.Clear();
        m_skins.AddRange(entries);
    }

    /// <summary>
    /// All skins of the aniform with that index.
    /// </summary>
    public List<SkinConfig> GetSkinsByIndex(int characterIndex)
    {
        return m_skins.FindAll(s => s.characterIndex == characterIndex);
    }

    /// <summary>
    /// Returns the first matching row or null; division 0 gives the default skin.
    /// </summary>
    public SkinConfig GetSkinsByIndexDivision(int characterIndex, int division)
    {
        return m_skins.Find(s => s.characterIndex == characterIndex && s.division == division);
    }

    public SkinConfig GetSkin(int characterIndex, int skinIndex)
    {
        return m_skins.Find(s => s.characterIndex == characterIndex && s.skinIndex == skinIndex);
    }
}
