/*
 * Polls FightMgr each frame and shows its fight number as "Fight N", rewriting the label only when
 * the number changes.
 */
using UnityEngine;

public class FightNumIndicator : MonoBehaviour {
	public UILabel label;
	
	private int _fightNum;
	
	void Awake() {
		if (label == null) {
			label = GetComponent<UILabel>();
		}
	}
	
	void Update() {
		UpdateRoundLabel();
	}
	
	void UpdateRoundLabel() {
		if (FightMgr.Instance == null) {
			return;
		}
		int curFightNum = FightMgr.Instance.fightNum;
		// _fightNum starts at 0, so a fight number of 0 leaves the label's prefab text in place.
		if (curFightNum == _fightNum) {
			return;
		}
		_fightNum = curFightNum;
		
		if (label != null) {
			label.text = string.Format("Fight {0}", curFightNum);
		}
	}
}
