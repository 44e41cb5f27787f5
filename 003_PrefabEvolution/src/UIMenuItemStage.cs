/*
 * On click, makes stageIndex the manager's current stage.
 */
using UnityEngine;

public class UIMenuItemStage : MonoBehaviour {
    public int stageIndex;

    void OnClick() {
        CharacterMgr.Instance.CurrentStageIndex = stageIndex;
    }
}
