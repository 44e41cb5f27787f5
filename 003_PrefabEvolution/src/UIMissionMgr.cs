/*
 * Rebuilds the mission list each time this object is enabled. Old rows are destroyed, one row per
 * mission is created from the template, and each row's navigation element goes into this object's
 * navigable section. The missions are kept in m_missions, and the first completed one is focused;
 * its index is broadcast through OnCompleteSelect so the matching row focuses its reward button.
 * When a row reports MissionOver, its slot is set to null and focus moves to the next completed
 * mission. OnUILoaded is raised after the grid is repositioned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIMissionMgr : MonoBehaviour {
    
    public GameObject templateMissionItem;
    public Transform itemRoot;
    public UILabel hint;
    
    public event Action OnUILoaded;
    public static event Action<int> OnCompleteSelect;

    private void  OnEnable()
    {
        InitUI();
    }
    
    private Mission[] m_missions;
    
    private void InitUI ()
    {
        ClearMissionUI();

        MissionMgr missionMgr = PlayerDataMgr.Instance.GetMissionMgr();
        int missionCount = missionMgr.GetMissionCount();
        UINavigableSection navSection = GetComponent<UINavigableSection>();
        navSection.elements = new UINavigableElement[missionCount];

        // The array is reused when the count is unchanged; every slot is overwritten by the loop
        // below.
        if (m_missions == null || m_missions.Length != missionCount)
        {
            m_missions = new Mission[missionCount];
        }

        bool hasCompleteMission = false;
        for (int i = 0; i < missionCount; ++i)
        {
            Mission mission = missionMgr.GetMissionByIndex(i);
            
            navSection.elements[i] = CreateItem(mission, i);
            m_missions[i] = mission;
            if (mission.IsCompleted())
            {
                hasCompleteMission = true;
            }
        }


        // The hint shows only when reached from the pause screen with at least one completed
        // mission.
        if (TUIScreenMgr.Instance.GetPrevScreen() == UIObjects.UIScreen.ScreenPause && hasCompleteMission )
        {
            hint.gameObject.SetActive(true);
        }
        else
        {
            hint.gameObject.SetActive(false);
        }
        FocusItem(0);
        
		GetComponent<UIGrid>().Reposition();
		
        if (OnUILoaded != null)
        {
            OnUILoaded();
        }
    }

    private void ClearMissionUI()
    {
        int childCount = itemRoot.childCount;
        // Walks backwards and destroys at once, so child indices stay valid and the grid
        // repositions without the old rows.
        for (int i = childCount -1; i >= 0; --i)
        {
            DestroyImmediate(itemRoot.GetChild(i).gameObject);
        }
    }
	
	private UINavigableElement CreateItem (Mission mission, int index)
	{
		Transform _trans = itemRoot.transform;
		GameObject _mission = Instantiate(templateMissionItem) as GameObject;
		
		if (_mission == null)
        {
            return null;
        }
		
		// Zero-padded name, e.g. index 7 gives MissionItem_007.
		_mission.name = "MissionItem_" + index.ToString("000");
		Transform _transMission = _mission.transform;
		
		// Assigning Transform.parent keeps the world transform, which changes localScale; the
		// template's scale is restored after reparenting.
		Vector3 scale = _transMission.localScale;
		_transMission.parent = _trans;
		_transMission.localScale = scale;
		_transMission.localPosition = Vector3.zero;
		
        MissionPrototype proto = mission.GetProperty();
        string icon = proto.GetIcon();
        string title = proto.LocalizedName();
		string desc = proto.LocalizedDesc();
		
        List<RequirementHandler> requirementHandlers = mission.GetRequirementHandlers();
        RequirementHandler requirementHandler = requirementHandlers[0];
        int requiredValue = requirementHandler.GetRequiredValue();
        int progressValue = requirementHandler.GetProgressValue();

        List<PropertyReward> rewards = proto.GetRewards();
        
        UIMissionItem uiMission = _transMission.GetComponent<UIMissionItem>();
        
        // Set must come before SetRewards because it decides how many reward slots are active.
        uiMission.Set(index, proto.GetId(), icon, title, desc,progressValue, requiredValue, rewards.Count,mission.IsCompleted());
        uiMission.SetRewards(rewards);

        uiMission.missionReward.SetRewards(rewards);
        uiMission.otherMissionReward.SetRewards(rewards);

        return uiMission.GetComponent<UINavigableElement>();
	}
	
	private void FocusItem(int index)
	{
		UINavigableSection navSection = GetComponent<UINavigableSection>();
	    int idx = 0;
        // Picks the first non-null completed mission, e.g. [open, done, done] gives 1. If none is
        // found, idx reaches the length and falls back to 0.
        foreach (Mission m in m_missions)
        {
            if (m != null)
            {
                if (m.IsCompleted() )
                {
                    break;
                }
            }
            idx++;
        }
        if (idx >= m_missions.Length)
        {
            idx = 0;
        }

	    // The event goes out even when the selection is unchanged, so rows still update their
	    // reward-button focus.
	    if (OnCompleteSelect != null)
        {
            OnCompleteSelect(idx);
        }
		if (idx == navSection.currentSelectionIndex)
		    return;
        navSection.currentSelectionIndex = idx;
		
		for (int i = 0; i < navSection.ElementCount; ++i)
		{
            if (i == idx)
            {
                navSection.SetFocus(i, true);
            }
            else
            {
                navSection.SetFocus(i, false);
            }
		}
	}

    private void MissionOver(int index)
    {
        if (m_missions != null && index >=0 && index < m_missions.Length)
        {
            // FocusItem skips null entries, so the replaced mission no longer takes focus.
            m_missions[index] = null;
            FocusItem(index);
        }
    }

}
