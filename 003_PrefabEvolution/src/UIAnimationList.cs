/*
 * Keeps a popup list filled with the animation state names of one stage's character, and forwards
 * the chosen name to CharacterMgr. Update polls the stage's character index and rebuilds only when
 * it changes. Until a character with animations is found, the label reads "N/A" and the collider
 * is off, so the list takes no clicks.
 */
using UnityEngine;

public class UIAnimationList : MonoBehaviour {
    public int stageIndex;

    private UIPopupList _uiList;
    private int _currentCharacterIndex = -1;

    void Awake() {
        _uiList = this.GetComponent<UIPopupList>();
    }

	void Update () {
        this.UpdateCharacter();
	}			

    private void UpdateCharacter() {
        if (CharacterMgr.Instance == null) return;
        int characterIndex = CharacterMgr.Instance.GetCharacterIndex(stageIndex);
        // An unchanged index since the last frame means there is nothing to rebuild.
        if (characterIndex == _currentCharacterIndex) return;
        _currentCharacterIndex = characterIndex;
        _uiList.items.Clear();
        // The previous selection is kept as the label text for when the Animation has no default
        // clip.
        string selection = _uiList.selection;
        UILabel lbl = GetComponentInChildren<UILabel>();
        lbl.text = "N/A";
        this.collider.enabled = false;
        GameObject character = CharacterMgr.Instance.GetCharacterObject(stageIndex);
        if (character == null) return;
        Animation animation = character.animation;
        if (animation == null) return;

        foreach (AnimationState animState in animation) {
            _uiList.items.Add(animState.name);
        }

        if (_uiList.items.Count > 0) {
            if (animation.clip) {
                lbl.text = animation.clip.name;
            } else {
                lbl.text = selection;
            }
            this.collider.enabled = true;
        }
    }

    private void OnSelectionChange(string selectedItem) {
        if (CharacterMgr.Instance == null) return;
        CharacterMgr.Instance.SwitchAnimation(stageIndex, selectedItem);
    }
}
