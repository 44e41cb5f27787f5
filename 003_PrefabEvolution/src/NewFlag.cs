/*
 * Keeps per-research "new" markers in PlayerPrefs, one int per character, research type and
 * research id. SetFlag writes 1 to mark an entry new and deletes the key to clear it; GetFlag
 * reads it back and defaults to false. The class holds no data of its own, so the single instance
 * is just an access point.
 */
using System.Text;
using UnityEngine;
using System;
using com.belnera.smash.proto;

// NEW NEW를 구현하기 위한 Class.
public class NewFlag
{
    // [Start Singleton]
    static NewFlag m_instance;

    public static NewFlag Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new NewFlag();
            }
            return m_instance;
        }
    }
    // [End Singleton]


    private static string PREFIX = "SS_NewFlag_";      // PlayerPrefs에 저장될 Key의 앞부분.

    /// <summary>
    /// Clearing deletes the key instead of writing 0, so a later GetFlag falls back to the false
    /// default; the HasKey check skips the delete when nothing is stored.
    /// </summary>
    private void SetFlag(int characterId, ResearchType researchType, int researchId, bool isNew)
    {
        string key = GenKey(characterId, researchType, researchId);
        if (isNew)
        {
            Set(key, true);        // NEW임을 의미.
        }
        else if(ContainsKey(key))
        {
            Delete(key);
        }
    }

    private bool GetFlag(int characterId, ResearchType researchType, int researchId)
    {
        string key = GenKey(characterId, researchType, researchId);

        bool isNew = Get(key, false);     // false가 기본값.

        return isNew;
    }

    // 유틸 함수. characterId, researchType, researchId를 합쳐서 String Key로 만듬.
    private string GenKey(int characterId, ResearchType researchType, int researchId)
    {
        // Example: characterId 3, a research type whose enum value is 2, and researchId 15 give
        // the key "SS_NewFlag_3_2_15".
        StringBuilder sb = new StringBuilder();
        sb.Append(PREFIX);
        sb.Append(characterId);
        sb.Append("_");
        sb.Append((int)researchType);
        sb.Append("_");
        sb.Append(researchId);

        return sb.ToString();
    }

    /// <summary>
    /// PlayerPrefs writes are not flushed here; Unity persists them on its own schedule, such as on
    /// application quit.
    /// </summary>
    public void Save()
    {
        // 아무 일도 하지 않는다.
    }

    private void Delete(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }

    private bool ContainsKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    private void Set(string key, bool value)
    {
        int flag = value ? 1 : 0;     
        PlayerPrefs.SetInt(key, flag);
    }

    private bool Get(string key, bool defaultValue)
    {
        int defaultFlagValue = defaultValue ? 1 : 0;
        int flagValue = PlayerPrefs.GetInt(key, defaultFlagValue);
        // Any positive stored value reads as true, and a missing key reads as the default.
        bool value = flagValue > 0 ? true : false;

        return value;
    }
}
