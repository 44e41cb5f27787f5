using UnityEngine;

public class UIEnterBuyCrystals : MonoBehaviour {
	UIObjects.UIScreen toScreen;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void ScreenSelection()
	{
		toScreen = UIObjects.UIScreen.ShopCurrency;
		TUIScreenMgr.Instance.SwitchScreen(toScreen, false);
	}
}
