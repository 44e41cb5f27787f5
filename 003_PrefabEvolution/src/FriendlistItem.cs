/*
 * One friend row. It writes its opponentIndex into OpponentMgr's selection on click or focus, and
 * keeps its checkbox checked only while the selection event reports its own opponent.
 */
using UnityEngine;

public class FriendlistItem : MonoBehaviour
{
	public int opponentIndex = 0;
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnClick ()
	{
		// Clicking also activates SocialNetworkRefresh.Right when it exists and is inactive.
		if (SocialNetworkRefresh.Right != null && !SocialNetworkRefresh.Right.activeSelf) {
			SocialNetworkRefresh.Right.SetActive (true);
		}
		OpponentMgr.Instance.selectedOpponentIndex = opponentIndex;
	}
	
	void OnFocus (bool focus)
	{
		GetComponent<UICheckbox> ().isChecked = focus; 
		if (focus) {
			OpponentMgr.Instance.selectedOpponentIndex = opponentIndex;
		}
	}
	
	void OnOpponentSelectionChanged (OpponentInfo opponent)
	{
		if (opponent == null) {
			return;
		}
		
		if (opponent.index == opponentIndex) {
			GetComponent<UICheckbox> ().isChecked = true;
		} else {
			GetComponent<UICheckbox> ().isChecked = false;
		}
	}
	void OnConfirm ()
	{
		// The fight starts only if ButtonStartFight's requirement check passes.
		if(!ButtonStartFight.instance.CheckForRequirements())
			return;
		ButtonStartFight.instance.StartFight ();
	}

	
	void OnEnable ()
	{
		OpponentMgr.Instance.opponentSelectionChanged += OnOpponentSelectionChanged;
	}
	
	void OnDisable ()
	{
		OpponentMgr.Instance.opponentSelectionChanged -= OnOpponentSelectionChanged;
	}
	
}
