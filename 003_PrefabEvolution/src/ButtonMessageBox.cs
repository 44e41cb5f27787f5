/*
 * Relays a click as the configured message to this object and its parents.
 */
using UnityEngine;

public class ButtonMessageBox : MonoBehaviour
{
	public string clickMessage;	
	void OnClick()
	{	
		SendMessageUpwards(clickMessage);
	}
}
