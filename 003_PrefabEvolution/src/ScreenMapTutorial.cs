/*
 * Runs the overview introduction once per player flag. OnEnable defers Show through Invoke. If
 * Big_Overview_Introduction is unset, input narrows to key 0, obj[0] is hidden and a two-line
 * sponsor dialog runs; its CallBack greys out the area around obj[1], stores the flag and raises
 * callBack. If the flag is already set, the key filter is closed and obj[0] is shown. obj needs at
 * least two entries.
 */
using UnityEngine;
using System;

public class ScreenMapTutorial : MonoBehaviour
{
    public Action callBack;
    public GameObject[] obj;
    void Start()
    {
    }
	
	void Update ()
	{
	}
	
	void LockAllKeys()
	{
		ControllerMgr.SetKeyFilterExcludeAll();
	}
	
	void UnlockAllKeys()
	{
		//It will force to close the KeyFilter
		ControllerMgr.CloseKeyFilter();
	}
	
	void OnEnable()
	{
		Invoke("Show", 0);	
	}
	
	void OnlyButtonAUsed()
	{
		ControllerMgr.SetKeyFilter(new System.Collections.Generic.List<int>(){0});
	}
	
	void Show()
	{
		bool isOver = PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Big_Overview_Introduction);
		if (!isOver)
		{
			OnlyButtonAUsed();
            NGUITools.SetActive(obj[0], false);
            ShowTutorialDialogMgr.CreateSponsorDialog(new System.Collections.Generic.List<string>() { Localization.Localize("Big_Overview_Introduction_01"),
																							    Localization.Localize("Big_Overview_Introduction_02") },
																										 false, 0,0,0, new Action(CallBack));
		}
		
		else
		{
			UnlockAllKeys();
            ShowHeader();
		}
	}

	void CallBack()
	{
		UIGreyOut.Show(obj[1], 0, 0, new Vector3(3000, 1800, 1), true, UIObjects.UIScreen.OpponentSelection);
		UIGreyOut.SetArrow(0.0f, 0.06f, 270);
		PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Big_Overview_Introduction, true, true);
		OnlyButtonAUsed();
        if (callBack != null)
        {
            callBack();
        }
	}

    void OnDisable()
    {
        // Brings obj[0] back 0.1 s after disable, undoing the hide done in Show.
        Invoke("ShowHeader", 0.1f);
    }
    private void ShowHeader()
    {
        NGUITools.SetActive(obj[0], true);
    }
}
