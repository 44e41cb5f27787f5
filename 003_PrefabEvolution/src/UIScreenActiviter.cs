/*
 * On enable, activates activeObj when the current screen equals screenTarget; an object that is
 * already active is left unchanged.
 */
using UnityEngine;

public class UIScreenActiviter : MonoBehaviour 
{
	public GameObject activeObj;
	public UIObjects.UIScreen screenTarget;
	void OnEnable()
	{
        if(TUIScreenMgr.Instance.GetCurrentScreen() == screenTarget)
        {
            ActiveMission();
        }
	}
	void ActiveMission()
	{
		
		if(!activeObj.activeSelf)
		{
			activeObj.SetActive(true);
		}
		
	}	
}
