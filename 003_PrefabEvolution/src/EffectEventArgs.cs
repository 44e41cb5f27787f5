/*
 * One applied ability or buff effect. AbilityHelper stamps the source buff on the events of a
 * buff's effects after they have run.
 */
public class EffectEventArgs : BaseEventArgs
{
	public AbilityEffect effect;
	public BuffPrototype buff;

	public EffectEventArgs(bool isPlayer, int val, AbilityPrototype ability, AbilityEffect effect)
		: base(isPlayer, val, ability)
	{
		this.effect = effect;
	}
}
