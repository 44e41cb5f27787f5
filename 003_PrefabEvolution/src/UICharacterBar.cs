/*
 * Builds a horizontal grid with a "None" item followed by one item per configured character. It
 * switches the current stage's character to whichever item is centred. Items are built once, in
 * Awake or on a later enable if the manager or prefab was missing. Each enable clears
 * _syncToCurrent, so the next Update focuses the stage's current character and scrolls to it.
 * After that, every Update derives the focused item from the grid's x position. SwitchCharacter
 * recolours labels, calls CharacterMgr and plays the switch sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class UICharacterBar : MonoBehaviour {
    public GameObject itemPrefab;
    public Color normalColor = Color.white;
    public Color focusColor = Color.yellow;
    public AudioClip switchSound;

    private int _focusIndex = -1;
    /// <summary>
    /// Set only after a build with both the manager and the prefab present; otherwise OnEnable
    /// retries the build.
    /// </summary>
    private bool _initialized = false;
    private UIDraggablePanel _draggablePanel;
    private float _gridCellWidth = 100;
    private bool _syncToCurrent = false;

    void Awake() {
        _draggablePanel = this.GetComponent<UIDraggablePanel>();
        UIGrid grid = this.GetComponent<UIGrid>();
        if (grid) _gridCellWidth = grid.cellWidth;
        this.InitCharacters();
    }

    void OnEnable() {
        if (!_initialized) this.InitCharacters();
        _syncToCurrent = false;
    }

	void Update () {
        if (!_syncToCurrent) {
            _syncToCurrent = true;
            this.SyncToCurrent();
        }

        this.UpdateFocusCharacter();
	}			

    private void InitCharacters() {
        if (CharacterMgr.Instance == null || itemPrefab == null) return;

        this.ClearCharacters();
        // "None" sits at child 0 and shifts each configured character one place right.
        // SyncToCurrent adds one to the manager's index to match. Null config entries are skipped
        // and get no item.
        this.AddCharacter("None");

        List<CharacterCfg> characterList = CharacterMgr.Instance.characterList;
        foreach (CharacterCfg character in characterList) {
            if (character == null) continue;
            this.AddCharacter(character.name);
        }

        _initialized = true;
    }	

    private void AddCharacter(string name) {
        GameObject go = Instantiate(itemPrefab) as GameObject;
        if (!go) return;

        UILabel lbl = go.GetComponentInChildren<UILabel>();
        if (lbl) {
            lbl.text = name;
            lbl.color = normalColor;
        }

        UIButtonCharacter btn = go.GetComponent<UIButtonCharacter>();
        if (btn) {
            btn.characterName = name;
        }
        
        go.transform.parent = this.transform;
        go.transform.localScale = Vector3.one;
    }

    private void ClearCharacters() {
        int childCount = this.transform.childCount;
        for (int i = childCount - 1; i >= 0; i--) {
            DestroyImmediate(this.transform.GetChild(i).gameObject);
        }
    }

    private void UpdateFocusCharacter() {
        int childCount = this.transform.childCount;
        // Uses the same mapping as the animation bar. For example, x = -180 with cell width 100
        // gives round(1.8) = 2, the second configured character, clamped to the item range.
        int focusIndex = Mathf.RoundToInt(-this.transform.localPosition.x / _gridCellWidth);
        if (focusIndex < 0) focusIndex = 0;
        else if (focusIndex >= childCount) focusIndex = childCount - 1;

        if (_focusIndex == focusIndex) return;

        this.SwitchCharacter(focusIndex);
    }

    private void SwitchCharacter(int index) {
        int childCount = this.transform.childCount;
        if (_focusIndex >= 0 && _focusIndex < childCount) {
            Transform child = this.transform.GetChild(_focusIndex);
            child.GetComponentInChildren<UILabel>().color = normalColor;
        }
        _focusIndex = index;
        if (_focusIndex >= 0 && _focusIndex < this.transform.childCount) {
            Transform child = this.transform.GetChild(_focusIndex);
            child.GetComponentInChildren<UILabel>().color = focusColor;
            UIButtonCharacter btnCharacter = child.GetComponent<UIButtonCharacter>();
            // Passes the item's stored name, so focusing the first item hands "None" to the
            // manager.
            CharacterMgr.Instance.SwitchCharacter(CharacterMgr.Instance.CurrentStageIndex, btnCharacter.characterName);
        }
        if (switchSound) NGUITools.PlaySound(switchSound);
    }

    private void SyncToCurrent() {
        if (CharacterMgr.Instance == null) return;
        int characterIndex = CharacterMgr.Instance.GetCharacterIndex(CharacterMgr.Instance.CurrentStageIndex);
        // A manager index of 0 focuses child 1, and an index of -1 gives child 0, the "None" item.
        int index = characterIndex + 1;
        this.SwitchCharacter(index);

        if (_draggablePanel) {
            int childCount = this.transform.childCount;
            // For example, child 1 of 4 items gives (1 + 0.4) / 4 = 0.35.
            _draggablePanel.SetDragAmount((index + 0.4f) / childCount, 0, false);
        }
    }
}
