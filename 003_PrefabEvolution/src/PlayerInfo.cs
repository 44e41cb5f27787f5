/*
 * Shows the player's icon, name, soft and hard currency and fame level, filled in Start and again
 * on every later enable; UpdateInformation redraws only the currency and level labels, and also
 * runs after a successful purchase result.
 */
using UnityEngine;

public class PlayerInfo : MonoBehaviour
{
	public UISlider playerLevel;
	public UILabel leftTime;
	public UILabel playerName;
	
	public UISprite playerIcon;
	public UILabel crystalNumber;
	public UILabel paNumber;

	public UILabel userLevel;
	
	private bool m_isStarted = false;

	void Start () 
	{
		InitInfo();
		m_isStarted = true;
	}

	void OnPurchaseResult(bool isSuccess)
	{
		if(isSuccess)
		{
			UpdateInformation();
		}
	}
	
	void OnEnable()
	{
		// OnEnable precedes Start on first activation, so the flag leaves the first fill to Start.
		if (m_isStarted) {
			InitInfo();
		}
	}
	
	void InitInfo()
	{
		PlayerDataMgr myProfileMgr = PlayerDataMgr.Instance;
		
		myProfileMgr.SetUserIcon(playerIcon, myProfileMgr.UserIcon);
		playerName.text = myProfileMgr.UserName;
		
		UpdateInformation();
	}
	
	public void UpdateInformation()
	{
		PlayerDataMgr myProfileMgr = PlayerDataMgr.Instance;
		crystalNumber.text = myProfileMgr.SoftCurrency.ToString();
		paNumber.text = myProfileMgr.HardCurrency.ToString();
		
		if(userLevel!=null){
			userLevel.text = Localization.Localize("MyLab_Level")+" "+myProfileMgr.FamePoint.ToString();
		}
	}
}
