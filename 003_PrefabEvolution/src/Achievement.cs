/*
 * Achievement categories and achievement states, all with explicit numbers.
 */
using UnityEngine;

public enum AchievementType{
	fight = 0,
	brilliance = 1,
	research = 2,
	other = 3,
	none = 4,
}
public enum AchievementState{
	None = 0,
	Unchecked = 1,
	Complete = 2,
	ReceiveReward = 3,
	Done = 4,
}
