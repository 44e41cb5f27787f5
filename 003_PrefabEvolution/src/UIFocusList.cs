/*
 * On popup selection, looks up the stage by the chosen name and points the camera controller at
 * that stage's root. The camera is left alone when no stage is found.
 */
using UnityEngine;

public class UIFocusList : MonoBehaviour {

    public CameraController cameraControl;

    void OnSelectionChange(string selectedItem) {
        int index;
        GameObject stageRoot = CharacterMgr.Instance.FindStage(selectedItem, out index);
        if (stageRoot == null) return;

        if (cameraControl) {
            cameraControl.target = stageRoot.transform;
            cameraControl.UpdateCamera();
        }
    }
}
