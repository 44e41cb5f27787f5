/*
 * Each frame, pressing controller button 0 sends the message named by message to this object.
 */
using UnityEngine;

public class CheckForConfirm : MonoBehaviour 
{
    public string message = "SetState";

	void Start ()
    {
	
	}

    void Update()
    {
        if (ControllerMgr.GetButtonDown(0))
        {
            SendMessage(message);
        }
    }
}
