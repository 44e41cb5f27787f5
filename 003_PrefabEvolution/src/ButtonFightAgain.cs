/*
 * Sends the player back to the opponent selection screen, keeping the navigation bar shown.
 */
using UnityEngine;
using static UIObjects;

public class ButtonFightAgain : MonoBehaviour 
{
	private void FightAgain()
	{
        TUIScreenMgr.Instance.SwitchScreen(UIScreen.OpponentSelection, false);
	}
}
