/*
 * Carries the character name for one character-bar item, set when the item is built.
 */
using UnityEngine;

public class UIButtonCharacter : MonoBehaviour {
    public string characterName;
}
