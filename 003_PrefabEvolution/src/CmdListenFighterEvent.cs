/*
 * Waits for one fighter event on the player or the opponent and calls SucceedOver when it arrives
 * while the command is running. Listening starts in the constructor and stops in Dispose. Both
 * branch on the same m_eventType and m_isPlayer, so the same handlers are removed. Events that
 * arrive while IsRun() is false are simply dropped.
 */
using UnityEngine;

public class CmdListenFighterEvent : CmdListen
{
	public enum EventType
	{
		StunBegin,
		StunEnd,
		CastCombo,
		CastSpecial
	}
	
	bool m_isPlayer;
	EventType m_eventType;
	
	public CmdListenFighterEvent(bool isPlayer, EventType eventType, int succeedCmdId)
	{
		m_isPlayer = isPlayer;
		m_eventType = eventType;
		
		this.succeedCmdId = succeedCmdId;
		
		StartListen();
	}
	
	public override void Dispose()
	{
		StopListen();
	}
	
	void StartListen()
	{
		FightMgr mgr = FightMgr.Instance;
		AnimationController controller = FightMgrUtil.GetAnimationController(m_isPlayer);
		if(m_eventType == EventType.StunBegin)
		{
			controller.onStunBegin += HandleonStunBegin;
		}
		else if(m_eventType == EventType.StunEnd)
		{
			controller.onStunEnd += HandleonStunEnd;
		}
		else if(m_eventType == EventType.CastCombo)
		{
			mgr.onFightEvent += HandleonComboEvent;
		}
		else if(m_eventType == EventType.CastSpecial)
		{
			controller.onSpellCast += HandleonSpellCast;
			controller.onAttackFinishingBegin += HandleonAttackFinishingBegin;
		}
	}
	
	void StopListen()
	{
		FightMgr mgr = FightMgr.Instance;
		// The controller is looked up again here; if it is not the one used in StartListen, the
		// original handlers stay attached.
		AnimationController controller = FightMgrUtil.GetAnimationController(m_isPlayer);
		if(m_eventType == EventType.StunBegin)
		{
			controller.onStunBegin -= HandleonStunBegin;
		}
		else if(m_eventType == EventType.StunEnd)
		{
			controller.onStunEnd -= HandleonStunEnd;
		}
		else if(m_eventType == EventType.CastCombo)
		{
			mgr.onFightEvent -= HandleonComboEvent;
		}
		else if(m_eventType == EventType.CastSpecial)
		{
			controller.onSpellCast -= HandleonSpellCast;
			controller.onAttackFinishingBegin -= HandleonAttackFinishingBegin;
		}
	}
	
	void HandleonStunBegin (AnimationController controller, float stunTime)
	{		
		if(!IsRun())
		{
			return;
		}
		
		SucceedOver();
	}
	
	void HandleonStunEnd (AnimationController controller)
	{
		if(!IsRun())
		{
			return;
		}
		
		SucceedOver();
	}
	
	void HandleonComboEvent(BaseEventArgs args)
	{
		System.Type type = args.GetType();
		
		// Only an exact type match passes, so a subclass of ComboEventArgs is not accepted.
		if(type != typeof(ComboEventArgs))
		{
			return;
		}
		
		// FightMgr raises combo events for both fighters, so the side is filtered here.
		if(args.isPlayer != m_isPlayer)
		{
			return;
		}
		
		if(!IsRun())
		{
			return;
		}
		
		SucceedOver();
	}
	
	void HandleonAttackFinishingBegin(AnimationController controller, object passby, float time, float originalTime)
	{
		// Only attacks whose passby AttackMove is special count; spell casts count
		// unconditionally.
		AttackMove attackMove = passby as AttackMove;
		if(attackMove.isSpecial)
		{
			DealWithSpecial();
		}
	}
	
	void HandleonSpellCast(AnimationController controller, object passby)
	{
		DealWithSpecial();
	}
	
	void DealWithSpecial()
	{
		if(!IsRun())
		{
			return;
		}
		
		SucceedOver();
	}
}
