/*
 * Switches a settings button between its Twitter-connected and disconnected layouts by moving and
 * resizing the background and label, swapping localized text and adjusting the attached
 * NewControlLabel. Each enable resets it to the disconnected layout.
 */
using UnityEngine;

public class TwitterConnectButton : MonoBehaviour {
	
	public UISprite buttonBackground;
	public UILabel buttonLabel;
	public GameObject connectedObj;
	private NewControlLabel controlLabel;
	
	/// <summary>
	/// controlLabel is only assigned in RefreshButton, so this relies on OnEnable having run first.
	/// </summary>
	void OnFocus(bool focus){
		controlLabel.enabled = focus;
	}
	
	void OnEnable()
	{
		RefreshButton(false);
	}
	
	private void RefreshButton(bool isConnected)
	{
		controlLabel = this.gameObject.GetComponent<NewControlLabel>();

		if (isConnected)
		{
			connectedObj.SetActive(true);
			buttonBackground.transform.localPosition = new Vector3(245,26,0);
			buttonBackground.transform.localScale = new Vector3(180, 89, 1);
			buttonLabel.transform.localPosition = new Vector3(245, 18, 0);
			buttonLabel.text = Localization.Localize("Settings_Disconnect");
			controlLabel.side = UIAnchor.Side.Left;
			controlLabel.offsetX = -0.1f;
		}
		else
		{
			connectedObj.SetActive(false);
			buttonBackground.transform.localPosition = new Vector3(128,26,0);
			buttonBackground.transform.localScale = new Vector3(400, 89, 1);
			buttonLabel.transform.localPosition = new Vector3(173, 18, 0);
			buttonLabel.text = Localization.Localize("Settings_ConnectToTwitter");
			controlLabel.side = UIAnchor.Side.Left;
			controlLabel.offsetX = 0.27f;
		}
	}
}
