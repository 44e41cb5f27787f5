/*
 * On click, finds the stage named targetStage. If it is found and a controller is set, the camera
 * is aimed at the stage root and refreshed.
 */
using UnityEngine;

public class UIMenuItemCameraTarget : MonoBehaviour {

    public string targetStage;
    public CameraController cameraControl;

    void OnClick() {
        int index;
        GameObject stageRoot = CharacterMgr.Instance.FindStage(targetStage, out index);
        if (stageRoot == null) return;

        if (cameraControl) {
            cameraControl.target = stageRoot.transform;
            cameraControl.UpdateCamera();
        }
    }
}
