/*
 * Static pass-through that reads, sets and saves tutorial completion flags on PlayerDataMgr for a
 * given script mark.
 */
using UnityEngine;

public class ScriptMarkMgr
{
	public ScriptMarkMgr(){}

	public static bool IsOver(ScriptMark mark){
		bool isOver = PlayerDataMgr.Instance.GetTutorialFlag (mark);
		return isOver;
	}

	public static void SetOver(ScriptMark mark, bool isOver = true, bool smartSave = true){
		PlayerDataMgr.Instance.SetTutorialFlag (mark, isOver, smartSave);
	}

	public static void Save(){
		PlayerDataMgr.Instance.SaveTutorialFlags ();
	}

}
