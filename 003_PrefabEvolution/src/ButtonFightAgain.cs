using UnityEngine;
using UIObjects;

public class ButtonFightAgain : MonoBehaviour 
{
	private void FightAgain()
	{
        TUIScreenMgr.Instance.SwitchScreen(UIScreen.OpponentSelection, false);
	}
}
