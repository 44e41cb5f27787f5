/// <summary>
/// Fight types under the names the arena screens give them; the infinite fight is the pit fight.
/// </summary>
public static class OppoentFightType
{
    public const ScreenOpponentMgr.FightType INFINITY = ScreenOpponentMgr.FightType.PIT_FIGHT;
}
