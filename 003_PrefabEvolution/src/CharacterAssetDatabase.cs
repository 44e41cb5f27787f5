/*
 * Unity asset that stores the list of character configurations.
 */
using UnityEngine;

public class CharacterAssetDatabase : ScriptableObject {
	public CharacterCfg[] characters;
}
