/*
 * Focusable detail panel that hands showing and hiding to the ShowHideController on its own
 * GameObject, which it looks up on each call.
 */
using UnityEngine;

public class UIEntryDetail : TUIFocusable
{
	public UIEntryDetail()
	{
	}

	public void Show(bool ag)
	{
		ShowHideController controller = GetController();
		controller.Show(ag);
	}

	public void Hide(bool ag)
	{
		ShowHideController controller = GetController();
		controller.Hide(ag);
	}

	public ShowHideController GetController()
	{
		return GetComponent<ShowHideController>();
	}

	public virtual void OnClose()
	{
		Hide(false);
	}
}
