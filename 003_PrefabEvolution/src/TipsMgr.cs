/*
 * On each enable, reads the tip count from localization and shows one random tip from Game_Tip_1
 * to Game_Tip_<count>; a count that does not parse only logs a warning.
 */
using UnityEngine;

public class TipsMgr : MonoBehaviour {

	public UILabel labelTip;

	void OnEnable()
	{
		int result = 0;
		string tipCountStr = Localization.Localize("Game_Tip_Count");
		if(!int.TryParse(tipCountStr, out result))
		{
			CLog.LogWarning("Unable to find or incorrect \"Game_Tip_Count\" in localization file.");
			return;
		}
		
		int tipIndex = Random.Range(0, result)+1;
		
		string tip = Localization.Localize("Game_Tip_"+tipIndex);
		labelTip.text = tip;
	}
}
