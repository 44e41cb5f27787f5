/*
 * Builds a grid of 21 selectable icons laid out across 7 navigable sections. It tracks the chosen
 * icon in static state and remembers, per user in PlayerPrefs, which icons have had their "new"
 * marker cleared. Awake creates the sections before Start creates the icons, because each icon is
 * stored into a section by index. Selection raises onIconSelectedChanged. ConformIcon syncs the
 * section group and preview sprite and sends ShowSelectIcon upward. handleIconSelectRsp closes the
 * dialog through the static instance once the selection succeeds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class TutorialIconPool : MonoBehaviour {	
	
	public delegate void onIconSelectedChangedHandler(int from, int to);	
	public static event onIconSelectedChangedHandler onIconSelectedChanged;
	
	public static string s_iconNamePrefix = "Icon_";
	private static string ICON_REMINDER_PREFIX = "iconReminder_";
	
	public GameObject itemRoot;
	public GameObject itemTemplate;
	public Transform sectionsParent;
	
	/// <summary>
	/// Static, so the value is shared by every pool and outlives any one instance; Start resets it
	/// to 1.
	/// </summary>
	public static int currentIconIndex = 1;
	
	public UIScrollBar scrollBar;	
	
	private UINavigableSectionGroup sectionsGroup;
	private Dictionary<int, int> iconReminderDic = null;
	
	
	public UISprite jockeyIcon;
	
	public static Action onIconChanged = null;
	
	private static TutorialIconPool s_instance = null;
	
	public static TutorialIconPool Instance
	{
		get
		{
			return s_instance;
		}
	}
	
	void Awake()
	{
		s_instance = this;
		sectionsGroup = transform.GetComponent<UINavigableSectionGroup>();
		CreatSections();
	}
	
	// Use this for initialization
	void Start () {	
		for (int id = 1; id <= 21; id++) {			
				CreateIcons(id);
		}		
		currentIconIndex = 1;
	}		
	
	void OnEnable()
	{
	}
	
	private void CreatSections()
	{
		List<UINavigableSection> sections = new List<UINavigableSection>();
		// 21/3 gives 7 sections, each later holding 3 icons.
		for (int index = 1;index <= (21/3); index++)
		{
			GameObject section = new GameObject();
			section.name = "section_"+index;
			section.transform.parent = sectionsParent;
			UINavigableSection sectionObj = section.AddComponent<UINavigableSection>();
			sectionObj.scrollBar = scrollBar;
			sectionObj.elements = new UINavigableElement[0];
			sections.Add(sectionObj);
		}
		sectionsGroup.sections = sections.ToArray();
	}
	
	private void CreateIcons(int id)
	{
		// Ids are zero-padded to five digits, so id 7 becomes Icon_00007; an existing child with
		// that name is reused instead of being instantiated again.
		string name = s_iconNamePrefix + id.ToString("00000");
		Transform root = itemRoot.transform;
		Transform itemTransform = root.FindChild(name);
		GameObject itemObj = null;
		if(itemTransform != null)
		{
			itemObj = itemTransform.gameObject;
		}
		else
		{
			itemObj = GameObject.Instantiate(itemTemplate) as GameObject;
			if(itemObj == null)
			{
				return;
			}
							
			itemObj.name = name;
			itemTransform = itemObj.transform;
			itemTransform.parent = root;
		}
		itemTransform.localPosition = Vector3.zero;
		itemTransform.localScale = Vector3.one;
				    	
    	int layer = itemRoot.gameObject.layer;
    	TransformUtil.SetLayer(itemTransform, layer, true);
    	
    	TutorialIconItem item = itemTransform.GetComponent<TutorialIconItem>();
   		item.Set(id);
   		
   		// Icons fill the sections column by column: section (id-1)%7, slot (id-1)/7. Ids 1–7 land
   		// in slot 0 and allocate each section's three-slot array. Id 16, for example, goes to
   		// section 1, slot 2.
   		if(((id-1)/7) == 0)
   		{
   			sectionsGroup.sections[(id-1)%7].elements = new UINavigableElement[3];
   		}
   		sectionsGroup.sections[(id-1)%7].elements[(id-1)/7] = itemTransform.GetComponent<UINavigableElement>();
	}
	
	private UINavigableElement CreateObject(int id, int level, List<int> iconIds)
	{
		// Names here use three digits, and the element is returned without setting its layer or
		// calling Set.
		string name = s_iconNamePrefix + id.ToString("000");
		Transform root = itemRoot.transform;
		Transform itemTransform = root.FindChild(name);
		GameObject itemObj = null;
		if(itemTransform != null)
		{
			itemObj = itemTransform.gameObject;
		}
		else
		{
			itemObj = GameObject.Instantiate(itemTemplate) as GameObject;
			if(itemObj == null)
			{
				return null;
			}
							
			itemObj.name = name;
			itemTransform = itemObj.transform;
			itemTransform.parent = root;
		}
		itemTransform.localPosition = Vector3.zero;
		itemTransform.localScale = Vector3.one;
							
		return itemTransform.GetComponent<UINavigableElement>();
	}

	public void SelectIcon(int iconIndex)
	{
		if(iconIndex == currentIconIndex)
		{
			return;
		}
		
		// Handlers run before currentIconIndex changes, so both the argument and the field still
		// hold the old index during the call.
		if (onIconSelectedChanged != null)
		{
			onIconSelectedChanged(currentIconIndex, iconIndex);
		}
		
		currentIconIndex = iconIndex;
	}
	
	public void ConformIcon(int iconIndex)
	{
		// Uses the same mapping as CreateIcons: icon 16 selects section 1 and element 2 within it.
		int first = (iconIndex-1)%7;
		sectionsGroup.currentSectionIndex = first;
		sectionsGroup.sections[first].currentSelectionIndex = (iconIndex-1)/7;
		SelectIcon(iconIndex);
		if (!jockeyIcon.gameObject.activeSelf)
		{
			jockeyIcon.gameObject.SetActive(true);
		}		
		
		jockeyIcon.spriteName = PlayerDataMgr.Instance.GetUserIcon(iconIndex);
		
		// SendMessageUpwards delivers ShowSelectIcon to this GameObject and each of its parents.
		base.SendMessageUpwards("ShowSelectIcon");		
	}
	
	public bool ShowNewLabel(int iconId)
	{
		Dictionary<int, List<int>> tmp = LoadIconConfig.LoadFile();
		// Icons listed under key 1 of the icon config never show the new label.
		if (tmp.ContainsKey(1) && tmp[1].Contains(iconId))
		{
			return false;
		}
		
		int tagIndex = GetTagIndex(iconId);
		
		if (iconReminderDic == null || !iconReminderDic.ContainsKey(tagIndex))
		{			
			LoadIconReminderTag(iconId);			
		}
		
		// Each int stores 31 icons as bits, at index iconId/31 and bit iconId%31. Icon 40 uses
		// index 1, bit 9 (mask 512). The label shows while that bit is clear; bit 31 is never
		// used, so the masked value is never negative.
		int tag = iconReminderDic[tagIndex];			
		return (tag & (1 << (iconId % 31))) <= 0;		
	}
	
	private void LoadIconReminderTag(int iconId)
	{
		if (iconReminderDic == null)
		{
			iconReminderDic = new Dictionary<int, int>();
		}
		
		int index = iconId / 31;
		
		// The key is per user: InitialUserName plus the prefix plus the block index.
		string saveName = PlayerDataMgr.Instance.InitialUserName + ICON_REMINDER_PREFIX + index;
		
		int saveTag = 0;
		
		try
		{
			// The bitmask is stored as a decimal string with a default of "0"; if parsing fails,
			// the error is logged and the mask stays 0, so every icon in the block counts as new.
			saveTag = int.Parse(PlayerPrefs.GetString(saveName, saveTag.ToString()));
		}
		catch (Exception e)
		{
			CLog.Log("Load " + saveName + " failed: " + e.Message);
		}
		
		if (!iconReminderDic.ContainsKey(index))
		{
			iconReminderDic.Add(index, saveTag);
		}
		
	}
	
	public void SaveIconReminderTag(int iconId)
	{
		int tagIndex = GetTagIndex(iconId);		
		string saveName = PlayerDataMgr.Instance.InitialUserName + ICON_REMINDER_PREFIX + tagIndex;		
		if (iconReminderDic == null || !iconReminderDic.ContainsKey(tagIndex))
		{			
			LoadIconReminderTag(iconId);			
		}		
		int tag = iconReminderDic[tagIndex];
		// Setting the bit updates both the cache and PlayerPrefs, so ShowNewLabel returns false
		// for this icon from then on.
		tag |= (1 << (iconId % 31));		
		iconReminderDic[tagIndex] = tag;		
		PlayerPrefs.SetString(saveName, tag.ToString());		
	}
	
	private int GetTagIndex(int iconId)
	{
		return iconId / 31;
	}
	
	
	/// <summary>
	/// This is static and reaches the dialog through s_instance, so the pool's Awake must have run
	/// first. On failure it only clears the welcome screen's s_iconSelected flag.
	/// </summary>
	public static void handleIconSelectRsp(Message msg)
	{
		if (msg.head.error_code == ErrorCode.SUCCESS)
		{
			if (onIconChanged != null)
			{
				onIconChanged();
			}
			s_instance.DialogMoveOut();
		}
		else
		{
			ScreenWelcomeMgr.Instance.s_iconSelected = false;
		}	
	}
	
	
	public void DialogMoveOut()
	{
		// Receivers need a method named exactly DailogMoveOut for SendMessageUpwards to reach
		// them.
		base.SendMessageUpwards("DailogMoveOut");
	}
	
}
