/*
 * Builds the icon selection grid and tracks the selected icon. Awake computes the column count and
 * makes sure the navigable section group has that many sections. OnEnable loads the icon config,
 * creates one row object per four icons, and spreads the resulting elements over the sections by
 * index modulo the column count. SelectIcon raises onIconSelectedChanged and dims the confirm
 * button when nothing is selected. The "new" badge flags are kept per user in PlayerPrefs as
 * bitmasks, 31 icons to each stored integer.
 */
using UnityEngine;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class DialogIconPool : MonoBehaviour {

	public GameObject itemRoot;
	public GameObject itemTemplate;
	
	private int m_columnsNumber;
	
	public Transform sectionsParent;
	private UINavigableSectionGroup sectionsGroup;
	public UISprite buttonSprite;
	public UILabel buttonLabel;
	public UISprite controlLabel;
	public UIScrollBar scrollBar;
	private static DialogIconPool s_iconPool;
	public static DialogIconPool Instance {
		get {
			return s_iconPool;
		}
	}

	public delegate void onIconSelectedChangedHandler(int from, int to);
	public event onIconSelectedChangedHandler onIconSelectedChanged;

	public static string s_iconNamePrefix = "Icon_";
	public int currentIconIndex;
	
	private Dictionary<int, int> iconReminderDic;
	private static string ICON_REMINDER_PREFIX = "iconReminder_";

	void Awake () {
		// Each row object contributes up to 4 elements, so a grid with maxPerLine 2 gives 8
		// element columns, one section per column.
		m_columnsNumber = itemRoot.GetComponent<UIGrid>().maxPerLine * 4;
		
		sectionsGroup = transform.GetComponent<UINavigableSectionGroup>();
		CreatSections();
	}

	void OnEnable () {
		// Only the first enabled pool becomes Instance; this class does not clear it.
		if (s_iconPool == null) {
			s_iconPool = this;
		}
		
		Dictionary<int, List<int>> iconDict = LoadIconConfig.LoadFile();
		
		// With no config, the grid is left as it was and currentIconIndex is not reset.
		if (iconDict == null) {
			return;
		}
		
		List<UINavigableElement> allElements = new List<UINavigableElement>();
		
		int id = 0;
		// Each config key is cut into chunks of 4; for example, 10 icons give rows of 4, 4 and 2.
		// id keeps counting across keys, so row names stay unique.
		foreach (KeyValuePair<int, List<int>> pair in iconDict) {
			List<int> iconIds = pair.Value;
			List<int> iconList = new List<int>();
			for(int i =0;i<iconIds.Count;i++)
			{
				iconList.Add(iconIds[i]);
				if(iconList.Count == 4 || i == iconIds.Count - 1)
				{
					// CreateObject reuses a child with the same name, so enabling again refills
					// rows instead of duplicating them.
					UINavigableElement[] temp = CreateObject(id, pair.Key, iconList);
					iconList.Clear();
					if (temp != null) {
						allElements.AddRange(temp);
					}
					id ++;
				}
			}
		}
		
		itemRoot.GetComponent<UIGrid>().Reposition();
		
		Dictionary<int, List<UINavigableElement>> dict = new Dictionary<int, List<UINavigableElement>>();
		
		for ( int i = 0; i < allElements.Count; ++i)
		{
			// With 8 sections, element 9 lands in section 1. Sections that get no element keep
			// their previous arrays.
			int index = i % m_columnsNumber;
			if (dict.ContainsKey(index))
			{
				dict[index].Add(allElements[i]);
			}
			else
			{
				List<UINavigableElement> list = new List<UINavigableElement>();
				list.Add(allElements[i]);
				dict.Add(index, list);
			}
		}
		
		UINavigableSection[] sections = sectionsGroup.sections;
		for ( int i = 0; i < sections.Length; ++i)
		{
			if (dict.ContainsKey(i))
			{
				sections[i].elements = dict[i].ToArray();
			}
		}
		
		// The reset to 0 raises no event and does not touch the button alpha.
		currentIconIndex = 0;
	}
	
	private void CreatSections()
	{
		List<UINavigableSection> sections = new List<UINavigableSection>();

		// Existing children with a UINavigableSection are reused, up to the column count; children
		// without one are skipped.
		for (int i = 0; i < sectionsParent.childCount && i < m_columnsNumber; i ++)
		{
			UINavigableSection existing = sectionsParent.GetChild(i).GetComponent<UINavigableSection>();
			if (existing != null)
			{
				sections.Add(existing);
			}
		}

		// New sections are numbered from childCount, so skipped children leave the group with
		// fewer than m_columnsNumber sections.
		for (int i = sectionsParent.childCount; i < m_columnsNumber; i ++)
		{
			GameObject go = new GameObject();
			go.name = "section_" + i;
			go.transform.parent = sectionsParent;

			UINavigableSection comp = go.AddComponent<UINavigableSection>();
			
			comp.scrollBar = scrollBar;
			comp.elements = new UINavigableElement[0];
			TUICenterOnChild c = itemRoot.GetComponent<TUICenterOnChild>();
			comp.centerFocuser = c;
			
			sections.Add(comp);
		}
		
		sectionsGroup.sections = sections.ToArray();
	}
	
	private UINavigableElement[] CreateObject(int id, int level, List<int> iconIds) {
		
		// For example, id 7 gives "Icon_007"; CreateObject looks up an existing child by this
		// name.
		string objName = s_iconNamePrefix + id.ToString("000");
		
		Transform parent = itemRoot.transform;
		
		Transform target = parent.FindChild(objName);
		GameObject targetGo = null;
		if (target != null)
		{
			targetGo = target.gameObject;
		}else{
			targetGo = Instantiate(itemTemplate) as GameObject;
			if (targetGo == null) {
				return null;
			}
			targetGo.name = objName;
			target = targetGo.transform;
			target.parent = parent;
		}
		
		target.localPosition = Vector3.zero;
		target.localScale = Vector3.one;
		
		IconSection iconSections = target.GetComponent<IconSection>();
		// The template must carry an IconSection; its elements become this row's navigable
		// elements.
		iconSections.Set(level, iconIds);
		
		UINavigableElement[] elements = iconSections.GetElements();
		
		return elements;
	}
	
	public void SelectIcon(int iconIndex) {
		
		if (iconIndex == currentIconIndex) {
			return;
		}
		if (onIconSelectedChanged != null) {
			onIconSelectedChanged(currentIconIndex, iconIndex);
		}
		currentIconIndex = iconIndex;
		
		// A negative index means no selection: the confirm button is drawn at half alpha and its
		// control hint is hidden.
		bool tip = iconIndex < 0;
		buttonSprite.alpha = tip ? 0.5f : 1f;
		buttonLabel.alpha = tip ? 0.5f : 1f;
		controlLabel.enabled = !tip;
	}
	
	public bool ShowNewLabel(int iconId) {
		// The config is reloaded on every call.
		Dictionary<int, List<int>> iconDict = LoadIconConfig.LoadFile();
		//如果是初始依赖展示的奖励，不展示NEW
		if(iconDict.ContainsKey(1))
		{
			if(iconDict[1].Contains(iconId))
			{
				return false;
			}
		}

		int tagIndex = GetTagIndex(iconId);
		// The stored mask for this icon's group is loaded once and then kept in iconReminderDic.
		if (iconReminderDic == null || !iconReminderDic.ContainsKey(tagIndex)) {
			LoadIconReminderTag(iconId);
		}
		
		int oriTag = iconReminderDic[tagIndex];
		// Icon 40 reads bit 9 of group 1. A set bit means the icon was already seen, so no badge
		// is shown.
		return (oriTag & (1 << (iconId % 31))) <= 0;
	}
	
	
	private void LoadIconReminderTag(int iconId) {
		
		if (iconReminderDic == null) {
			iconReminderDic = new Dictionary<int, int>();
		}
		
		// The key joins the initial user name, the prefix and the group index, so each account
		// keeps its own flags.
		int tagIndex = iconId / 31;
		string tagName = PlayerDataMgr.Instance.InitialUserName + ICON_REMINDER_PREFIX + tagIndex;
		int result = 0;
		try {
			// A missing key gives "0"; a value that fails to parse is logged and treated as 0.
			result = int.Parse(PlayerPrefs.GetString(tagName, result.ToString()));
		} catch (System.Exception e) {
			CLog.Log("Load " + tagName + " failed: " + e.Message);
		}
		
		// A mask already in memory is not replaced by the stored one.
		if (!iconReminderDic.ContainsKey(tagIndex)) {
			iconReminderDic.Add(tagIndex, result);
		}
	}
	
	public void SaveIconReminderTag(int iconId) {
		
		int tagIndex = GetTagIndex(iconId);
		string tagName = PlayerDataMgr.Instance.InitialUserName + ICON_REMINDER_PREFIX + tagIndex;
		
		//如果是未加载过此图标提示信息，加载一次
		if (!iconReminderDic.ContainsKey(tagIndex)) {
			LoadIconReminderTag(iconId);
		}
		
		//保存该图标
		int oriTag = iconReminderDic[tagIndex];
		// Using at most bit 30 keeps the sign bit clear. The new mask is written to both the cache
		// and PlayerPrefs.
		oriTag |= 1 << (iconId % 31);
		iconReminderDic[tagIndex] = oriTag;
		PlayerPrefs.SetString(tagName, oriTag.ToString());
	}

	private int GetTagIndex(int iconId) {
		return iconId / 31;
	}
}
