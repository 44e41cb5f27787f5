/*
 * Each click loads the config entry at characterIndex into the preview and then advances the
 * index.
 */
using UnityEngine;

public class LightTest : MonoBehaviour
{
    public int characterIndex  = 0;
    public int skinIndex = 0;
    public CharacterPreview characterView;
    void OnClick()
    {
        CharacterCfgEntry value = MonsterMgr.Instance.GetCfg(characterIndex);
        if (value != null)
            characterView.LoadCharacter(value.name,skinIndex);
        // Index 7 wraps to 0, and a null entry still advances.
        characterIndex = (++characterIndex) % 8;
    }
}
