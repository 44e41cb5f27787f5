/*
 * Dims its labels and sprites to alphaValue or restores full alpha, following the current
 * navigable screen each frame: group 0 grays it and group 1 shows it. If comboGray is filled,
 * graying is forwarded to those children instead of to its own widgets.
 */
using UnityEngine;

public class ComboSetRightGray : MonoBehaviour {
	public ComboSetRightGray[] comboGray;
	
	public UILabel[] allLabels;
	
	public UISprite[] allSprtite;
	
	UINavigableScreen screen ;
	
	public float alphaValue = 0.5f;
	//设置是否随着当前Screen改变而置灰
	public bool isCanbeSet = true;
	
	public bool isGray = true;
	
	void Awake()
	{
		// With children assigned, its own widgets are never collected.
		if(comboGray.Length > 0)return;
		allLabels = transform.GetComponentsInChildren<UILabel>(false);
		allSprtite = transform.GetComponentsInChildren<UISprite>(false);
	}
	
	// Use this for initialization
	void Start () 
	{
		screen = TUIScreenMgr.Instance.CurrentNaviMgr;
		Hide();
	}
	
	public void Gray(bool isGrayObj)
	{
		isGray = isGrayObj;
		if(comboGray.Length!=0 && comboGray!=null)
		{
			foreach(ComboSetRightGray combo in comboGray)
			{
				combo.Gray(isGrayObj);
			}
			return;
		}

		foreach(UILabel label in allLabels)
		{
			label.alpha = isGrayObj ? alphaValue:1;
		}
		
		foreach(UISprite sprite in allSprtite)
		{
			sprite.alpha = isGrayObj ? alphaValue:1;
		}
		
	}
	
	public void show()
	{
		Gray(false);
	}
	
	public void Hide()
	{
		Gray(true);
	}

	
	void Update()
	{
		if(!isCanbeSet)
		{
			return;
		}
		if(screen == null)
		{
			return;
		}
		if (screen.CurrentGroupIndex == 0 && !isGray)
		{
			
			Hide();
			
		}
		
		if(screen.CurrentGroupIndex == 1 && isGray)
		{
			
			show();
		}
	}
	
	void OnEnable()
	{
		// Resetting isGray lets Update's group-0 check call Hide again after the object is
		// re-enabled.
		isGray = false;
	}
}
