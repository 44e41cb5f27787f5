/*
 * Rebuilds the icons unlocked at a level and animates them in. FreshIcon clears itemRoot, reads
 * the level-to-icon-ID map from LoadIconConfig, clones itemTemplate for each icon that has a path
 * and has the UITable lay them out. UnlockedEffect then either shows every child at once or scales
 * and fades each in with staggered tweens, raising onFinished once when the last tween ends, while
 * PlayEffectSound repeats once per stagger step and cancels itself after one call per child.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockedIconMgr : MonoBehaviour {

	public Transform itemRoot;
	public GameObject itemTemplate;
	public static string s_iconNamePrefix = "Icon_";
	/// <summary>
	/// via ui effect to control play sound times
	/// </summary>
	private int parameter;
	public void FreshIcon(int level)
	{
		Utility.ClearChildren(itemRoot);
		Dictionary<int,List<int>> lvIconList = LoadIconConfig.LoadFile();
		if(lvIconList == null
			|| lvIconList.Count == 0)
		{
			return;
		}
	
		List<int> iconList = new List<int>();
		foreach(KeyValuePair<int, List<int>> pair in lvIconList)
		{
			if(level == pair.Key)
			{
				iconList.AddRange(pair.Value);
			}
		}
		for(int i = 0; i < iconList.Count; i++)
		{
			// The clone's name uses the list index, so an icon skipped for lacking a path leaves a
			// gap, such as "Icon_000" then "Icon_002".
			CreatGameObject(i, iconList[i]);
		}
		itemRoot.GetComponent<UITable>().Reposition();
	}
	
	private void CreatGameObject(int index, int iconID)
	{
		string iconPath = PlayerDataMgr.Instance.GetUserIcon(iconID);
		if(string.IsNullOrEmpty(iconPath))
		{
			return;
		}
		GameObject itemObject = Instantiate( itemTemplate) as GameObject;
		itemObject.SetActive(true);
		itemObject.name = s_iconNamePrefix + index.ToString("000");
		Transform itemTf = itemObject.transform;
		// The parent is set first so the zeroed position and unit scale are relative to itemRoot.
		itemTf.parent = itemRoot;
		itemTf.localPosition = Vector3.zero;
		itemTf.localScale = Vector3.one;
		Transform iconTf = itemTf.FindChild("Icon");
		if(iconTf != null)
		{
			UISprite icon = iconTf.GetComponent<UISprite>();
			UIUtil.SetSprite(icon, iconPath, "player_icon_000");
		}
	}
	
	public void UnlockedEffect(CommonEffectCfg effect, UITweener.OnFinished onFinished, GameObject platterObject, bool immediately)
	{
		if(itemRoot == null || itemRoot.childCount == 0)
		{
			// With nothing to animate, onFinished is called at once with null instead of a tween,
			// as in the immediate branch, so handlers must accept null.
			onFinished(null);
			return;
		}
		
		parameter = 0;
		for(int i = 0; i < itemRoot.childCount; i++)
		{
			GameObject obj = itemRoot.GetChild(i).gameObject;
			if(immediately)
			{
				obj.GetComponent<UIPanel>().alpha = 1;
				obj.transform.localScale = Vector3.one;
			}
			else
			{
				obj.transform.localScale = Vector3.one * effect.param1;
				TweenScale ts = TweenScale.Begin(obj, effect.time, Vector3.one);
				// Example: delay 0.1 and param2 0.5 start child 0 at 0.5 s and child 2 at 0.7 s;
				// the alpha tween copies the same delay.
				ts.delay = effect.delay * i + effect.param2;
				ts.ignoreTimeScale = false;
				// All tweens last effect.time, so with a non-negative effect.delay the last child
				// ends last and is the one given onFinished.
				if(i == itemRoot.childCount-1)
				{
					ts.onFinished += onFinished;
				}
				
				TweenAlpha ta = TweenAlpha.Begin(obj, effect.time, 1);
				ta.delay = ts.delay;
				ta.ignoreTimeScale = false;
			}

		}
		//the sound is multiple sub tween, and will play multiple times at callback "onActivate", so instead.
		if(!immediately)
		{
			// First call at param2, then every effect.delay seconds, in step with each child's
			// tween start.
			InvokeRepeating("PlayEffectSound", effect.param2, effect.delay);
		}
		else
		{
			onFinished(null);
		}

	}

	
	private void PlayEffectSound()
	{
		parameter++;
		// parameter was reset to 0 in UnlockedEffect, so the repeat stops after exactly childCount
		// calls.
		if(parameter == itemRoot.childCount && IsInvoking("PlayEffectSound"))
		{
			CancelInvoke("PlayEffectSound");
		}
	}
}
