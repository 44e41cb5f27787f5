/*
 * Applies inspector-set tutorial script marks and event flags to PlayerDataMgr, skipping NONE
 * entries. Each setter writes its entries without saving and saves once at the end, only if at
 * least one entry was written.
 */
using UnityEngine;

[System.Serializable]
public class ScriptMarkItem{
	public ScriptMark mark;
	public bool over;
}

[System.Serializable]
public class EventFlagItem{
	public TutorialEventFlag flag;
	public bool on;
}

public class UITutorialSetter : MonoBehaviour
{
	public ScriptMarkItem[] scriptMarks;
	public EventFlagItem[] eventFlags;


	public void SetScriptMarks(){
		// Records whether any mark was written.
		bool flag = false;
		foreach (var item in scriptMarks) {
			if(item.mark == ScriptMark.NONE){
				continue;
			}

			ScriptMarkMgr.SetOver(item.mark, item.over, false);
			flag = true;
		}

		if(flag){
			PlayerDataMgr.Instance.SaveTutorialFlags();
		}
	}

	public void SetEventFlags(){
		bool flag = false;

		foreach (var item in eventFlags) {
			if(item.flag == TutorialEventFlag.NONE){
				continue;
			}
		
			PlayerDataMgr.Instance.SetEventFlag(item.flag, item.on, false);
			flag = true;
		}

		if(flag){
			PlayerDataMgr.Instance.SaveEventFlags();
		}
	}
}
