/*
 * Holds one monster's ability sounds and indexes them by name for lookup. Init must run before
 * GetAbilitySound, because the dictionary exists only after InitAbilitySounds fills it.
 */
using System.Collections.Generic;
using UnityEngine;

public class SFXAniformCfg : ScriptableObject
{
    public string m_monsterName;
    public SFX.AbilitySoundData[] abilitySounds;

    private Dictionary<string, SFX.AbilitySoundData> m_abilitySoundsDict;

    public string GetMonsterName()
    {
        return m_monsterName;
    }

    public void Init()
    {
        InitAbilitySounds();
    }

    private void InitAbilitySounds()
    {
        Dictionary<string, SFX.AbilitySoundData> dict = new Dictionary<string, SFX.AbilitySoundData>();
        foreach (SFX.AbilitySoundData ability in abilitySounds)
        {
            // On a repeated name the first entry wins; later entries only log a warning that names
            // this asset.
            if (dict.ContainsKey(ability.name))
            {
                CLog.LogWarning(string.Format("SFX.AbilitySoundData has the same key! sfx_name:{0}, sound_name:{1}", name, ability.name));
            }
            else
            {
                dict.Add(ability.name, ability);
            }
        }
        m_abilitySoundsDict = dict;
    }

    public SFX.AbilitySoundData GetAbilitySound(string name)
    {
        SFX.AbilitySoundData data = null;
        // An unknown name leaves data null, so the caller gets null rather than an exception.
        m_abilitySoundsDict.TryGetValue(name, out data);
        return data;
    }
}
