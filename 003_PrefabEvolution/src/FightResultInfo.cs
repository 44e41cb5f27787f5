/// <summary>
/// 战斗结果信息:用于和UI传值
/// </summary>
public class FightResultInfo 
{
    // 战斗详细信息
    public FightDetail detail;
    // 战斗数据统计信息
    public FightStatisticsMonitor statistics;
}
