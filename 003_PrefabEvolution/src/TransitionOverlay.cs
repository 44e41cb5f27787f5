/*
 * Slides a UI screen from positionFrom to positionTo with iTween, but only when some character has
 * reached level 5. Input is disabled for the slide and re-enabled in OnMoveToComplete. That method
 * can then hide the screen, send a message upward and raise OnTransitionComplete.
 */
using UnityEngine;
using static UIObjects;

public class TransitionOverlay : MonoBehaviour {
	public UIScreen screen;
	
	public Vector3 positionFrom;
	public Vector3 positionTo;
	
	public float duration;
	public float delay;
	
	public iTween.EaseType easeType;
	public bool hideAfterEndTransition;
	public string messageAfterEndTransition;

	public event System.Action OnTransitionComplete;

	// Use this for initialization
	void Start () {
	}

	public void StartTransition()
	{
		if (!LevelCondition(5))
		{
			return;
		}

		TUIScreenMgr.Instance.CloseScreen(UIScreen.TutorialIntroduceDialog, false);

		if (OpponentRefresh.isOpponentListScreen)
		{
			// Opponent list refresh is turned off only when that list screen is the one showing.
			OpponentRefresh.canRefresh = false;
		}

		TUIScreenMgr.Instance.SetScreenActive(screen, true, true);
		TUIScreenMgr.Instance.LocateElements(screen, positionFrom);
		TUIScreenMgr.DisableOperation();		

		GameObject screenRoot = ScreenFactory.Instance.LoadElement(screen);
		
		// iTween calls OnMoveToComplete by name on this object once the delayed move ends.
		iTween.MoveTo(screenRoot, iTween.Hash("position", positionTo, "islocal", true, "time", duration, "easetype", easeType, "delay", delay, "oncomplete", "OnMoveToComplete", "oncompletetarget", gameObject));
	}

	bool LevelCondition(int level)
	{
		// With no characters this returns false, so the transition does not start.
		var characters = PlayerDataMgr.Instance.Characters;
		foreach (var character in characters)
		{
			if (character.Level >= level)
			{
				return true;
			}
		}

		return false;
	}

	private void OnMoveToComplete()
	{
		TUIScreenMgr.EnableOperation();

		if (hideAfterEndTransition)
		{
			TUIScreenMgr.Instance.SetScreenActive(screen, false, false);
		}
			
		if (!string.IsNullOrEmpty(messageAfterEndTransition))
		{
			// DontRequireReceiver keeps a message with no handler from logging an error.
			SendMessageUpwards(messageAfterEndTransition, SendMessageOptions.DontRequireReceiver);
		}

		if (OnTransitionComplete != null)
		{
			OnTransitionComplete();
		}
	}
}
