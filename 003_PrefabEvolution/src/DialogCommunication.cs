/*
 * PlayShow rewinds every UITweener on this object and plays each one forward from the start.
 */
using UnityEngine;
using System;


public class DialogCommunication : MonoBehaviour {
	
	public void PlayShow () {
		UITweener[] tweens = gameObject.GetComponents<UITweener>();
		Array.ForEach(tweens, delegate(UITweener t) {
				t.Reset();
				t.Play(true);
			});
	}
}
