/*
 * Checks once, when Run is called, whether the current animation state of the player or the
 * opponent is in m_states. With m_isInStates true it calls Over only on a match; with it false, it
 * calls Over only when nothing matches. In any other case Run returns without calling Over.
 */
using UnityEngine;
using System.Collections.Generic;

public class CmdCheckFighterState : Cmd
{
	bool m_isPlayer;
	List<AnimationController.State> m_states;
	bool m_isInStates;
	
	public CmdCheckFighterState(bool isPlayer, List<AnimationController.State> states, bool isInStates)
	{
		m_isPlayer = isPlayer;
		
		m_states = states;
		
		m_isInStates = isInStates;
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		if(m_isInStates)
		{
			DealWithInStatesCase();
		}
		else
		{
			DealWithNotInStatesCase();
		}
	}
	
	void DealWithInStatesCase()
	{
		AnimationController animationController = FightMgrUtil.GetAnimationController(m_isPlayer);
		
		AnimationController.State currentState = animationController.TheState;
		
		foreach(AnimationController.State state in m_states)
		{
			if(state == currentState)
			{
				Over();
				return;
			}
		}
	}
	
	void DealWithNotInStatesCase()
	{
		AnimationController animationController = FightMgrUtil.GetAnimationController(m_isPlayer);
		
		AnimationController.State currentState = animationController.TheState;
		
		// Example: if the current state equals the second of two listed states, this returns, so
		// Over is not called.
		foreach(AnimationController.State state in m_states)
		{	
			if(state == currentState)
			{
				return;
			}
		}
		Over();
	}
}
