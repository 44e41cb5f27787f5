/*
 * Owns the player's current missions and connects them to GameEventMgr and the server request
 * helpers. Missions are loaded through Set, either from server MissionData or from plain ids. Each
 * added mission gets this manager and starts listening on whatever event pool SetEventPool has
 * stored at that moment. A completed mission calls BeNotifiedMissionCompleted, which raises the
 * static OnMissionComplete that GameEventMgr forwards. Player data events trigger the first
 * mission request and recheck obtain conditions after a character change; Dispose removes those
 * subscriptions.
 */
using System;
using System.Collections.Generic;

using com.belnera.smash.proto;

/// <summary>
/// 任务管理器
/// </summary>
public class MissionMgr : IDisposable {

	private List<Mission> m_missions;
	private GameEventMgr m_eventMgr;

	/// <summary>
	/// Static, so subscribers hear completions from every MissionMgr instance.
	/// </summary>
	public static event Action<Mission> OnMissionComplete;
	public static event Action<Mission, int> OnMissionNew;	//新的Mission, 旧的Missionid

	public MissionMgr() {
		m_missions = new List<Mission>();

		// These subscriptions stay in place until Dispose is called.
		PlayerDataMgr.Instance.onUserDataLoaded += HandleonUserDataLoaded;

		// 来开人员改装时任务内容，切换来开人员时任务内容
		PlayerDataMgr.Instance.onCurrentCharacterChanged += HandleonCurrentCharacterChanged;
		CharacterInfoPanel.OnAniformEjected += HandleOnAniformEjected;
	}

	public void Dispose() {
		PlayerDataMgr.Instance.onUserDataLoaded -= HandleonUserDataLoaded;

		PlayerDataMgr.Instance.onCurrentCharacterChanged -= HandleonCurrentCharacterChanged;
		CharacterInfoPanel.OnAniformEjected -= HandleOnAniformEjected;
	}

	/// <summary>
	/// Example: with division 0 and the tutorial flag unset, nothing is sent; with division 0 and
	/// the flag set, or with division 1 or higher, the first request goes out. An already loaded
	/// mission list also skips the request.
	/// </summary>
	private void HandleonUserDataLoaded() {
		if (GetMissionCount() > 0) {
			return;
		}

		int devision = PlayerDataMgr.Instance.ClassDivision;
		bool tutorialstarted = PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.MissionTutorialStart);
		if (devision < 1 && tutorialstarted == false) {
			return;
		}

		//! 向服务器请求第一次的mission数据.
		MissionReqRsp.SendMissionRequestReq();
	}

	private void HandleonCurrentCharacterChanged() {
		RecheckAllMissions();
	}

	private void HandleOnAniformEjected(bool isCurrentCharacterChanged) {
		if (isCurrentCharacterChanged == false) {
			RecheckAllMissions();
		} else {
			//onCurrentCharacterChanged会检查,这个地方只要检查激活条件,不要检查完成条件.
		}
	}

	/// <summary>
	/// Stops at the first mission whose recheck fails and then sends one check request; an empty
	/// list or a full pass sends nothing.
	/// </summary>
	private void RecheckAllMissions() {
		bool failed = true;

		foreach (var mission in m_missions) {
			if (mission.RecheckObtainConditions() == false) {
				failed = false;
				break;
			}
		}

		if (failed == false) {
			MissionReqRsp.SendMissionCheckReq();
		}
	}

	public void SetEventPool(GameEventMgr eventPool) {
		m_eventMgr = eventPool;
	}

	public GameEventMgr GetEventPool() {
		return m_eventMgr;
	}

	public int GetMissionCount() {
		return m_missions.Count;
	}

	private int GetMissionCountOfDifficulty(int difficulty) {
		int count = 0;
		foreach (var mission in m_missions) {
			MissionPrototype prototype = mission.GetProperty();
			if (prototype.GetDifficulty() == difficulty) {
				count++;
			}
		}

		return count;
	}

	/// <summary>
	/// The mission is listed before it gets its manager and starts listening, so a completion
	/// during listening can find it through FindMission.
	/// </summary>
	public bool AddMission(Mission mission) {
		if (mission == null) {
			return false;
		}

		m_missions.Add(mission);
		mission.SetMissionMgr(this);
		mission.StartListen(m_eventMgr);

		return true;
	}

	public bool RemoveMission(Mission mission) {
		if (mission == null) {
			return false;
		}

		// Only missions that were really in the list are detached and stop listening.
		bool success = m_missions.Remove(mission);
		if (success == false) {
			return false;
		}

		mission.StopListen(m_eventMgr);
		mission.SetMissionMgr(null);
		return true;
	}

	public bool RemoveMission(int missionId) {
		Mission mission = FindMission(missionId);
		return RemoveMission(mission);
	}

	public void ClearMissions() {
		int count = GetMissionCount();
		// Walks backwards because each RemoveMission shrinks the list; a forward index would skip
		// entries.
		for (int i = count - 1; i >= 0; --i) {
			Mission mission = GetMissionByIndex(i);
			RemoveMission(mission);
		}
	}

	/// <summary>
	/// Returns the first match, so with duplicate ids the later missions can't be found.
	/// </summary>
	public Mission FindMission(int missionId) {
		foreach (var mission in m_missions) {
			if (mission.GetId() == missionId) {
				return mission;
			}
		}

		return null;
	}

	public Mission GetMissionByIndex(int index) {
		if (index < 0 || index >= GetMissionCount()) {
			return null;
		}

		return m_missions[index];
	}

	/// <summary>
	/// Returns false for an unknown or unfinished mission; otherwise it logs the mission and raises
	/// OnMissionComplete with the Mission object.
	/// </summary>
	public bool BeNotifiedMissionCompleted(int missionId) {
		Mission mission = FindMission(missionId);
		if (mission == null) {
			CLog.LogWarning("BeNotifiedMissionCompleted() error: Can't find mission " + missionId);
			return false;
		}

		if (mission.IsCompleted() == false) {
			CLog.LogWarning("BeNotifiedMissionCompleted() error: mission " + missionId + " isn't completed.");
			return false;
		}

		//! 的确有任务完成的情况
		if (UnityEngine.Debug.isDebugBuild) {
			CLog.Log ("FinishMission: " + missionId);
		}

		mission.Output();

		if (OnMissionComplete != null) {
			OnMissionComplete(mission);
		}

		return true;
	}

	/// <summary>
	/// Checks on the client with localized message boxes before the server is asked for rewards.
	/// </summary>
	public void RequestRewards(int missionId) {
		Mission mission = FindMission(missionId);
		if (mission == null) {
			MessageBox.Show(Localization.Localize("Mission_Reward_Fail_MissionNotExist"));
			return;
		}

		if (mission.IsCompleted() == false) {
			MessageBox.Show(Localization.Localize("Mission_Reward_Fail_MissionNotComplete"));
			return;
		}

		// 向服务器发送验证
		MissionReqRsp.SendMissionRewardReq(missionId);
	}

	/// <summary>
	/// 调试
	/// </summary>
	public void Output() {
		foreach (var mission in m_missions) {
			mission.Output();
		}
	}

	/// <summary>
	/// Static helper that raises OnMissionNew with the replacement mission and the id it replaces.
	/// </summary>
	public static void NotifyEventMissionNew(Mission mission, int oldMissionId) {
		if (OnMissionNew != null) {
			OnMissionNew(mission, oldMissionId);
		}
	}


	/// <summary>
	/// Replaces the whole list: old missions stop listening first, and entries whose creation fails
	/// are skipped.
	/// </summary>
	public void Set(List<MissionData> missionDatas) {
		ClearMissions();

		foreach (var item in missionDatas) {
			Mission mission = Mission.CreateMission(item);
			if (mission == null) {
				continue;
			}

			AddMission(mission);
		}
	}

	public void Set(List<int> missionIds) {
		ClearMissions();

		foreach (var missionId in missionIds) {
			Mission mission = Mission.CreateMission(missionId);
			if (mission != null) {
				AddMission(mission);
			}
		}
	}

	/// <summary>
	/// The returned list follows mission order, and each entry is built by Mission.ToBuilder.
	/// </summary>
	public List<MissionData> ToBuilder() {
		List<MissionData> missionList = new List<MissionData>();

		foreach (var mission in m_missions) {
			MissionData missionData = mission.ToBuilder();
			missionList.Add(missionData);
		}

		return missionList;
	}

	public List<int> GetMissionIds() {
		List<int> missionIds = new List<int>();

		foreach (var mission in m_missions) {
			int missionId = mission.GetId();
			missionIds.Add(missionId);
		}

		return missionIds;
	}

	/// <summary>
	/// An index out of range is ignored; debug completion does not notify anyone.
	/// </summary>
	public void DebugCompleteMission(int index) {
		Mission mission = GetMissionByIndex(index);
		if (mission == null) {
			return;
		}

		mission.DebugComplete();
	}

	public void DebugCompleteAllMissions() {
		//! 调试完成所有的任务,可以出现一个,领取一个,然后再出现一个的情况
		foreach (var mission in m_missions) {
			mission.DebugComplete();
		}
	}
}
