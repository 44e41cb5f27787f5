/*
 * Returns the screen manager to the parent screen when BackToParent is called.
 */
using UnityEngine;

public class ButtonBoostBack : MonoBehaviour
{
	void BackToParent ()
	{
		TUIScreenMgr.Instance.ReturnToParentScreen();
	}
}
