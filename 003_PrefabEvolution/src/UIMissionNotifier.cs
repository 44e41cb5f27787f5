/*
 * Opens the mission dialog when a mission completes, but only while the current screen is on the
 * whitelist, no tutorial is showing and input is unfiltered. Otherwise it waits and retries on
 * each screen change. The opening is delayed half a second and rechecked, rescheduling itself
 * every 0.5 s until allowed; then OnMissionPopUp is raised.
 */
using System;
using UnityEngine;

public class UIMissionNotifier : MonoBehaviour {

    private bool waitToPopupMission = false;
    public UIObjects.UIScreen[] missionAutoPopUpWhiteList;
    
    public static Action OnMissionPopUp;

    private void OnEnable()
    {
        MissionMgr.OnMissionComplete += HandleOnMissionComplete;
		TUIScreenMgr.OnScreenChanged += HandleOnScreenChanged;
    }

    private void HandleOnScreenChanged(UIObjects.UIScreen oldScreen, UIObjects.UIScreen newScreen)
    {
        if (waitToPopupMission && CanMissionPopup())
        {
            PopupMission();
        }
    }

    private void HandleOnMissionComplete(Mission mission)
    {
        if (CanMissionPopup())
        {
            PopupMission();
        }
        else
        {
            waitToPopupMission = true;
        }
    }


    private void PopupMission()
    {
        waitToPopupMission = false;
        Invoke("Popup", 0.5f);
    }


    private void Popup()
    {
        if (!CanMissionPopup())
        {
            Invoke("Popup",0.5f);
            return;
        }

        // When several Popup calls are pending, each but the last returns here, so the dialog
        // opens once.
        if (IsInvoking("Popup"))
        {
            return;
        }

        TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogMission,true);

        if (OnMissionPopUp != null)
        {
            OnMissionPopUp();
        }
    }

    private bool CanMissionPopup()
    {
        if (ClassDivsionOneTutorial.isShowTutorial)
            return false;

        // A null whitelist blocks all pop-ups; the loop returns true only for an exact screen
        // match.
        if (missionAutoPopUpWhiteList == null)
        {
            return false;
        }

        if (AbstractController.filterMode != InputFilterMode.NONE)
        {
            return false;
        }
        
        UIObjects.UIScreen currentScreen = TUIScreenMgr.Instance.GetCurrentScreen();
        foreach (UIObjects.UIScreen s in missionAutoPopUpWhiteList)
        {
            if (s == currentScreen)
            {
                return true;
            }
        }
        
        return false;
    }

    private void OnDisable()
    {
        MissionMgr.OnMissionComplete -= HandleOnMissionComplete;
        TUIScreenMgr.OnScreenChanged -= HandleOnScreenChanged;
    }
}
