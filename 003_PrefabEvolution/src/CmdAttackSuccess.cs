/*
 * Holds two tutorial commands. One fills the attacker's fury through FightMgr and finishes at
 * once. The other waits until the player's attack enters its finishing phase, or until an HP
 * change drops HP to zero or below.
 */
using UnityEngine;

public class CmdAttackFuryFull : Cmd
{	
	public CmdAttackFuryFull()
	{
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{		
		FightMgr.Instance.ModifyAttackerFuryFull();
				
		Over();
	}
}

public class CmdAttackSuccess : Cmd
{	
	/// <summary>
	/// Set while the handlers are subscribed, so repeated Run calls do not subscribe twice.
	/// </summary>
	bool isPostBack = false;
	
	public CmdAttackSuccess()
	{							
	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		if(isPostBack)
		{
			return;
		}
		
		// Without a tutorial instance, Run neither subscribes nor calls Over.
		if(TutroialTest.Instance == null)
		{
			return;
		}
		
		isPostBack = true;

		AnimationController playerController = FightStage.Instance.playerController;
		playerController.onAttackFinishingBegin += OnAttackFinishingBegin;
		
		FightMgr.Instance.onHpChanged += OnHpChanged;
	}
	
	void OnAttackFinishingBegin(AnimationController controller, object passby, float time, float originalTime)
	{		
		isPostBack = false;
		Over();
		
		controller.onAttackFinishingBegin -= OnAttackFinishingBegin;
		
		FightMgr.Instance.onHpChanged -= OnHpChanged;
	}
	
	void OnHpChanged(FightRuntimeInfo runtime, int oldHp, int newHp)
	{
		ControllerMgr.CloseKeyFilter();
		
		if(newHp <= 0)
		{
			isPostBack = false;
			Over();
			
			FightMgr.Instance.onHpChanged -= OnHpChanged;
		}
	}
	
}
