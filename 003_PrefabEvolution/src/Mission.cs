/*
 * Represents one mission built from a MissionPrototype, holding one RequirementHandler for each
 * requirement in the prototype, with each handler using the mission as its host. Missions are
 * created only through the CreateMission factories and can be restored from server MissionData.
 * MissionMgr then assigns itself to the mission and starts listening. When a handler reports
 * progress, the mission checks all of its handlers and, once all are complete, marks itself done
 * and reports its id to MissionMgr. ToBuilder and UpdateProgress convert to and from MissionData,
 * pairing handlers with progress entries by position.
 */
using System.Collections.Generic;

using com.belnera.smash.proto;

/// <summary>
/// 任务。玩家登录后，就具有一个任务列表。当玩家达成任务达成条件后，
/// 就可以领取任务奖励。任务之间是没有先后关系的。几个任务之间的条
/// 件不冲突，如果条件相同或相交，那么会适当提示，服务器也会检验。
/// </summary>
public class Mission : IRequirementHost {
	/// <summary>
	/// 任务配置
	/// </summary>
	private MissionPrototype m_prototype;

	/// <summary>
	/// 任务逻辑处理者列表
	/// </summary>
	private List<RequirementHandler> m_requirementHandlers;

	/// <summary>
	/// 任务是否已完成
	/// </summary>
	private bool m_isCompleted = false;

	/// <summary>
	/// 任务管理
	/// </summary>
	private MissionMgr m_missionMgr;

	/// <summary>
	/// Private so that every instance passes through SetPrototype and has its handler list.
	/// </summary>
	private Mission() {
	}

	/// <summary>
	/// 创建任务
	/// </summary>
	/// <returns></returns>
	public static Mission CreateMission(MissionPrototype prototype) {
		// A null prototype gives a null mission, so callers must check the result.
		if (prototype == null) {
			return null;
		}

		Mission mission = new Mission();
		mission.SetPrototype(prototype);
		return mission;
	}

	public static Mission CreateMission(int missionId) {
		// If the id lookup gives null, the factory above returns null as well.
		MissionPrototype prototype = MissionPrototypeMgr.GetById(missionId);
		Mission mission = CreateMission(prototype);
		return mission;
	}

	public static Mission CreateMission(MissionData missionData) {
		if (missionData == null) {
			return null;
		}

		int missionId = missionData.missionId;
		Mission mission = CreateMission(missionId);

		if (mission == null) {
			return null;
		}

		// The result of UpdateProgress is ignored, so on an id or count mismatch the mission is
		// still returned with fresh progress.
		mission.UpdateProgress(missionData);
		return mission;
	}

	void SetPrototype(MissionPrototype prototype) {

		if (prototype == null) {
			CLog.LogWarning("Mission.SetPrototype() error. prototype is null");
			return;
		}

		m_prototype = prototype;

		// 初始化任务的响应检查器
		List<PropertyRequirement> requirements = m_prototype.GetRequirements();
		// A new list replaces any earlier handlers, and each handler points back to this mission.
		m_requirementHandlers = new List<RequirementHandler>();
		foreach (var requirement in requirements) {
			RequirementHandler handler = new RequirementHandler(requirement);
			handler.SetHost(this);
			m_requirementHandlers.Add(handler);
		}

		m_isCompleted = false;
	}

	public void SetMissionMgr(MissionMgr missionMgr) {
		m_missionMgr = missionMgr;
	}

	public int GetId() {
		return m_prototype.GetId();
	}

	public bool IsCompleted() {
		return m_isCompleted;
	}

	public MissionPrototype GetProperty() {
		return m_prototype;
	}

	/// <summary>
	/// Every condition must pass, so an empty condition list returns true.
	/// </summary>
	public bool CheckObtainConditions() {
		List<PropertyCondition> conditions = m_prototype.GetConditions();
		foreach (var condition in conditions) {
			if (ConditionHandler.Check(condition, null, null) == false) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// 接受此任务的第二次检查（第一次是开始检查前）用于服务器与客户端数据不同步的情况
	/// </summary>
	/// <returns><c>true</c>, if obtain conditions was rechecked, <c>false</c> otherwise.</returns>
	public bool RecheckObtainConditions() {
		List<PropertyCondition> conditions = m_prototype.GetConditions();

		foreach (var condition in conditions) {
			if (RecheckObtainCondition(condition) == false) {
				return false;
			}
		}

		return true;
	}

	/// 单条条件进行单独的检查,原来条件的检查实现在ConditionHandler.Check中做的.
	/// 因为现在对服务端与客户端数据不同步的情况进行重新检查,所以添加这个方法.
	bool RecheckObtainCondition(PropertyCondition c) {
		// Only aniform_style conditions are rechecked here; all other keywords count as passed.
		if (c.keyword.Equals("aniform_style") == false) {
			return true;
		}

		PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;
		int jockyCount = playerDataMgr.CharacterCount;

		// Passes if any character index from 0 to CharacterCount - 1 satisfies the style; with
		// zero characters it fails.
		for (int i = 0; i < jockyCount; ++i) {
			if (ConditionHandler.CheckAniformStyle(c, i)) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 开始侦听场景事件
	/// </summary>
	public void StartListen(GameEventMgr eventPool) {
		// Requires SetPrototype to have run so the handler list exists.
		foreach (var requirement in m_requirementHandlers) {
			requirement.StartListen(eventPool);
		}
	}

	/// <summary>
	/// 停止侦听场景事件
	/// </summary>
	public void StopListen(GameEventMgr eventPool) {
		foreach (var requirement in m_requirementHandlers) {
			requirement.StopListen(eventPool);
		}
	}

	public List<RequirementHandler> GetRequirementHandlers() {
		return m_requirementHandlers;
	}

	public int GetRequirementCount() {
		if (m_requirementHandlers == null) {
			return 0;
		}

		return m_requirementHandlers.Count;
	}

	/// <summary>
	/// 通知完成条件达成。
	/// </summary>
	public override void NotifiedRequirementsAchieved(RequirementHandler req) {
		// Once complete, later notifications do nothing, so MissionMgr hears only about the change
		// to complete.
		if (m_isCompleted) {
			return;
		}

		foreach (var requirement in m_requirementHandlers) {
			if (requirement.IsCompleted() == false) {
				return;
			}
		}

		m_isCompleted = true;
		// Requires a MissionMgr; AddMission sets it and RemoveMission clears it to null.
		m_missionMgr.BeNotifiedMissionCompleted(GetId());
	}

	/// <summary>
	/// 调试
	/// </summary>
	public void Output() {
		if (UnityEngine.Debug.isDebugBuild) {
			CLog.Log("-------------------------------------------------- " + UnityEngine.Time.time);
			CLog.Log("[mission] Id=" + GetId() + ", Name=" + m_prototype.LocalizedName() + ", isCompleted=" + m_isCompleted + " " + UnityEngine.Time.time);
			foreach (var requirement in m_requirementHandlers) {
				CLog.Log(requirement.ToString() + " " + UnityEngine.Time.time);
			}
		}
	}

	/// <summary>
	/// Example: with 3 handlers and 2 progress entries, the method logs a warning, returns false
	/// and changes nothing. On success, the completion flag is copied from the data rather than
	/// computed from the handlers.
	/// </summary>
	public bool UpdateProgress(MissionData data) {
		if (GetId() != data.missionId) {
			CLog.LogWarning("Mission.UpdateProgress() error. Id is not equal.");
			return false;
		}

		int requirementCount = GetRequirementCount();
		int progressCount = data.progresses.Count;
		if (requirementCount != progressCount) {
			CLog.LogWarning("Mission.UpdateProgress() error. requirementCount != progressCount");
			return false;
		}

		for (int i = 0; i < requirementCount; ++i) {
			RequirementHandler handler = m_requirementHandlers[i];
			RequirementProgressData progress = data.progresses[i];
			handler.SetProgress(progress);
		}

		m_isCompleted = data.isCompleted;

		return true;
	}

	public MissionData ToBuilder() {
		MissionData missionData = new MissionData();

		missionData.missionId = GetId();

		// Progress entries follow handler order, which UpdateProgress relies on when it pairs them
		// by index.
		foreach (var handler in m_requirementHandlers) {
			RequirementProgressData progressData = handler.GetProgress();
			missionData.progresses.Add(progressData);
		}

		missionData.isCompleted = m_isCompleted;

		return missionData;
	}

	/// <summary>
	/// Marks everything complete without notifying MissionMgr, so no completion event is raised.
	/// </summary>
	public void DebugComplete() {
		foreach (var handler in m_requirementHandlers) {
			handler.DebugComplete();
		}
		m_isCompleted = true;
	}
}
