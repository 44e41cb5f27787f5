/*
 * Sends the player to opponent selection, keeping the navigation bar shown.
 */
using UnityEngine;
using static UIObjects;

public class ButtonOpponentSelection : MonoBehaviour
{
	private void OpponentCharacterListRq()
	{
        TUIScreenMgr.Instance.SwitchScreen(UIScreen.OpponentSelection, false);
	}
}
