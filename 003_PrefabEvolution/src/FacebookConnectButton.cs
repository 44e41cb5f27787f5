/*
 * Lays out the Facebook connection button in the settings screen in one of two arrangements,
 * connected or not connected. The background and label are moved and resized, and the label side
 * and offset are set on NewControlLabel. OnEnable always requests the connected layout.
 */
using UnityEngine;

public class FacebookConnectButton : MonoBehaviour {

	public UISprite buttonBackground;
	public GameObject connectedObj;
	public UILabel buttonLabel;
	private NewControlLabel controlLabel;

	void OnFocus(bool focus) {
		// Relies on controlLabel having been fetched by RefreshButton, which OnEnable runs.
		controlLabel.enabled = focus;
	}
		
	void OnEnable() {
		RefreshButton(true);
	}
	
	void RefreshButton(bool isConnected) {
		
		// Fetched on every refresh so the field is filled before OnFocus uses it.
		controlLabel = gameObject.GetComponent<NewControlLabel>();
		
		if (isConnected) {
			connectedObj.SetActive(true);
			buttonBackground.transform.localPosition = new Vector3(245f, 26f, 0f);
			buttonBackground.transform.localScale = new Vector3(180f, 89f, 1);
			buttonLabel.transform.localPosition = new Vector3(245f, 18f, 0f);
			buttonLabel.text = Localization.Localize("Settings_Disconnect");
			controlLabel.side = UIAnchor.Side.Left;
			controlLabel.offsetX = -0.1f;
		} else {
			connectedObj.SetActive(false);
			buttonBackground.transform.localPosition = new Vector3(128f, 26f, 0f);
			buttonBackground.transform.localScale = new Vector3(400f, 89f, 1);
			buttonLabel.transform.localPosition = new Vector3(173f, 18f, 0f);
			buttonLabel.text = Localization.Localize("Settings_ConnectToFacebook");
			controlLabel.side = UIAnchor.Side.Left;
			controlLabel.offsetX = 0.27f;
		}
		
	}
	
}
