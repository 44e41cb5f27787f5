/*
 * Shows one mission row (icon, text, progress bar and rewards), filled by Set from UIMissionMgr or
 * after its mission is replaced. Every item listens to static events, so the handlers filter by
 * index or id. OnCompleteSelect focuses the reward button of the chosen row only. OnMissionNew for
 * this row's old id shows the reward box and, 1.5 s later, slides the row out. When that slide
 * finishes, the row is refilled with the new mission and slid back in, MissionOver is sent upward,
 * and the reward-request state is ended.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMissionItem : MonoBehaviour {
	
	
	public int id;
	
	public UISprite icon;
	public UILabel title;
	public UILabel desc;
	public UISlider slider;
	public UILabel sliderLabel;
	
	public GameObject rewardLabel;
	public UISprite focuseSprite;
	public GameObject complete;
	public GameObject background;
	public GameObject completionEffect;
	
	private bool missionFinished;
	private List<PropertyReward> m_rewards;
    
    public Transform rewardRoot;
    public Vector3 unCompleteRewardPos;
    public Vector3 completeRewardPos;
    
    public TUIKey buttonReward;
    public UIMissionReward missionReward;
    public UIMissionReward otherMissionReward;

    private Mission tempNewMission;
    /// <summary>
    /// Marks that this item started the slide-out; OnAnimFinished reaches every item, and only the
    /// starter reacts.
    /// </summary>
    private bool m_isPlayingAnim;
    
	/// <summary>
	/// Stays -1 until the indexed Set runs; the short Set overload logs an error and does nothing
	/// before then.
	/// </summary>
	private int index = -1;
	
	public void SetRewards (List<PropertyReward> reward)
	{
		m_rewards = reward;
	}
	
	private void OnEnable () {
		MissionMgr.OnMissionNew += HandleOnMissionNew;
        UIMissionMgr.OnCompleteSelect += HandleOnCompleteSelect;
        UIMissionAnimMgr.OnAnimFinished += HandleOnAnimFinished;
        m_isPlayingAnim = false;
	}

    private void HandleOnCompleteSelect(int selectIndex)
    {
        if (index == selectIndex)
        {
            buttonReward.OnFocus(true);
        }
        else
        {
            buttonReward.OnFocus(false);
        }
    }

	private void OnDisable ()
	{
		MissionMgr.OnMissionNew -= HandleOnMissionNew;
        UIMissionMgr.OnCompleteSelect -= HandleOnCompleteSelect;
        UIMissionAnimMgr.OnAnimFinished -= HandleOnAnimFinished;
	}
	
	private void  OnFocus (bool focuse)
	{
		if (focuse == true)
		{
			SendMessageUpwards("FocusItem",index);
		}
	}

	private void  OnClick ()
	{
		SendMessageUpwards("FocusItem",index);
	}
	
	public void Set (int _id,string _icon, string _title, string _desc,int _missionFinishNum, int _missionTotalNum, int _rewardNum, bool isComplete) {
		if (index < 0)
		{
			CLog.LogError("[UIMissionMgr] index < 0");
			return;
		}
		
		Set(index,_id,_icon,_title,_desc,_missionFinishNum, _missionTotalNum,_rewardNum,isComplete);
	}
	
    /// <summary>
    /// Set Mission Item
    /// </summary>
    /// <param name="_index">Item Index</param>
    /// <param name="_id">Mission Proto Id</param>
    /// <param name="_icon">Mission Icon</param>
    /// <param name="_title">Mission Title</param>
    /// <param name="_desc">Mission Description</param>
    /// <param name="_missionFinishNum">Finisher Amount</param>
    /// <param name="_missionTotalNum">Required Amount</param>
	public void Set (int _index,int _id,string _icon, string _title, string _desc,int _missionFinishNum, int _missionTotalNum, int _rewardNum, bool isComplete)
	{
		index 				= _index;
		id = _id;
        icon.spriteName 	= _icon;
        title.text 			= _title;
        desc.text 			= _desc;
        // Progress as a fraction, e.g. 3 of 5 gives a slider value of 0.6 and the label "3/5".
        slider.sliderValue 	= _missionFinishNum / (float)_missionTotalNum;
        sliderLabel.text   	= _missionFinishNum + "/" + _missionTotalNum;

        // Slot visibility must be set before SetRewards fills the slots, since UIMissionReward
        // only writes slots within this count.
        missionReward.Set(_rewardNum);
        otherMissionReward.Set(_rewardNum);
		
		// When reached from the pause screen, a complete mission only gets a full bar (total/total
		// = 1) and no complete mark, so missionFinished is not set here and RequestReward returns
		// early.
		if (TUIScreenMgr.Instance.GetPrevScreen() == UIObjects.UIScreen.ScreenPause)
		{
			//pausemenu
			if (isComplete == true)
			{
				slider.sliderValue = _missionTotalNum / (float)_missionTotalNum;
			}
		}
		else
		{
			if (isComplete == true)
			{
				SetCompleteMark();
			}
		}
	}

	private void SetCompleteMark()
	{
		complete.SetActive(true);
        slider.gameObject.SetActive(false);
        background.SetActive(false);
        
        missionFinished = true;
        rewardLabel.SetActive (false);

        otherMissionReward.SetComplete();
		buttonReward.OnFocus(false);
	    // The completion effect and highlight sound follow half a second after the mark appears.
	    Invoke("NotifyComplete",0.5f);
		
	}

    /// <summary>
    /// Undoes SetCompleteMark so a replacing mission starts from the uncompleted layout; Set
    /// re-applies the mark if the new mission is already complete.
    /// </summary>
    private void RevertCompleteMark()
    {
        complete.SetActive(false);
        slider.gameObject.SetActive(true);
        background.SetActive(true);
        rewardLabel.SetActive(true);
        rewardRoot.localPosition = unCompleteRewardPos;
        missionFinished = false;
    }
	private void NotifyComplete()
	{
		NGUITools.AddChild(gameObject, completionEffect);
		SoundMgr.PlayHighLightSound();
	}
	
	/// <summary>
	/// Asks for the reward only for a finished mission, not when reached from the pause screen, and
	/// only if the client state machine accepts the begin trigger. HandleOnAnimFinished fires the
	/// matching end trigger.
	/// </summary>
	public void RequestReward ()
	{
		if (!missionFinished)
		    return;

		if (TUIScreenMgr.Instance.PreviousScreen == UIObjects.UIScreen.ScreenPause)
		    return;

        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.RequestMissionRewardBegin))
            return;

        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.RequestMissionRewardBegin);
        
		MissionMgr missionMgr = PlayerDataMgr.Instance.GetMissionMgr();
		missionMgr.RequestRewards(id);
	}
	

	private void HandleOnMissionNew(Mission mission, int oldMissionId)
	{
		// Every item hears this event; only the row whose mission was replaced (oldMissionId
		// equals id) reacts.
		if (mission == null || oldMissionId != id )
		{
			return;
		}

        if (m_rewards != null)
        {
            MessageBox.ShowReward(m_rewards);
        }

        tempNewMission = mission;
        // The new mission is held until the slide-out finishes; SwitchMission runs 1.5 s after the
        // reward box is shown.
        Invoke("SwitchMission",1.5f);
	}

    private void SwitchMission()
    {
        UIMissionAnimMgr.MoveToAnimItem startToLeft = UIMissionAnimMgr.Instance.GetAnimItem("ItemMoveOut");
        // Only the x of the ItemMoveOut target is kept; y and z are this row's, so the row slides
        // horizontally.
        startToLeft.moveTargetPosition = new Vector3(startToLeft.moveTargetPosition.x,transform.localPosition.y,transform.localPosition.z);
        startToLeft.target = gameObject;
        m_isPlayingAnim = true;
        UIMissionAnimMgr.Instance.PlayMoveToAnim(startToLeft);
        PlaySound();
    }

    private void PlaySound()
    {
        SoundMgr.PlayChamberMoveSound();
    }

    private void HandleOnAnimFinished(string obj)
    {
        if (!m_isPlayingAnim)
            return;
        
        m_isPlayingAnim = false;
        if (gameObject == null)
            return;

        // With no pending mission, the row is simply hidden.
        if (tempNewMission == null)
        {
            gameObject.SetActive(false);
            return;
        }

        if (obj == "ItemMoveOut")
        {
            MissionPrototype proto = tempNewMission.GetProperty();
            string icon = proto.GetIcon();
            string title = proto.LocalizedName();
            string desc = proto.LocalizedDesc();
			
            List<RequirementHandler> requirementHandlers = tempNewMission.GetRequirementHandlers();
            // Only the first requirement drives the progress bar and label.
            RequirementHandler requirementHandler = requirementHandlers[0];
            int requiredValue = requirementHandler.GetRequiredValue();
            int progressValue = requirementHandler.GetProgressValue();
			
            List<PropertyReward> rewards = proto.GetRewards();
            RevertCompleteMark();
            
            Set(proto.GetId(), icon, title, desc, progressValue, requiredValue, rewards.Count, tempNewMission.IsCompleted());
            m_rewards = rewards;

            missionReward.SetRewards(rewards);
            otherMissionReward.SetRewards(rewards);

            UIMissionAnimMgr.MoveToAnimItem startToOffScreen = UIMissionAnimMgr.Instance.GetAnimItem("ItemMoveIn");
            startToOffScreen.moveTargetPosition = new Vector3(startToOffScreen.moveTargetPosition.x, transform.localPosition.y, transform.localPosition.z);
            // The slide-in starts and ends at this row's height.
            startToOffScreen.startPos.y = transform.localPosition.y;
            startToOffScreen.target = gameObject;
            UIMissionAnimMgr.Instance.PlayMoveToAnim(startToOffScreen);
            PlaySound();
        }

        tempNewMission = null;

        // Reached after any animation this row started, so UIMissionMgr clears this index and
        // refocuses the next completed mission while the slide-in plays.
        SendMessageUpwards("MissionOver", index);
        
        if (ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.RequestMissionRewardEnd))
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.RequestMissionRewardEnd);
    }
}
