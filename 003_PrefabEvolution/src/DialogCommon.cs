/*
 * Dialog navigation base. On enable it resets the first section group to its first section and
 * selection, makes that group the controller target and focuses it. On disable it hands the
 * controller back to its previous target.
 */
using UnityEngine;

public class DialogCommon : MonoBehaviour {
	public int currentSelectionIndex;
	
	public UINavigableSectionGroup[] sectionGroups;
	
	UINavigableSectionGroup currentGroup {
        get
		{
            // Only the first group is ever used, so sectionGroups must hold at least one entry
            // before OnEnable runs.
            return sectionGroups [0];
		}
	}
	
	public void CloseDialog () {
		TUIScreenMgr.Instance.CloseCurrentScreen();
		SoundMgr.PlayWindowCloseSound();
    }
	
	void OnEnable() {
		currentGroup.currentSectionIndex = 0;
		currentGroup.sections[0].currentSelectionIndex = 0;
		EnterMyGroup();
	}
	
	void OnDisable () {
		if (ControllerMgr.Instance != null) {
			ControllerMgr.Instance.ReturnToPreviousTarget();
		}
	}

	void EnterMyGroup() {
		if (currentGroup != null) {
			UpdateController();
			currentGroup.SetFocus(true);
		}
	}
	
	void UpdateController() {
		if (ControllerMgr.Instance == null) {
			return;
		}

		ControllerMgr.Instance.currentTarget = currentGroup;
	}
}
