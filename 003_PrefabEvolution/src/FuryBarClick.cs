/*
 * Opens FightMgr's special selection on click unless the game is paused outside a tutorial; the
 * static canSelect gates every instance.
 */
using UnityEngine;

public class FuryBarClick : MonoBehaviour {
		
	
	void OnClick()
	{
		if (PauseManager.Instance.Paused && !TutorialConller.Instance.tutorialing) {
			return;
		}
		
		if (FightMgr.Instance.CanSelectSpecial && canSelect) {
			FightMgr.Instance.ShowSpecialSelection();
		}
	}

        public static bool canSelect = true;
}
