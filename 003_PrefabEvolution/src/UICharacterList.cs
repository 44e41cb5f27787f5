/*
 * Fills a popup list with the configured character names once in Start. On selection it asks
 * CharacterMgr to switch this stage's character to the chosen name.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICharacterList : MonoBehaviour {
    public int stageIndex;

	void Start () {
        this.UpdateCharacterList();
	}

    private void UpdateCharacterList() {
        UIPopupList uiList = this.GetComponent<UIPopupList>();
        // Clearing first drops any items the list held before Start.
        uiList.items.Clear();
        List<CharacterCfg> characterList = CharacterMgr.Instance.characterList;
        foreach (CharacterCfg character in characterList) {
            uiList.items.Add(character.name);
        }
    }

    private void OnSelectionChange(string selectedItem) {
        if (CharacterMgr.Instance == null) return;
        CharacterMgr.Instance.SwitchCharacter(stageIndex, selectedItem);
    }
}
