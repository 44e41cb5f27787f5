/*
 * Carries the clip name for one animation-bar item, set when the item is built.
 */
using UnityEngine;

public class UIButtonAnimation : MonoBehaviour {
    public string animationName;

	void Start () {
	
	}

	void Update () {
	
	}
}
