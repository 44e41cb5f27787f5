/*
 * A dialog that takes controller input but does not move between sections or elements. Element
 * steps only ease the scroll bar by 0.2, and only when canScroll is set. GetController makes this
 * ControllerMgr's current target and ReleaseController restores the previous one; both are meant
 * for subclasses. The section, element, confirm and cancel methods all report false.
 */
using UnityEngine;

public class TUIDialogUnnavigable : MonoBehaviour, INavigable
{
	public UIScrollBar scrollBar;
	public bool canScroll = false;		//初始化时不能滚动
	private float endValue;		//tweener的目标位置

	public TUIDialogUnnavigable(){}
	
	protected void GetController(){
		if(ControllerMgr.Instance != null){
			ControllerMgr.Instance.currentTarget = this;
		}
	}
	
	protected void ReleaseController(){
		if(ControllerMgr.Instance != null){
			ControllerMgr.Instance.ReturnToPreviousTarget();
		}
	}
	
	#region INavigable implementation
	
	public virtual bool NextSection() {
		return false;
	}
	
	public virtual bool PerviousSection() {
		return false;
	}
	
	public virtual bool NextElement() {
		if(scrollBar != null && canScroll){
			ScrollBarMoveDown();
		}
		
		return false;
	}
	
	public virtual bool PreviousElement() {
		if(scrollBar != null && canScroll){
			ScrollBarMoveUp();
		}
		
		return false;
	}
	
	public virtual bool Confirm() {
		return false;
	}
	
	public virtual bool Cancel() {
		return false;
	}
	
	public virtual bool IsSwitchSectionByLeftRightKey() {
		return true;
	}

	#endregion
	
	public void OnClose() {		
		TUIScreenMgr.Instance.CloseCurrentScreen(false, null);		
	}

	//scrollBar改变模式
	void ScrollBarMoveUp(){
		if(scrollBar.scrollValue != 0){
			// While a tween is running, endValue keeps its last target, so quick presses add up:
			// two presses from 0.8 aim at 0.4, not 0.6.
			if(iTween.Count(gameObject) == 0) endValue = scrollBar.scrollValue;
			endValue = Mathf.Clamp01(endValue - 0.2f);
			// iTween sends the tweened value to UpdateScrollBar by name on each update.
			iTween.ValueTo(gameObject, iTween.Hash("from", scrollBar.scrollValue, "to", endValue, "time", 0.2f, 
		                                "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateScrollBar"));
		}
	}
	
	void ScrollBarMoveDown(){
		if(scrollBar.scrollValue != 1){
			if(iTween.Count(gameObject) == 0) endValue = scrollBar.scrollValue;
			endValue = Mathf.Clamp01(endValue + 0.2f);
			iTween.ValueTo(gameObject, iTween.Hash("from", scrollBar.scrollValue ,"to", endValue, "time", 0.2f, 
		  	                              "easetype", iTween.EaseType.easeOutQuad, "onupdate", "UpdateScrollBar"));
		}
	}
	
	/// <summary>
	/// Target of the onupdate message, so its name and float parameter must stay as they are.
	/// </summary>
	void UpdateScrollBar(float val){
		scrollBar.scrollValue = val;
	}
	
}
