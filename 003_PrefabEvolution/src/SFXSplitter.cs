/*
 * Copies each ability clip's name into the entry's name field for every listed SFXAniformCfg, so
 * lookups by name match clip names. The other fields only hold asset references.
 */
using UnityEngine;

public class SFXSplitter : MonoBehaviour {

    public SoundEffectConfiguration cfg;
    public SFXAniformCfg[] sfxAniformCfgs = null;
    public SFXFightCfg fightCfg = null;
    public SFXUICfg uiCfg = null;

	private void Start () 
    {
	}

    // Update is called once per frame
    private void Update()
    {
       
    }

    public SFXAniformCfg[] AutoSetAbilitySoundsName()
    {
        foreach (var item in sfxAniformCfgs)
        {
            string doString = string.Format("Start auto set ability sounds name for {0}", item.name);
            CLog.Log(doString);
            SFX.AbilitySoundData[] aniforms = item.abilitySounds;
            // A config without abilities logs its start message but skips the end message.
            if (aniforms == null)
            {
                continue;
            }
            foreach (var ability in aniforms)
            {
                AudioClip clip = ability.sound;
                // Entries without a clip keep their existing name.
                if (clip == null)
                {
                    continue;
                }
                ability.name = clip.name;
            }
            doString = string.Format("End auto set ability sounds name for {0}", item.name);
            CLog.Log(doString);
        }
        // Returns the same array it edited in place.
        return sfxAniformCfgs;
    }
}
