/*
 * The running fight: both fighters' runtimes, the result record that is committed to the server,
 * the number of rounds started and the opponent's current attack set.
 */
public class FightContext
{
	public FightRuntimeInfo player;
	public FightRuntimeInfo opponent;
	public FightDetail detail;
	public int fightCount;
	public AttackSet attackSet;
}
