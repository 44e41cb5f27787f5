/*
 * An attack outcome: block, dodge, deflect, hit, stun and the like.
 */
public class FightEventArgs : BaseEventArgs
{
	public AttackResult result;
	public FightEventFlag flag;

	public FightEventArgs(bool isPlayer, int val, AbilityPrototype ability, AttackResult result, FightEventFlag flag)
		: base(isPlayer, val, ability)
	{
		this.result = result;
		this.flag = flag;
	}
}
