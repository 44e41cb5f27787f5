/*
 * Controls the main menu screen. It owns the selected MainItem and raises SelectedItemChanged
 * whenever it changes. Static section and element indices let OnEnable restore navigation focus
 * when the menu is shown again, and OnDestroy resets them to section 1, element 0. Each enable
 * schedules the character preview 0.2 s later, refreshes money, and decides whether the message
 * notifier may pop up now or must wait until the main screen is current. OnDisable cancels pending
 * invokes and hides the preview.
 */
using UnityEngine;


public class MainMenuMgr : MonoBehaviour
{
    public enum MainItem
    {
        Smash            = 0,
        MyLab            = 1,
        Setting          = 2,
        Logout           = 3,
        Bag              = 4,
        Shop             = 5,
        Leaderboards     = 6,
        Acheivement      = 7,
        DailyReward      = 8,
        Mission          = 9,
        Message          = 10,
    }

    public event SelectedItemChangedHandler SelectedItemChanged;
    public delegate void SelectedItemChangedHandler(MainItem item);

    public Rect previewCameraRect;
    public float parameter = 470f;
    public float cameraWidth = 700f;
    
    /// <summary>
    /// Static, so the last focused position survives disabling and re-enabling the menu.
    /// </summary>
    private static int elementIndex = 0;
    private static int sectionIndex = 1;

    public UIMoneys money;
    
    public float previewScale = 1.25f;

    public UserPlate uiserInfo;

    private static bool isExecute = false;

    public MessageNotifier messageNotifier;

    public UINavigableScreen screenInstance;

    public MainItem CurrentSelectedItem
    {
        get
        {
            return _currentSelectedItem;
        }
        set
        {
            // Setting the same value raises no event.
            if (value == _currentSelectedItem)
                return;
            _currentSelectedItem = value;
            if (SelectedItemChanged != null)
                SelectedItemChanged(_currentSelectedItem);
        }
    }

    
    private MainItem _currentSelectedItem;
    private static MainMenuMgr _instance;
    public static MainMenuMgr Instance
    {
        get { return _instance; }
    }

    public static void SetElementFocuse(int section, int element)
    {
        sectionIndex = section;
        elementIndex = element;
    }

    private void OnDestroy()
    {
        elementIndex = 0;
        sectionIndex = 1;
    }

    void Awake()
    {
        // Runs before the instance is assigned, so the default character setup is done before any
        // other code can reach Instance.
        PlayerDataMgr.Instance.SetDefaultAniform();
        _instance = this;
        isExecute = true;
    }
    
    void OnEnable () 
    {
        CLog.LogWarning("3589 : Space Free : " + Caching.spaceFree + ";  Space Occupied : " + Caching.spaceOccupied + "; Heap Size : " + Profiler.usedHeapSize);
        // Delayed by 0.2 s; OnDisable cancels it if the menu closes first.
        Invoke("ShowCharacter", 0.2f);
        Refresh();

        if (!isExecute)
            return;

        if(UIObjects.Instance == null)
        {
            return;
        }

        if (ButtonUnlockLeaderBoard.Instance != null)
            ButtonUnlockLeaderBoard.Instance.CheckTutorialLeaderBoard();

        TutorialMission.CheckTutorialMission();

        // Writes the saved section and element into the first section group before setting focus
        // on them.
        UINavigableSectionGroup uinsg = screenInstance.sectionGroups[0];
        if (uinsg != null)
        {
            uinsg.currentSectionIndex = sectionIndex;
            if (uinsg.currentSection!= null) {
                uinsg.currentSection.currentSelectionIndex = elementIndex;
            }         
            uinsg.SetFocusIndex(sectionIndex, elementIndex);          
        }

        //if there is a immediately daily reward , postpone the day montyh notifier until daily rewaird reward is done        
        if (PlayerDataMgr.Instance.dailyRewardTags[PlayerDataMgr.Instance.continuousLoginCount - 1] == 0)
        {
            // For example, with continuousLoginCount 3 the tag at index 2 is checked. A 0 there
            // blocks popups and polls every 0.3 s until the main screen is current.
            SetMessageNotifierEnable(false);
            InvokeRepeating("CheckCurrentScreen", 0.3f, 0.3f);
            Invoke("WaitPopUpScreenDaily", 0.2f);
        }
        else
        {
            SetMessageNotifierEnable(true);
        }       
    }
   
    void SetMessageNotifierEnable(bool enable)
    {
        if (messageNotifier == null)
        {
            return;   
        }

        messageNotifier.PopupMessage = enable;
    }

    void CheckCurrentScreen()
    {
        // Keeps polling while another screen is on top; the first check on Main stops the repeat
        // and re-enables popups.
        if (TUIScreenMgr.Instance.GetCurrentScreen() != UIObjects.UIScreen.Main)
            return;

        CancelInvoke("CheckCurrentScreen");
        SetMessageNotifierEnable(true);
    }

    void WaitPopUpScreenDaily()
    {
    }

	void ShowCharacter()
	{
		PreviewStage.Instance.Show(previewCameraRect, previewScale, GameQualities.LargeModelResolution, 1, AnimationScenario.Preview, true,
		                           Vector3.zero,Vector2.zero+new Vector2(80,0));
		
		CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		// Without a current character, the preview model is unloaded instead.
		if ( wrapper != null )
			PreviewStage.Instance.LoadCharacter(wrapper.TypeIndex, wrapper.Skin);
        else
            PreviewStage.Instance.UnloadCharacter(true);
	}
	
	void OnDisable () 
	{
        // Cancels pending timers so they cannot fire on an inactive menu.
        if (IsInvoking("CheckCurrentScreen"))
        {
            CancelInvoke("CheckCurrentScreen");
        }

        if (IsInvoking("ShowCharacter"))
        {
            CancelInvoke("ShowCharacter");
        }
		
		PreviewStage.Instance.Hide();
        PreviewStage.Instance.UnloadCharacter(true);
    }
    
    void Refresh () 
    {
        if (money != null){
            money.Refresh();      
        }
    }
    
    public GeneralRingEffect[] effects;
    /// <summary>
    /// Returns true if any ring effect reports playing; a null or empty array gives false.
    /// </summary>
    public bool CheckIsPlaying()
    {
        if (effects == null || effects.Length == 0) {
            return false;
        }

        foreach (GeneralRingEffect effect in effects) {
            if (effect.IsPlaying) {
                return true;
            }
        }
        return false;
    }
}
