/*
 * Opens the mission pop-up through the sibling UIMissionPopUp when clicked. It also opens it when
 * focused while a section group is set, after first advancing that group; disabling drops the
 * group.
 */
using UnityEngine;

public class UIMissionInOpponent : MonoBehaviour {
	
	public UINavigableSectionGroup group;
	
	void OnFocus (bool val) {
		if(val && group != null){
			group.NextSection();
			GetComponent<UIMissionPopUp>().ScreenSelection();
		}
	}
	
	private void OnEnable(){
	}
	
	private void OnDisable(){
		group = null;
	}
	
	private void HandleaboutToChangeSection(int arg1, int arg2){
		if(arg1 == 1 && arg2 == 0){
			GetComponent<UIMissionPopUp>().ScreenSelection();
		}
	}

	private void OnClick () {
		GetComponent<UIMissionPopUp>().ScreenSelection();
	}
}
