/*
 * Puts the hit_ne and hit_nw clips on layer 1, limited to the listed upper-body transforms, and
 * cross-fades to either clip from an on-screen button.
 */
using UnityEngine;

public class AnimTest : MonoBehaviour
{
	public Transform[] upperBodies;
	public Transform[] upperBodyParts;
	
	void Start()
	{
		animation["hit_ne"].layer = 1;
		AddMixingTransforms("hit_ne");
		
		animation["hit_nw"].layer = 1;
		AddMixingTransforms("hit_nw");
	}

	void AddMixingTransforms(string anim)
	{
		var state = animation[anim];
		foreach(var t in upperBodies)
		{
			state.AddMixingTransform(t);
		}
		foreach(var t in upperBodyParts)
		{
			if(t == null) continue;
			// Parts are added without their children, unlike upperBodies, which use the recursive
			// default; null slots are skipped.
			state.AddMixingTransform(t, false);
		}
	}
	
	void Update()
	{}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(10, 10, 100, 40), "NE"))
		{
			animation.CrossFade("hit_ne");
		}
		if(GUI.Button(new Rect(10, 60, 100, 40), "NW"))
		{
			animation.CrossFade("hit_nw");
		}
	}
}
