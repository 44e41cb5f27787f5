/*
 * Base of the events FightMgr.onFightEvent carries. Listeners tell the kinds apart by their exact
 * type. isPlayer names the side the event happened to, val is the amount (negative for damage)
 * and ability is the ability involved, if any.
 */
public class BaseEventArgs
{
	public bool isPlayer;
	public int val;
	public AbilityPrototype ability;

	public BaseEventArgs(bool isPlayer, int val, AbilityPrototype ability)
	{
		this.isPlayer = isPlayer;
		this.val = val;
		this.ability = ability;
	}
}
