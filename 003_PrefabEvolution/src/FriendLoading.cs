/*
 * While this object is active, TUIScreenMgr operation is disabled; disabling the object enables it
 * again.
 */
using UnityEngine;

// ATTN:
// 这个脚本控制那个菊花图的显示隐藏。至于何时显示？
// 可能是因为用户点击了社交按钮，而正在登录时，会调这个。
// 可能是因为调用TUIScreenMgr.Instance.NextScreen时，Operation控件显示之前，会显示。

public class FriendLoading : MonoBehaviour {
	public FriendLoading ()
	{
	}
	
	void OnEnable ()
	{
		TUIScreenMgr.DisableOperation ();
	}
	
	void OnDisable ()
	{
		TUIScreenMgr.EnableOperation ();
	}
}
