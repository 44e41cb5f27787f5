/*
 * Lets controller input scroll through the unlocked items on the level-up screen. On enable it
 * registers itself as ControllerMgr's current target. Section moves shift m_currentIndex and ask
 * the item appear effect to tween to that index, and Confirm forwards to the assigned element.
 * Scrolling is ignored until LevelUpScreenMgr reports isFinished.
 */
using UnityEngine;

public class LevelUpScreenUnlockedMove : MonoBehaviour, INavigable
{
	private int childCount = 0;
	public int m_currentIndex = 0;
	private bool isToRight = false;
	public UINavigableElement element;
	public UnlockedItemAppearEffect itemAppearEffect;

	/// <summary>
	/// Setting the count moves the index to the last item; for example, 4 children gives index 3.
	/// </summary>
	public int ChildCount
	{
		set 
		{ 
			childCount = value; 
			m_currentIndex = childCount - 1;
		}
	}

	void OnEnable()
	{
		if (ControllerMgr.Instance != null)
		{
			ControllerMgr.Instance.currentTarget = this;
		}
	}

	void OnDisable()
	{
		if (ControllerMgr.Instance != null)
		{
		}
	}

	/// <summary>
	/// Returns false in every case; the index stops at childCount - 1.
	/// </summary>
	public bool NextSection()
	{
		if (m_currentIndex < childCount - 1)
		{
			m_currentIndex ++;
			UpdateMoveScrollBar();
		}

		return false;
	}
	
	public bool PerviousSection()
	{
		if (isToRight)
		{
			isToRight = false;
		}
		if (m_currentIndex >= 5)
		{
			m_currentIndex --;
			UpdateMoveScrollBar();
		}
		return false;
	}

	public virtual bool NextElement()
	{
		return false;
	}
	
	public virtual bool PreviousElement()
	{
		return false;
	}
	public virtual bool Confirm() 
	{
		if (element.gameObject.activeSelf)
		{
			element.Confirm();
		}
		// Reports the input as handled even when the element is inactive and nothing was
		// confirmed.
		return true;
	}

	public virtual bool Cancel()
	{
		return true;
	}

	public virtual bool IsSwitchSectionByLeftRightKey()
	{
		return true;
	}
	
	private void UpdateMoveScrollBar()
	{
		// Does nothing until the level-up animation has reached its finished state; the move takes
		// 0.2 seconds.
		if (itemAppearEffect == null || !LevelUpScreenMgr.Instance.isFinished)
			return;
		itemAppearEffect.TweenMove(m_currentIndex, 0.2f);
	}
}
