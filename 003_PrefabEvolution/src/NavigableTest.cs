/*
 * Clicking this object enters navigation group groupIndex of the current screen's navigation
 * manager.
 */
using UnityEngine;

public class NavigableTest : MonoBehaviour 
{
		public int groupIndex = 1;
		
		void OnClick()
		{
				TUIScreenMgr.Instance.CurrentNaviMgr.EnterGroup(groupIndex);
		}
}
