/*
 * Closes the current screen on OnClose, first leaving m_naviScreen's navigation group when one is
 * set.
 */
using UnityEngine;

public class TUIDialogNavigable : MonoBehaviour
{
	public UINavigableScreen m_naviScreen;


	public TUIDialogNavigable(){}

	public void OnClose() {
		if(m_naviScreen != null){
			m_naviScreen.ExitGroup( );	// 我们在这里退出return的方向键的导航
		}
		
		TUIScreenMgr.Instance.CloseCurrentScreen(false, null);		
	}
}
