/*
 * Fills a horizontal grid with one item per animation state of the current stage's character, and
 * plays whichever item sits at the centre as the panel is dragged. OnEnable rebuilds the items and
 * clears _syncToCurrent. The next Update then selects the character's current animation and
 * scrolls the panel to it once. Each later Update derives the focused item from the grid's x
 * position. SwitchAnimation recolours the old and new labels, asks CharacterMgr to play the chosen
 * clip and plays the switch sound.
 */
using UnityEngine;

public class UIAnimationBar : MonoBehaviour {
    public GameObject itemPrefab;
    public Color normalColor = Color.white;
    public Color focusColor = Color.yellow;
    public AudioClip switchSound;

    /// <summary>
    /// -1 marks that no item is focused, so the first valid index computed differs from it.
    /// </summary>
    private int _focusIndex = -1;
    private UIDraggablePanel _draggablePanel;
    private UIGrid _grid;
    /// <summary>
    /// Step width used when there is no UIGrid; Awake replaces it with the grid's cell width
    /// otherwise.
    /// </summary>
    private float _gridCellWidth = 100;
    private bool _syncToCurrent = false;

	void Awake() {
        _draggablePanel = this.GetComponent<UIDraggablePanel>();
        _grid = this.GetComponent<UIGrid>();
        if (_grid) _gridCellWidth = _grid.cellWidth;
	}

    void OnEnable() {
        this.InitAnimations();
        _syncToCurrent = false;
    }

	void Update() {
        // Runs once per enable, after InitAnimations has already built the items in OnEnable.
        if (!_syncToCurrent) {
            _syncToCurrent = true;
            this.SyncToCurrent();
        }

        this.UpdateFocusAnimation();
	}

    private void InitAnimations() {
        if (CharacterMgr.Instance == null || itemPrefab == null) return;
        this.ClearAnimations();
        GameObject character = CharacterMgr.Instance.GetCharacterObject(CharacterMgr.Instance.CurrentStageIndex);
        if (character == null) return;
        Animation animation = character.animation;
        if (animation == null) return;

        // Item order follows the Animation's state enumeration. SyncToCurrent walks the same
        // enumeration to turn a clip name into a child index.
        foreach (AnimationState animState in animation) {
            this.AddAnamtion(animState.name);
        }

        if (_grid) _grid.Reposition();
    }

    private void AddAnamtion(string name) {
        GameObject go = Instantiate(itemPrefab) as GameObject;
        if (!go) return;

        UILabel lbl = go.GetComponentInChildren<UILabel>();
        if (lbl) {
            lbl.text = name;
            lbl.color = normalColor;
        }

        UIButtonAnimation btn = go.GetComponent<UIButtonAnimation>();
        if (btn) {
            btn.animationName = name;
        }

        // Parenting under this transform makes the item a grid child; the scale is reset to one
        // after reparenting.
        go.transform.parent = this.transform;
        go.transform.localScale = Vector3.one;
    }

    private void ClearAnimations() {
        int childCount = this.transform.childCount;
        // Goes from last to first because DestroyImmediate removes each child at once, which would
        // shift later indices in a forward loop.
        for (int i = childCount - 1; i >= 0; i--) {
            DestroyImmediate(this.transform.GetChild(i).gameObject);
        }
    }

    private void UpdateFocusAnimation() {
        int childCount = this.transform.childCount;
        // The grid moves left as it scrolls, so the negated x divided by the cell width gives the
        // nearest item. For example, x = -230 with width 100 gives round(2.3) = 2. The result is
        // then clamped to 0..childCount-1.
        int focusIndex = Mathf.RoundToInt(-this.transform.localPosition.x / _gridCellWidth);
        if (focusIndex < 0) focusIndex = 0;
        else if (focusIndex >= childCount) focusIndex = childCount - 1;

        // Switching only when the index changes means the sound and the animation call happen once
        // per newly focused item.
        if (_focusIndex == focusIndex) return;

        this.SwitchAnimation(focusIndex);
    }

    private void SwitchAnimation(int index) {
        int childCount = this.transform.childCount;
        if (_focusIndex >= 0 && _focusIndex < childCount) {
            Transform child = this.transform.GetChild(_focusIndex);
            child.GetComponentInChildren<UILabel>().color = normalColor;
        }
        _focusIndex = index;
        if (_focusIndex >= 0 && _focusIndex < this.transform.childCount) {
            Transform child = this.transform.GetChild(_focusIndex);
            child.GetComponentInChildren<UILabel>().color = focusColor;
            UIButtonAnimation btnAnimation = child.GetComponent<UIButtonAnimation>();
            // Plays the clip name stored on the focused item on the current stage's character.
            CharacterMgr.Instance.SwitchAnimation(CharacterMgr.Instance.CurrentStageIndex, btnAnimation.animationName);
        }
        if (switchSound) NGUITools.PlaySound(switchSound);
    }

    private void SyncToCurrent() {
        if (CharacterMgr.Instance == null) return;
        int stageIndex = CharacterMgr.Instance.CurrentStageIndex;
        GameObject character = CharacterMgr.Instance.GetCharacterObject(stageIndex);
        if (character == null) return;
        Animation animation = character.animation;
        if (animation == null) return;
        string animationName = CharacterMgr.Instance.GetCharacterAnimation(stageIndex);
        // With no stored animation name, the Animation's default clip name is used.
        if (string.IsNullOrEmpty(animationName)) animationName = animation.clip.name;
        int index = 0;
        // If no state matches, index ends at the state count, one past the last item.
        // SwitchAnimation then only restores the previous label colour.
        foreach (AnimationState animState in animation) {
            if (animState.name == animationName) break;
            ++index;
        }
        this.SwitchAnimation(index);

        if (_draggablePanel) {
            int childCount = this.transform.childCount;
            // The drag amount is a fraction along the panel, so item 2 of 5 gives (2 + 0.4) / 5 =
            // 0.48.
            _draggablePanel.SetDragAmount((index + 0.4f) / childCount, 0, false);
        }
    }
}
