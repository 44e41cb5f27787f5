/*
 * What an attack did when it connected. The attacking AnimationController sends it upwards as
 * OnAttackHit, FightStage hands it to the other fighter's controller as OnBeHit, and that
 * controller raises onHit with it. isPlayer tells whether the player was the attacker.
 */
public class AttackHitEvent
{
	public bool isPlayer;
	public AnimationController.Result result;
	public AttackDirection attackDirection;
	/// <summary>
	/// The object queued with the attack, an AttackMove in a fight.
	/// </summary>
	public object passby;
	/// <summary>
	/// Set by ForceBeHit, where no attack connected at all.
	/// </summary>
	public bool forcedBeHit;
}
