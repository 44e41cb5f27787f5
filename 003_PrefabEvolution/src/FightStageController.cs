/*
 * Turns controller buttons into fight-stage actions each frame. Holding A blocks, while L1, R1 and
 * X trigger a left dodge, a right dodge and a deflect under a shared cooldown. Block changes are
 * applied before the cooldown check, so blocking is never throttled.
 */
using UnityEngine;

public class FightStageController : MonoBehaviour
{
	private bool m_blocked;

	public float inputCDTime = 1.0f;

	private float _inputPermitTime;
	
	
	private void Update()
	{
		CheckForInput();
	}
	
	private void CheckForInput()
	{
		//Passing true/false to FightStage will tell it to block player attacks.  Unblock when the key comes up.
		FightStage stage = FightStage.Instance;
		if(stage == null){ return;}
		
		bool block = ControllerMgr.GetButton(AbstractController.BUTTON_A);
		// Block and icon calls fire only when the held state changes, not every frame.
		if (block != m_blocked)
		{
			m_blocked = block;
			
			if(block)
			{
				IconTweencontroller.TriggerHold(AnimationController.DefendDirection.Center);
				stage.Block(true);
			}
			else
			{
				IconTweencontroller.TriggerRelease(AnimationController.DefendDirection.Center);
				stage.Block(false);
			}
		}
		
		// With inputCDTime 1, a dodge at time 5 blocks further actions until time 6; the field
		// starts at 0, so the first action is not delayed.
		if (_inputPermitTime > Time.time)
		{
			return;
		}

		if (ControllerMgr.GetButtonDown(AbstractController.BUTTON_L1))
		{
			SetInputCD();
			IconTweencontroller.TriggerClick(AnimationController.DefendDirection.Left);
			stage.Dodge(AnimationController.DefendDirection.Left);
		}
		else if (ControllerMgr.GetButtonDown(AbstractController.BUTTON_R1))
		{
			SetInputCD();
			IconTweencontroller.TriggerClick(AnimationController.DefendDirection.Right);
			stage.Dodge(AnimationController.DefendDirection.Right);
		}
		else if(ControllerMgr.GetButtonDown(AbstractController.BUTTON_X))
		{
			stage.Deflect();
			SetInputCD();
		}
	}
	
	private void SetInputCD()
	{
		_inputPermitTime = Time.time + inputCDTime;
	}
}
