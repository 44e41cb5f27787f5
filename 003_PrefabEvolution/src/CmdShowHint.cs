/*
 * Shows a tutorial hint whose arrow depends on hintType and, for dodge and deflect, on a direction
 * read from script data, then calls Over as soon as ShowHint returns. The arrow settings live in
 * instance fields. A type that sets nothing therefore reuses the values from the previous run,
 * which on a fresh instance are the field defaults.
 */
using UnityEngine;

public class CmdShowHint : Cmd
{
	public enum ArrowType
	{
		None,
		Block,
		LeftDodge,
		RightDodge,
		LeftDeflect,
		RightDeflect
	}
	
	public TutorialDialogType hintType;
	public string messageTitle;
	public string message;
	public string inArgDefendDir;
	
	ArrowType m_arrowType;
	
	bool showArrow;
	float arrowAngle;
	UIAnchor.Side side;
	float arrow_x;
	float arrow_y;
	bool arrow_relative;
	
	object m_passby;
		
	public CmdShowHint()
	{

	}
	
	public override void Init()
	{
	}
	
	public override void Run()
	{
		ShowHint();
		Over();
	}
	
	void ShowHint()
	{
		switch(hintType)
		{			
		case TutorialDialogType.AttackDialog:
			break;
		case TutorialDialogType.BlockDialog:
			SetArrowForBlock();
			break;
		case TutorialDialogType.DodgeDialog:
			SetArrowForDodge();
			break;
		case TutorialDialogType.DeflectDialog:
			SetArrowForDeflect();
			break;
		}

		// For deflect, showArrow is false here, and the separate deflectArrow set up earlier
		// carries the direction instead.
		TutroialTest.Instance.ShowHint(	hintType,
										messageTitle,
										message,
										false,
										null,
										showArrow,
										arrowAngle,
										TutroialTest.Instance.tutorialArrow,
										side,
                                        arrow_x,
                                        arrow_y,
                                        arrow_relative
									);
	}
	
	/// <summary>
	/// Offsets are relative: Block sits at x 0 and y -0.2, and the dodge presets move it 0.3 left
	/// or right at the same height, all at angle 270.
	/// </summary>
	void SetArrowType(ArrowType arrowType)
	{
		switch(arrowType)
		{
		case ArrowType.None:
			showArrow = false;
			arrowAngle = 270;
			side = UIAnchor.Side.Center;
			arrow_x = 0;
			arrow_y = 0;
			arrow_relative = true;
			break;
		case ArrowType.Block:
			showArrow = true;
			arrowAngle = 270;
			side = UIAnchor.Side.Center;
			arrow_x = 0;
			arrow_y = -0.2f;
			arrow_relative = true;
			break;
		case ArrowType.LeftDodge:
			showArrow = true;
			arrowAngle = 270;
			side = UIAnchor.Side.Center;
			arrow_x = -0.3f;
			arrow_y = -0.2f;
			arrow_relative = true;
			break;
		case ArrowType.RightDodge:
			showArrow = true;
			arrowAngle = 270;
			side = UIAnchor.Side.Center;
			arrow_x = 0.3f;
			arrow_y = -0.2f;
			arrow_relative = true;
			break;
		case ArrowType.LeftDeflect:
		// Deflect presets only hide the standard arrow and leave the angle, side and offsets as
		// they were.
		case ArrowType.RightDeflect:
			{
				showArrow = false;
			}
			break;
		}
		
		m_arrowType = arrowType;
	}
	
	void SetArrowForBlock()
	{
		SetArrowType(ArrowType.Block);
	}
	
	void SetArrowForDodge()
	{
		AnimationController.DefendDirection dir = (AnimationController.DefendDirection)script.GetData(inArgDefendDir);
		
		// A direction other than Left or Right leaves the arrow fields unchanged.
		if(dir == AnimationController.DefendDirection.Left)
		{
			SetArrowType(ArrowType.LeftDodge);
		}
		else if(dir == AnimationController.DefendDirection.Right)
		{
			SetArrowType(ArrowType.RightDodge);
		}
	}
	
	void SetArrowForDeflect()
	{
		AnimationController.DefendDirection dir = (AnimationController.DefendDirection)script.GetData(inArgDefendDir);
		
		TutroialTest.Instance.deflectArrow.SetActive(true);
		
		if(dir == AnimationController.DefendDirection.Left)
		{
			// Needs a child named Sprite under deflectArrow; Right rotates it 180 degrees about z
			// so it faces the other way.
			TutroialTest.Instance.deflectArrow.transform.FindChild("Sprite").transform.localEulerAngles = new Vector3(0, 0, 0);
			SetArrowType(ArrowType.LeftDeflect);
		}
		else if(dir == AnimationController.DefendDirection.Right)
		{
			TutroialTest.Instance.deflectArrow.transform.FindChild("Sprite").transform.localEulerAngles = new Vector3(0, 0, 180);
			SetArrowType(ArrowType.RightDeflect);
		}
		
		// The position is the same for both directions; only the rotation differs.
		SetArrow (TutroialTest.Instance.deflectArrow, 0, -0.2f);
	}
	
	void SetArrow(GameObject obj, float x, float y)
	{
		UIAnchor anchor = obj.GetComponent<UIAnchor>();
		anchor.relativeOffset.x = x;
		anchor.relativeOffset.y = y;
	}
}
