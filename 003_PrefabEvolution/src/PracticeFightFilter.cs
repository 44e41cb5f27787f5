using UnityEngine;

// Block access to the continue button until the first fight is finished

public class PracticeFightFilter : MonoBehaviour
{
	private bool m_canEnable = false;
	
	void OnEnable()
	{		
		m_canEnable = false;
		if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
		{
			return;
		}
		//If this fight has started but not finished yet, don't allow any fight from now
		if (PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Start) &&
		    ScriptMarkMgr.IsOver(ScriptMark.PracticeFightOver) == false)
		{
			GetComponent<ButtonSwitchToNavigationScreen>().enabled = false;
			UIGreyOut.Show(0.4f, -0.3f, new Vector3(6000, 2500,1), false, UIObjects.UIScreen.Main);
			UIGreyOut.SetArrow(-0.05f, 0.0f, 0.0f);
			m_canEnable = true;
			ControllerMgr.SetKeyFilter(new System.Collections.Generic.List<int>(){0});
		}	
	}
	
	void ScreenSelection()
	{
		if (m_canEnable == false)
		{
			return;
		}
		UIGreyOut.Hide();
		ControllerMgr.CloseKeyFilter();
		NetworkClient.RequestServer(com.belnera.smash.proto.MessageId.GP_TUTORIAL_DATA_REQ);
		GetComponent<ButtonSwitchToNavigationScreen>().enabled = true;
	}
}
