/// <summary>
/// Reward modes: daily reward or milestone bonus, with DailyReward as the default.
/// </summary>
public enum RewardMode
{
    DailyReward,
    MilestoneBonus,
}
