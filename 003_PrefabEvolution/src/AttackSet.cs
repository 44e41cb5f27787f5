/*
 * One attack sequence of the opponent, as CombatSequenceMgr builds it: FightMgr turns the moves,
 * in order, into the opponent controller's attack queue.
 */
public class AttackSet
{
	public AttackMove[] moves;
}
