/*
 * Each frame, pressing controller button 1 calls ScreenSelection on the assigned switchScreen.
 */
using UnityEngine;
/// <summary>
/// Check for back 
/// </summary>
public class CheckForBack : MonoBehaviour 
{
    public ButtonSwitchScreen switchScreen;
    public string sendMessage = "ScreenSelection";

	void Start () 
    {
	}

    void Update()
    {
        if (ControllerMgr.GetButtonDown(1))
        {
            switchScreen.ScreenSelection();
        }
    }
}
