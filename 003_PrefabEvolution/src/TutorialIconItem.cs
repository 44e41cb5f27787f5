/*
 * Makes one pickable portrait item for the icon tutorial: Set assigns its id, sprite and button
 * hint, and a click marks it focused and sends SelectIcon then ConformIcon up the hierarchy. Each
 * item listens to a static pool event, so when the selection moves to another id, it hides its own
 * focus mark.
 */
using UnityEngine;

/// <summary>
/// Attached to the items in the "Change Your Icon" tutorial.
/// </summary>
public class TutorialIconItem : MonoBehaviour {
	
	public	UISprite	icon;
	public	UISprite	newSprite;
	public	int			iconId;
	public	GameObject	focuseMark;
	/// <summary>
	/// Sprite showing the controller button used to pick this item.
	/// </summary>
	public	UISprite	controlLabel;
	
	void Awake(){
		// The event is static and outlives this item, so the handler must be removed in OnDestroy
		// or the event keeps a destroyed item.
		TutorialIconPool.onIconSelectedChanged += OnIconSelectedChanged;
	}
	
	void OnDestroy(){
		TutorialIconPool.onIconSelectedChanged -= OnIconSelectedChanged;
	}

	/// <summary>
	/// Every item gets each change; only items whose id differs from the new one clear their mark.
	/// </summary>
	void OnIconSelectedChanged(int from, int to){
		if(to == this.iconId){
			return;	
		}
		
		this.OnFocus(false);
	}

	void OnClick()
	{
		// OnFocus sends SelectIcon first, so the parent always gets it before ConformIcon.
		this.OnFocus(true);	
		
		SendMessageUpwards("ConformIcon", this.iconId);
	}
	
	void OnFocus(bool focuse)
	{
		this.focuseMark.SetActive(focuse);
		
		//if true == focuse then select the Icon
		if(focuse ){
			SendMessageUpwards("SelectIcon", this.iconId);
		}
	}
	
	public void Set(int id)
	{
		iconId = id;
		string iconName = PlayerDataMgr.Instance.GetUserIcon(id);
		icon.spriteName = iconName;
		UIUtil.SetSprite(this.icon, iconName, "player_icon_00001");
		newSprite.gameObject.SetActive(active);
		
		// Id 1 is the default portrait, so it starts focused and sends SelectIcon.
		if(id == 1){
			//player icon default
			this.OnFocus(true);	
		}
		
		this.SetControlLabelSprite();
	}
	
	public void SetControlLabelSprite()
	{
		ControllerConfiguration cfg = UIObjects.Instance.buttonsCfg;
		ControllerConfiguration.ButtonsCfgEntry ctrlCfg = cfg.GetButton(ControllerButtonType.A);
		// With no A-button entry, the hint sprite and its visibility stay as they were.
		if (ctrlCfg == null) return ;
		if (Devices.DeviceType == Devices.Type.Ouya) {
			this.controlLabel.spriteName = ctrlCfg.iconOuya;
		} else if (Devices.DeviceType == Devices.Type.Apple){
			this.controlLabel.spriteName = ctrlCfg.iconIOS;
		} else if (Devices.DeviceType == Devices.Type.Generic){
			this.controlLabel.spriteName = ctrlCfg.iconNibiru;
		} else if (Devices.DeviceType == Devices.Type.Nibiru || Devices.DeviceType == Devices.Type.NibiruUnknow){
			this.controlLabel.spriteName = ctrlCfg.iconNibiru;
		} else{
			CLog.Log("cannot find devices' icon");
			return;
		}
		// With the debug flag set, visibility stays as the scene left it.
		if (!(GameCore.Config.DebugControlLabel)){
			if (Devices.ControllerType == Devices.ControllerTypes.TouchScreen){
				this.controlLabel.gameObject.SetActive(false);
			} else{
				this.controlLabel.gameObject.SetActive(true);
			}
		}
	}
}
