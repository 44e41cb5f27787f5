using System.Collections.Generic;
using FileHelpers;

/// <summary>
/// 任务实体类
/// </summary>
[IgnoreFirst]
[IgnoreEmptyLines]
[DelimitedRecord(",")]
public class MissionEntry {

	/// <summary>
	/// 任务Id
	/// </summary>
	public int id;

	/// <summary>
	/// 任务名称
	/// </summary>
	public string name;

	/// <summary>
	/// 任务描述
	/// </summary>
	public string description;

	/// <summary>
	/// 任务图标
	/// </summary>
	public string icon;

	/// <summary>
	/// 任务难度
	/// </summary>
	public int difficulty;

	/// <summary>
	/// 任务条件
	/// </summary>
	public string conditions;

	/// <summary>
	/// 任务需求
	/// </summary>
	public string requirements;

	/// <summary>
	/// 任务提示
	/// </summary>
	[FieldNullValue(typeof(string), "")]
	public string tips;

	/// <summary>
	/// 任务奖励
	/// </summary>
	public string rewards;
	/// <summary>
	/// 是否只能由服务器检查
	/// </summary>
	public int serverCheck;

	public MissionEntry() {
	}

	public List<PropertyCondition> ParseConditions() {
		return PropertyParser.ParseConditions(conditions);
	}

	public List<PropertyRequirement> ParseRequirements() {
		return PropertyParser.ParseRequirements(requirements);
	}

	public List<PropertyReward> ParseRewards() {
		return PropertyParser.ParseRewards(rewards);
	}

	public bool IsServerCheck() {
		bool ret = serverCheck == 0 ? false : true;
		return ret;
	}

}
