/*
 * Forwards a click on this object to the linked ChangeHeadIcon's ChangeUserIcon.
 */
using UnityEngine;

public class ButtonChangeIcon : MonoBehaviour
{
	public ChangeHeadIcon changeIcon;

	void OnClick ()
	{
		changeIcon.ChangeUserIcon ();
	}
}
