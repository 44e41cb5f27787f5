using UnityEngine;

/// <summary>
/// Remembers per aniform the level at which the player last looked at its skins, so the chamber
/// view marks the skins new again after a level-up. Put on the button that opens the skins: a
/// click marks the current aniform's skins seen.
/// </summary>
public class SkinUnlockedMark : MonoBehaviour
{
    private const string KEY_PREFIX = "SkinUnlockedMark_";

    /// <summary>
    /// True when the aniform's skins were seen at its current level.
    /// </summary>
    public static bool GetMarkValue(CharacterDataWrapper character)
    {
        if (character == null)
        {
            return true;
        }
        return PlayerPrefs.GetInt(KEY_PREFIX + character.CharacterId, 0) >= character.Level;
    }

    void OnClick()
    {
        CharacterDataWrapper character = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        if (character == null)
        {
            return;
        }
        PlayerPrefs.SetInt(KEY_PREFIX + character.CharacterId, character.Level);
    }
}
