/*
 * Maps a fame score to an icon name using threshold rows from the "chaos" resources. The rows are
 * loaded lazily on the first GetFameIcon call and kept afterwards.
 */
using UnityEngine;
using FileHelpers;

public class FameIconMgr
{
    private static FameIconMgr m_instance = null;

    private FameIconEntry[] entries;

    static string ICON_FILE = "jockey_level_icon";

    public FameIconMgr()
    {

    }

    public static FameIconMgr Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new FameIconMgr();
            }

            return m_instance;
        }
    }

    void Load()
    {
        TextAsset data = ResourceMgr.Load("chaos", ICON_FILE, typeof(TextAsset)) as TextAsset;
        if (data == null)
        {
            return;
        }

        FileHelperEngine engine = new FileHelperEngine(typeof(FameIconEntry));
        entries = engine.ReadString(data.text) as FameIconEntry[];
    }

    public string GetFameIcon(int famePoint)
    {
        if (entries == null)
        {
            Load();
        }

        // Rows must be sorted by ascending Fame. Scores at or below the first threshold get the
        // first icon, scores at or above the last get the last icon, and anything else gets row i
        // where Fame[i] ≤ score < Fame[i+1]. With thresholds 0, 100 and 500, a score of 250 fails
        // at i=0 and returns the icon at i=1. Zero rows return null.
        for (int i = 0; i < entries.Length; i++)
        {
            if (famePoint <= entries[0].Fame)
            {
                return entries[0].IconName;
            }
            if (famePoint >= entries[entries.Length-1].Fame)
            {
                return entries[entries.Length-1].IconName;
            }
            if (famePoint >= entries[i].Fame && famePoint < entries[i+1].Fame)
            {
                return entries[i].IconName;
            }
        }
        return null;
    }
}
