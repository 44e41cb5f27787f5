/*
 * Use button that starts unfocused and forwards use to BoostList.
 */
using UnityEngine;

public class BoostUseBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<TUIKey>().OnFocus (false);
	}
	
	void OnUse () {
	    BoostList.Instance.UseCurrentBoost();
	}
}
