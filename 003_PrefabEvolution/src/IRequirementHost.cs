using UnityEngine;

/// <summary>
/// 需求宿主接口。需求已完成时，需求处理者会通知宿主
/// </summary>
public abstract class IRequirementHost {
	/// <summary>
	/// 通知宿主，需求处理者RequirementHandler的需求已完成.
	/// </summary>
	/// <param name="req">RequirementHandler</param>
	public abstract void NotifiedRequirementsAchieved(RequirementHandler req);
}
