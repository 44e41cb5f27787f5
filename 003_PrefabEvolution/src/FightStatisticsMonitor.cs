/*
 * Accumulates per-fight statistics from FightMgr's events: damage and healing totals, defence
 * outcome counts, special-move counts and a FightRecord. The constructor subscribes to the
 * manager's ready and fight events, and each ready event calls Reset, which zeroes the counters
 * and replaces fightRecord, so the numbers cover one fight. Fight events are dispatched by exact
 * runtime type to a result handler or an effect handler, and several outcomes also raise the
 * public events with the triggering FightEventArgs. fightRecord stays null until the first ready
 * event, so members that use it need that event to have happened.
 */
using System;

public class FightStatisticsMonitor
{
	/// <summary>
	/// These events fire right after their matching counter is incremented, and handlers receive
	/// the event args that caused it.
	/// </summary>
	public event Action<FightEventArgs> onBonusAttack;
	public event Action<FightEventArgs> onSpecialWhenNotStun;
	public event Action<FightEventArgs> onSpecialCounterSpecial;
	public event Action<FightEventArgs> onPerfectBlockSpecial;
	public event Action<FightEventArgs> onPerfectDodgeSpecial;

	private int m_damageDealt;
	private int m_damageReceived;
	private int m_playerHeal;
	private int m_opponentHeal;

	private int m_specialWhenNotStunCount;
	private int m_specialCounterSpecialCount;
	private int m_perfectBlockSpecialCount;
	private int m_perfectDodgeSpecialCount;
	private int m_bonusAttackCount;
	private int m_playerBeHitBySpecialCount;
	private int m_specialWhenStunCount;

	/// <summary>
	/// Set true by a FightWithController result and cleared only by Reset.
	/// </summary>
	private bool m_fightWithController;

	private int m_perfectDefenceCount;
	private int m_failDefenceCount;
	private int m_successDefenceCount;
	private int m_regularAttackCount;
	private int m_scrapAttackCount;

	/// <summary>
	/// Replaced with a new instance on every fight-ready event; a reference taken earlier keeps the
	/// previous fight's data.
	/// </summary>
	public FightRecord fightRecord;

	public FightStatisticsMonitor(FightMgr mgr)
	{
		mgr.onFightReady += this.OnFightReady;
		mgr.onFightEvent += this.OnFightEvent;
	}
	
	public int DamageDealt
	{
		get { return m_damageDealt; }
	}

	public int DamageReceived
	{
		get { return m_damageReceived; }
	}

	public int PlayerHeal
	{
		get { return m_playerHeal; }
	}

	public int OpponentHeal
	{
		get { return m_opponentHeal; }
	}

	public int SpecialWhenNotStunCount
	{
		get { return m_specialWhenNotStunCount; }
	}

	public int SpecialCounterSpecialCount
	{
		get { return m_specialCounterSpecialCount; }
	}

	public int PerfectBlockSpecialCount
	{
		get { return m_perfectBlockSpecialCount; }
	}

	public int PerfectDodgeSpecialCount
	{
		get { return m_perfectDodgeSpecialCount; }
	}

	public int BonusAttackCount
	{
		get { return m_bonusAttackCount; }
	}

	public int PlayerBeHitBySpecialCount
	{
		get { return m_playerBeHitBySpecialCount; }
	}

	public int SpecialWhenStunCount
	{
		get { return m_specialWhenStunCount ; }
	}

	public bool FightWithController
	{
		get { return m_fightWithController; }
	}

	/// <summary>
	/// Public so callers outside the event path can count this case; like the SpecialWhenNotStun
	/// result, it increments the counter and raises onSpecialWhenNotStun.
	/// </summary>
	public void AddSpecialWhenNotStunCount(FightEventArgs fightArgs)
	{
		m_specialWhenNotStunCount ++;
		if(onSpecialWhenNotStun != null)
			onSpecialWhenNotStun(fightArgs);
	}

public int PerfectDefenceCount
	{
		get { return m_perfectDefenceCount; }
	}

	public int SuccessDefenceCount
	{
		get { return m_successDefenceCount; }
	}
		
	/// <summary>
	/// Failed block and deflect results, plus dodge failures reported through DoDodgeFail.
	/// </summary>
	public int FialDefenceCount
	{
		get { return m_failDefenceCount; }
	}

	/// <summary>
	/// Incremented only by CounterAttack results.
	/// </summary>
	public int RegularAttackCount
	{
		get { return m_regularAttackCount; }
	}

	public int ScrapAttackCount
	{
		get { return m_scrapAttackCount;}
	}

	/// <summary>
	/// Scrap attacks are counted only through this call; the event handlers never touch this
	/// counter.
	/// </summary>
	public void DoScrapAttack ()
	{
		m_scrapAttackCount ++;
	}

	/// <summary>
	/// The event switch has no dodge-failure case, so failed dodges reach both the fail counter and
	/// fightRecord only through this call.
	/// </summary>
	public void DoDodgeFail()
	{
		m_failDefenceCount ++;
		fightRecord.DodgeFail();
	}

	/// <summary>
	/// Reads through fightRecord, so a fight-ready event must have run first.
	/// </summary>
	public int ComboCount
	{
		get { return fightRecord.comboCount; }
	}

	private void Reset()
	{
		m_damageDealt = 0;
		m_damageReceived = 0;
		m_playerHeal = 0;
		m_opponentHeal = 0;

		m_specialWhenNotStunCount = 0;
		m_specialCounterSpecialCount = 0;
		m_perfectBlockSpecialCount = 0;
		m_perfectDodgeSpecialCount = 0;
		m_bonusAttackCount = 0;
		m_playerBeHitBySpecialCount = 0;
		m_specialWhenStunCount = 0;

		m_fightWithController = false;

		fightRecord = new FightRecord();
		m_perfectDefenceCount = 0;
		m_successDefenceCount = 0;
		m_failDefenceCount = 0;
		m_regularAttackCount = 0;
		m_bonusAttackCount = 0;
		m_scrapAttackCount = 0;
	}

	private void OnFightReady()
	{
		Reset();
	}

	private void OnFightEvent(BaseEventArgs args)
	{
		if (args == null)
			return;

		// The type must match exactly, so subclasses of FightEventArgs or EffectEventArgs are
		// ignored.
		Type type = args.GetType();
		if (type == typeof(FightEventArgs))
		{
			FightEventArgs fightArgs = args as FightEventArgs;
			DoStatistics(fightArgs);
		}
		else if(type == typeof(EffectEventArgs))
		{
			EffectEventArgs effectArgs = args as EffectEventArgs;
			DoStatistics(effectArgs);
		}
	}

	private void DoStatistics(FightEventArgs fightArgs)
	{
		// Negative val is damage and is negated to a positive amount, so val -30 adds 30; zero and
		// positive values add nothing here.
		if (fightArgs.val < 0)
		{
			DoStatisticsDamage(-fightArgs.val, fightArgs.isPlayer);
		}

		AttackResult result = fightArgs.result;
		// Only player-flagged results are classified; for the rest, only the damage above is
		// recorded.
		if (fightArgs.isPlayer)
		{
			switch (result)
			{
				case AttackResult.PerfectBlock:
				case AttackResult.PerfectDodge:
					if(result == AttackResult.PerfectBlock)
						fightRecord.BlockSuccess();
					else if(result == AttackResult.PerfectDodge)
						fightRecord.DodgeSuccess();
					// For perfect defences the opponent's current attack move is checked, and only
					// a special move adds to the special perfect-block or perfect-dodge counters
					// and raises their events.
					FightRuntimeInfo info = FightMgr.Instance.Opponent.runtime;
					AttackMove move = info.controller.CurrentAttackPassby as AttackMove;
					if(move != null && move.isSpecial)
					{
						if(result == AttackResult.PerfectBlock)
						{
							++m_perfectBlockSpecialCount;
							if(onPerfectBlockSpecial != null)
								onPerfectBlockSpecial(fightArgs);
						}
						else
						{
							++m_perfectDodgeSpecialCount;
							if(onPerfectDodgeSpecial != null)
								onPerfectDodgeSpecial(fightArgs);
						}
					}

					// Every perfect block or dodge counts as a perfect defence, whether the move
					// was special or not.
					++m_perfectDefenceCount;
					break;
				case AttackResult.PerfectDeflect:
					++m_perfectDefenceCount;
					fightRecord.DeflectSuccess();
					break;

				// These three block failures count toward both fightRecord's block total and the
				// fail counter.
				case AttackResult.ExhaustedBlock:
				case AttackResult.BlockNotPossible:
				case AttackResult.BlockTooLate:
					fightRecord.BlockFail();
					++m_failDefenceCount;
					break;
				case AttackResult.Block:
					fightRecord.BlockSuccess();
					++m_successDefenceCount;
					break;
				case AttackResult.Dodge:
					fightRecord.DodgeSuccess();
					++m_successDefenceCount;
					break;
				case AttackResult.DeflectEarlyFail:
				case AttackResult.DeflectLateFail:
				case AttackResult.DeflectDirectionFail:
				case AttackResult.DeflectNotPossible:
				case AttackResult.DeflectWrongDirection:
				case AttackResult.ExhaustedDeflect:
					fightRecord.DeflectFail();
					++m_failDefenceCount;
					break;
				// Early or late deflects still count as successful deflects, unlike the failure
				// variants above.
				case AttackResult.DeflectEarly:
				case AttackResult.DeflectLate:
					fightRecord.DeflectSuccess();
					++m_successDefenceCount;
					break;
				case AttackResult.BonusAttack:
					++m_bonusAttackCount;
					if(onBonusAttack != null)
						onBonusAttack(fightArgs);
					break;
				case AttackResult.SpecialWhenNotStun:
					AddSpecialWhenNotStunCount(fightArgs);
					break;
				case AttackResult.SpecialWhenStun:
					++m_specialWhenStunCount;
					break;
				case AttackResult.SpecialCounterSpecial:
					++m_specialCounterSpecialCount;
					if(onSpecialCounterSpecial != null)
						onSpecialCounterSpecial(fightArgs);
					break;
				case AttackResult.HitBySpecial:
					++m_playerBeHitBySpecialCount;
					break;
				case AttackResult.FightWithController:
					m_fightWithController = true;
					break;
				case AttackResult.CounterAttack:
					++m_regularAttackCount;
					break;

				// Any other result leaves every counter unchanged.
				default:
					break;
			}
		}
	}

	/// <summary>
	/// Damage and BaseDamage values are negated without a sign check, so val -20 adds 20 while a
	/// positive val lowers the total; Heal values are added unchanged, and other effect types are
	/// ignored.
	/// </summary>
	private void DoStatistics(EffectEventArgs effectArgs)
	{
		if (effectArgs.effect == null)
			return;

		if (effectArgs.effect.type == AbilityEffectType.Damage || effectArgs.effect.type == AbilityEffectType.BaseDamage)
		{
			DoStatisticsDamage(-effectArgs.val, effectArgs.isPlayer);
		}
		else if (effectArgs.effect.type == AbilityEffectType.Heal)
		{
			DoStatisticsHeal(effectArgs.val, effectArgs.isPlayer);
		}
	}

	private void DoStatisticsDamage(int damage, bool isPlayer)
	{
		// A true isPlayer is booked as damage received, false as damage dealt.
		if (isPlayer)
			m_damageReceived += damage;
		else
			m_damageDealt += damage;
	}

	private void DoStatisticsHeal(int heal, bool isPlayer)
	{
		// Healing is split the same way: true goes to PlayerHeal, false to OpponentHeal.
		if (isPlayer)
			m_playerHeal += heal;
		else
			m_opponentHeal += heal;
	}
}
