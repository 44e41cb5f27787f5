/*
 * When JudgeToSkin runs, a ticked checkBox sends toSkinButton's navigation screen back to its
 * parent; otherwise selectMessage goes upward.
 */
using UnityEngine;

public class ButtonSwitchToSkinScreen : MonoBehaviour
{
	public string selectMessage;

	public Transform toSkinButton;

	public UICheckbox checkBox;

	private void JudgeToSkin()
	{
		if (this.checkBox.isChecked)
		{
			this.toSkinButton.GetComponent<ButtonExitNavigationScreen>().BackToParent();
		}
		else
		{
			base.SendMessageUpwards(this.selectMessage);
		}
	}
}
