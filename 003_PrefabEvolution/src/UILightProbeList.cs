/*
 * Mirrors CharacterMgr.useLightProbe in a popup list. Start shows "LightProbeOn" or
 * "LightProbeOff", and a selection sets the flag true only for "LightProbeOn".
 */
using UnityEngine;

public class UILightProbeList : MonoBehaviour {
	// Use this for initialization
	void Start () {
		UIPopupList popupList = this.GetComponent<UIPopupList>();
		popupList.selection = CharacterMgr.Instance.useLightProbe ? "LightProbeOn" : "LightProbeOff";
	}

    void OnLightProbeSelectionChange(string selection) {
        CharacterMgr.Instance.useLightProbe = (selection == "LightProbeOn");
    }
}
