/*
 * Settings button that connects or disconnects one social network. While enabled, it listens for
 * the static social-connected event and redraws from the network instance's Connected flag,
 * treating a missing instance as disconnected. ConnectToSocial then either expires the session and
 * redraws, or starts a login whose result arrives through that event.
 */
using com.belnera.smash.proto;
using UnityEngine;

public class UISocialConnectButton : MonoBehaviour {
	public SocialNetworkType socialType = SocialNetworkType.FACEBOOK;
	
	/// <summary>
	/// Cached by RefreshButton so ConnectToSocial knows which way to toggle.
	/// </summary>
	private bool mConnected = true;
	
	public UISprite buttonBackground;
	public GameObject connectedObj;
	public BoxCollider disconnectedObj;
	public UILabel buttonLabel;
	
	private NewControlLabel controlLabel;
	
	public UILabel labelConnected;
    public UISprite socialIcon;

	private void OnFocus(bool focus){
		controlLabel.enabled = focus;
	}

	// Use this for initialization
	private void Start () {
		labelConnected.text = Localization.Localize("Settings_"+SocialNetworkFactory.GetLocalKey(socialType) + "Connected");
		
		socialIcon.spriteName = SocialNetworkFactory.GetSocialIconName(socialType);
	}
	
	private void OnEnable () {	
		BaseSocial.onSocialConnected += OnSocialConnected;
		RefreshButton();
	}
	
	private void OnDisable () {	
		BaseSocial.onSocialConnected -= OnSocialConnected;
	}
	
	/// <summary>
	/// Any network's connection redraws this button, because the network type argument is not
	/// checked.
	/// </summary>
	private void OnSocialConnected(SocialNetworkType _socialType) {
		RefreshButton();
	}
	
	public void RefreshButton(){
		BaseSocial social = SocialNetworkFactory.SocialInstance(socialType);
		if(social == null){
			RefreshButton(false);
		}else{
			RefreshButton(SocialNetworkFactory.SocialInstance(socialType).Connected);
		}
	}
	
	/// <summary>
	/// Connected shows the connected object, turns off the collider and narrows the background to
	/// 180 wide at x 245. Disconnected turns the collider on and widens the background to 400 at x
	/// 128, with a connect-to label keyed by network.
	/// </summary>
	private void RefreshButton(bool isConnected){
        controlLabel = gameObject.GetComponent<NewControlLabel>();
		mConnected = isConnected;
		if(isConnected){
			connectedObj.SetActive(true);
			disconnectedObj.enabled = false;

			buttonBackground.transform.localPosition = new Vector3(245f, 26f, 0f);
			buttonBackground.transform.localScale = new Vector3 (180f, 89f, 1f);
			buttonLabel.transform.localPosition = new Vector3(245f, 18f, 0f);
			
            buttonLabel.text = Localization.Localize("Settings_Disconnect");
		}else{
			connectedObj.SetActive(false);
			disconnectedObj.enabled = true;

			buttonBackground.transform.localPosition = new Vector3(128f, 26f, 0f);
			buttonBackground.transform.localScale = new Vector3 (400f, 89f, 1f);
			buttonLabel.transform.localPosition = new Vector3(173f, 18f, 0f);

			buttonLabel.text = Localization.Localize("Settings_ConnectTo"+SocialNetworkFactory.GetLocalKey(socialType));
		}

	}
	
	private void ConnectToSocial(){
		if(mConnected){
			Disconnect();
		}else{
			SocialNetworkFactory.SocialInstance(socialType).SocialLogin();
		}
	}
	
	private void Disconnect(){
		//Signout
		SocialNetworkFactory.SocialInstance(socialType).SetExpired();
		RefreshButton();
	}
}
