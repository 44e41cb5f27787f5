/*
 * Returns to the parent screen through the screen manager.
 */
using UnityEngine;

public class ButtonReturnToParent : MonoBehaviour
{
	private void BackToParent()
	{
		TUIScreenMgr.Instance.ReturnToParentScreen();
	}
}
