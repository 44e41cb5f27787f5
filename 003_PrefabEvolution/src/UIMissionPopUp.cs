/*
 * Drives the mission button and its opened or closed look. It hides itself for players below class
 * division 1 who have not started the mission tutorial, clearing its navigation slots, and
 * reappears when user data loads. While enabled, it counts completed missions into floatNumber and
 * recounts on completion and new-mission events. ScreenSelection opens the mission dialog and
 * switches to the opened look 0.2 s later; OnMissionCloseStart switches it back.
 */
using UnityEngine;

public class UIMissionPopUp : MonoBehaviour {
    
    public UISprite spriteFrame;
    public GameObject rounds;
    
    public bool changePos;
    public float missionInAnchorPixOffsetX;
    public float missionOutAnchorPixOffsetX;
    public UIAnchor target;
	
	public UIFloatNumber floatNumber;
	public bool pauseMode = false;
	
	private float invokeEndTime;
	private bool isInvoking = false;
	private bool isSubscribed = false;

    public UINavigableSection section;
    public int[] missionSectionIndex;
    
    /// <summary>
    /// Subscribed in Start, so a hidden button still hears data loads; these handlers are removed
    /// only when the user is deleted.
    /// </summary>
    private void Start()
    {
        PlayerDataMgr.Instance.onUserDataLoaded += HandleonUserDataLoaded;
		MessageDispatcher.OnUserDeleted += HandleOnUserDeleted;
    }

	private void HandleOnUserDeleted ()
	{
		PlayerDataMgr.Instance.onUserDataLoaded -= HandleonUserDataLoaded;
        MessageDispatcher.OnUserDeleted -= HandleOnUserDeleted;
	}

    private void OnEnable()
    {
        if (PlayerDataMgr.Instance.ClassDivision < 1 && !PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.MissionTutorialStart))
        {
            // Calling SetActive(false) here triggers OnDisable before anything is subscribed,
            // which the isSubscribed flag guards.
            gameObject.SetActive(false);

            if (section != null && missionSectionIndex != null && missionSectionIndex.Length > 0)
            {
                foreach (int index in missionSectionIndex)
                {
                    // Clearing these slots keeps navigation off the hidden button; the branch
                    // below puts this element back once the button is allowed.
                    section.elements[index] = null;
                }
            }
            return;
        }

        if (section != null && missionSectionIndex != null && missionSectionIndex.Length > 0)
        {
            foreach (int index in missionSectionIndex)
            {
                if (section.elements[index] == null)
                {
                    section.elements[index] = GetComponent<UINavigableElement>();
                }
            }
        }
        
        UIMissionAnimMgr.OnMissionCloseStart += HandleOnMissionCloseStart;
        UIMissionNotifier.OnMissionPopUp += HandleOnMissionPopUp;
        MissionMgr.OnMissionComplete += OnMissionComplete;
        MissionMgr.OnMissionNew += HandleOnMissionNew;
        isSubscribed = true;

        RefreshMissionNumber();
    }

    private void HandleonUserDataLoaded()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        // Skips unsubscribing when OnEnable returned early without subscribing.
        if (!isSubscribed)
            return;
        isSubscribed = false;

        UIMissionAnimMgr.OnMissionCloseStart -= HandleOnMissionCloseStart;
        UIMissionNotifier.OnMissionPopUp -= HandleOnMissionPopUp;
        MissionMgr.OnMissionComplete -= OnMissionComplete;
        MissionMgr.OnMissionNew -= HandleOnMissionNew;
    }
	
	private void HandleOnMissionPopUp()
	{
		InvokeIgnorePause("UIMissionIn", 0.2f);
	}

    private void HandleOnMissionCloseStart(float val)
    {
        // Fires 0.1 s before the close animation's reported time, e.g. 0.5 gives 0.4 s.
        InvokeIgnorePause("UIMissionOut", val - 0.1f);
    }
    

    public void ScreenSelection()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        WaitPopUp();
        
    }

    private void WaitPopUp()
    {
        MissionMgr missionMgr = PlayerDataMgr.Instance.GetMissionMgr();
        if (missionMgr != null && missionMgr.GetMissionCount() > 0)
        {
            TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogMission, true);
            InvokeIgnorePause("UIMissionIn", 0.2f);
        }
    }
    
    private void UIMissionIn()
    {
        if(spriteFrame != null){
			// A 180° turn about Y mirrors the frame for the opened look; UIMissionOut turns it
			// back to 0.
			spriteFrame.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		}
		
		if(changePos && target != null){
			target.pixelOffset = new Vector2(missionInAnchorPixOffsetX,target.pixelOffset.y);
		}
		
		if(rounds != null){
			rounds.SetActive(false);
		}
    }

    public void UIMissionOut()
    {
        if(spriteFrame != null){
			spriteFrame.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		}
		
		if(changePos && target != null){
			target.pixelOffset = new Vector2(missionOutAnchorPixOffsetX,target.pixelOffset.y);
		}
		
		if(rounds != null){
			rounds.SetActive(true);
		}
    }
    
	/// <summary>
	/// Invoke uses scaled time and stalls while Time.timeScale is 0. In pauseMode, the real-time
	/// deadline lets Update make the call instead, e.g. at realtime 10.0 with 0.2 s it fires after
	/// 10.2.
	/// </summary>
	private void InvokeIgnorePause(string name, float time)
	{
		Invoke(name,time);
		
		if(!pauseMode){
			return;
		}
		
		invokeEndTime = Time.realtimeSinceStartup + time;
		isInvoking = true;
	}
	
	private void Update(){
		// One deadline serves both methods, so a later call moves it. Whichever of the two is
		// still pending then runs directly, with its Invoke cancelled.
		if(!pauseMode || !isInvoking || Time.realtimeSinceStartup <= invokeEndTime){
			return;
		}
		
		isInvoking = false;
		if(IsInvoking("UIMissionIn")){
			CancelInvoke("UIMissionIn");
			UIMissionIn();
		}
		
		if(IsInvoking("UIMissionOut")){
			CancelInvoke("UIMissionOut");
			UIMissionOut();				
		}
	}

    private void OnMissionComplete(Mission m)
    {
        RefreshMissionNumber();
    }

    private void HandleOnMissionNew(Mission arg1, int arg2)
    {
        RefreshMissionNumber();
    }

    /// <summary>
    /// Counts completed missions, e.g. 2 done out of 3 sets floatNumber to 2.
    /// </summary>
    private void RefreshMissionNumber()
    {
        MissionMgr missionMgr = PlayerDataMgr.Instance.GetMissionMgr();
        int missionCount = missionMgr.GetMissionCount();
        int completedMissions = 0;
        for (int i = 0; i < missionCount; ++i)
        {
            Mission mission = missionMgr.GetMissionByIndex(i);
            if (mission.IsCompleted())
            {
                ++completedMissions;
            }
        }
        
        floatNumber.Set(completedMissions);
    }
}
