/*
 * Keeps the most recently awoken instance in a static field, so ActiveMission can activate the
 * mission object and place its navigable element in slot 1 of section while the tutorial is
 * pending.
 */
using UnityEngine;

public class TutorialMissionActiviter : MonoBehaviour 
{
	public GameObject missionObject;
	public UINavigableSection section;
	
	public static TutorialMissionActiviter s_instance;
	void Awake()
	{
		s_instance = this;
	}
	public static void ActiveMission()
	{
		if(s_instance == null)
		{
			return;
		}
		if(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.MissionTutorialStart) && !ScriptMarkMgr.IsOver(ScriptMark.TutorialMission))
		{
			GameObject missionObj = s_instance.missionObject;
			if(!missionObj.activeSelf)
			{
				missionObj.SetActive(true);
			}
			s_instance.section.elements[1] = missionObj.GetComponent<UINavigableElement>();
		}
	}
}
