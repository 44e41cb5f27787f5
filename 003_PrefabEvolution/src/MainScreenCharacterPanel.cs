/*
 * Lays out a horizontal, scrollable strip of character items in the main screen, one for each
 * occupied player slot, and keeps the selected character in sync with the preview stage. On
 * enable, the clip area is sized for the screen width, and Build runs 0.1 s later. Build fills the
 * grid and the navigable section, then focuses the current character after a second 0.1 s delay.
 * Selection changes arrive through the two index and tag properties: one refreshes the character
 * info and 3D preview, and the other toggles the left and right shoulder controls. A static
 * Instance, set in Awake, exposes the last awakened panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MainScreenCharacterPanel : MonoBehaviour 
{
	private const string CHARACTER_ITEM_PREFAX = "CharacterItem_";
	
	public GameObject charaterItemPrefab;
	public Transform root;
	public UIGrid grid;
	public UIPanel panel;
	
	public Vector3 panelLocalizaion;
	
	public TUICenterOnChild centerChild;
	
	public GameObject l1ControlObj;
	public GameObject l1Arrow;
	public GameObject r1ControlObj;
	public GameObject r1Arrow;
	public TUIKey l1Key;
	public TUIKey r1Key;
	
	public AniformInfo aniformInfo;
	
	public CommonEffectCfg characterInfoAppear;
	public CommonEffectCfg characterInfoMove;
	
	public UINavigableSection section;
	public UINavigableSectionGroup sectionGroup;
	
	private int[] slots;
	
	public delegate void onSelectedCharacterItemChangedHandler(int index);
	public event onSelectedCharacterItemChangedHandler onSelectedCharacterItemChanged;
	
	private static MainScreenCharacterPanel m_instance;
	
	/// <summary>
	/// Index into PlayerDataMgr.slots, not into the strip; -1 until something is selected.
	/// </summary>
	private int m_currentSelectedCharacterIndex = -1;
	
	/// <summary>
	/// Position class of the selected item: 0 first, 1 last, anything else in between.
	/// </summary>
	private int m_selectedTag = -1;
	
	public int CurrentSelectedCharacterIndex
	{
		get
		{
			return m_currentSelectedCharacterIndex;
		}
		
		set
		{
			// Re-assigning the same index does nothing, so listeners, enemy-info clearing and the
			// preview reload fire only on a real change.
			if (m_currentSelectedCharacterIndex == value)
			{
				return;	
			}
			
			m_currentSelectedCharacterIndex = value;
			
			if (onSelectedCharacterItemChanged != null)
			{
				onSelectedCharacterItemChanged(value);
			}
			
			PlayerDataMgr.Instance.ClearEnemyInfo();
			
			SetCharacterInfo();
		}
	}
	
	public int SelectedTag
	{
		get
		{
			return m_selectedTag;	
		}
		
		set
		{
			// Same-value writes are ignored, so SetControlLabel runs only when the tag changes.
			if (m_selectedTag == value)
				return;
			
			m_selectedTag = value;
			
			SetControlLabel();
		}
	}
	
	public static MainScreenCharacterPanel Instance
	{
		get
		{
			return m_instance;
		}
	}
	
	private void OnEnable()
	{
		this.SetInitPanel();
		// Build is deferred 0.1 s and cancelled in OnDisable, so a panel disabled within that
		// window never builds.
		this.Invoke("Build", 0.1f);
	}
	
	private void OnDisable()
	{
		if (IsInvoking("Build"))
			CancelInvoke("Build");
	}
	
	void Awake()
	{
		m_instance = this;
	}
	
	private void SetInitPanel()
	{
		int count = PlayerDataMgr.Instance.CharacterCount;
		
		// Wide screens show up to five 100-unit cells at scale 1; for example, 7 characters clip
		// to 500 wide and 2 clip to 200.
		if (Screen.width > 1024) 
		{
			centerChild.viewCapacity = 5;
			root.localScale = Vector3.one;
			grid.cellWidth = 100f;
			
			if (count > 5)
				count = 5;
			panel.transform.localPosition = Vector3.zero;
			panel.clipRange = new Vector4(0, 0, 100f * count, 400);
			
			centerChild.viewCapacity = count;
		}
		else
		{
			centerChild.viewCapacity = 3;
			root.localScale = Vector3.one * 1.2f;
			grid.cellWidth = 100f;
			
			// Narrow screens scale the root by 1.2, so each cell takes 120 units: 2 characters
			// clip to 240, and 3 or more clip to 360 with three visible.
			if (count < 3)
			{
				panel.clipRange = new Vector4(0, 0, 120f * count, 400);
				centerChild.viewCapacity = count;
			}
			else
			{
				panel.clipRange = new Vector4(0, 0, 360f, 400);
			}

			panel.transform.localPosition = panelLocalizaion;
		}
	}
	
	private void Build()
	{
		Utility.ClearChildren(root);
		
		int count = PlayerDataMgr.Instance.CharacterCount;
		// With zero or one character, both shoulder controls, arrows and keys are switched off,
		// and no items are built.
		if (count <= 1)
		{
			l1ControlObj.SetActive(false);
			l1Arrow.SetActive(false);
			r1ControlObj.SetActive(false);
			r1Arrow.SetActive(false);
			l1Key.enabled = false;
			r1Key.enabled = false;
			return;
		}
		
		l1Key.enabled = true;
		r1Key.enabled = true;
		
		slots = PlayerDataMgr.Instance.slots;	
		int index = PlayerDataMgr.Instance.CurrentCharacterSlotIndex;
		
		var elements = new List<UINavigableElement>();
		
		int itemIndex = 0;
		
		for(int i = 0; i < slots.Length; ++i)
		{
			// Slot values 0 and -1 mark empty slots; they are skipped and do not advance
			// itemIndex.
			if (slots[i] == 0 || slots[i] == -1)
			{
				continue;
			}
			
			itemIndex++;
			CharacterDataWrapper temp = PlayerDataMgr.Instance.GetCharacterByCharacterId(slots[i]);
			
			// Tags follow the item's position among filled slots: with 3 characters, the tags are
			// 0, 2, 1; with 2 characters, they are 0, 1.
			int tag = 2;
			
			if (itemIndex == 1)
			{
				tag = 0;		
			}
			else if (itemIndex == count)
			{
				tag = 1;	
			}
						
			// The item is keyed by slot index i, not by itemIndex, so names and item indices can
			// skip numbers across empty slots.
			GameObject o = CreatObject(i, i == index, temp, tag);
			
			UINavigableElement element = o.GetComponent<UINavigableElement>();
			if (element == null)
			{
				// Items whose prefab lacks a navigable element get one with Custom control, so
				// every built item joins the section.
				element = o.AddComponent<UINavigableElement>();
				element.controlType = UINavigableElement.ControlType.Custom;				
			}
			
			if (element != null)
			{
				elements.Add(element);
			}
			
		}
		
		section.elements = elements.ToArray();
		
		Reposition(true);
		// Focusing waits another 0.1 s after the section's elements are assigned and the grid is
		// repositioned.
		this.Invoke("FocuseElement", 0.1f);
	}
	
	private void FocuseElement()
	{
		int index = GetCurrentCharacterSectionIndex();
		
		if (index != -1)
			sectionGroup.ToSection(0, index);
		
	}
	
	/// <summary>
	/// Walks section 0 and compares each item's itemIndex with the current slot index, returning
	/// the element position or -1 when none matches; FocuseElement then leaves focus unchanged.
	/// </summary>
	private int GetCurrentCharacterSectionIndex()
	{
		UINavigableSection section = sectionGroup.sections[0];
		
		int characterSlotIndex = PlayerDataMgr.Instance.CurrentCharacterSlotIndex;
		
		for (int i = 0; i < section.elements.Length; i++)
		{
			GameObject gameObject = section.elements[i].gameObject;

			MainScreenCharacterItem characterItem = gameObject.GetComponent<MainScreenCharacterItem>();

			if (characterItem.itemIndex == characterSlotIndex)
			{
				return i;
			}
		}

		return -1;
	}
	
	private GameObject CreatObject(int index, bool focuse, CharacterDataWrapper wrapper, int tag)
	{
		// The slot index is zero-padded to two digits, so slot 3 gives "CharacterItem_03".
		string name = CHARACTER_ITEM_PREFAX + index.ToString("00");
		
		Transform trans = root.FindChild(name);
		
		GameObject gameObject = null;
		if (trans == null)
		{
			gameObject = UnityEngine.Object.Instantiate(charaterItemPrefab) as GameObject;
			gameObject.name = name;
			
			trans = gameObject.transform;
			trans.parent = root;       
		}
		else
		{
			gameObject = trans.gameObject;
		}

		// Position and scale are reset, so the grid can place the item whether it was newly
		// instantiated or found by name.
		trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;	
		
		MainScreenCharacterItem item = trans.GetComponent<MainScreenCharacterItem>();
		if (item != null)
		{
			item.SetItemInfo(wrapper, index, tag);
		}
		
		return gameObject;
	}
	
	/// <summary>
	/// Converts an element reference into its position in the section; null, unknown elements or an
	/// empty section leave the selection as is.
	/// </summary>
	public void SetSelectdElement(UINavigableElement element)
	{
		if (element == null)
			return;
		
		if (section.elements == null || section.elements.Length == 0)
			return;
		
		for (int i = 0; i < section.elements.Length; i++)
		{
			if (element == section.elements[i])
			{
				section.SelectionIndex = i;
				return;	
			}
		}
	}
	
	private void SetCharacterInfo()
	{
		int[] slots = PlayerDataMgr.Instance.slots;
		// Looks up the character through the slot at the selected index, so the index must be a
		// valid slot index whenever this runs.
		CharacterDataWrapper wrapper = PlayerDataMgr.Instance.GetCharacterByCharacterId(slots[m_currentSelectedCharacterIndex]);
		if (aniformInfo != null)
			aniformInfo.Refresh(wrapper);
		
		PreviewStage.Instance.LoadCharacter(wrapper.TypeIndex, wrapper.Skin);
		PreviewStage.Instance.ResetRotation();
		
	}
		
	/// <summary>
	/// Uses the UIGrid on root; true lays out now, and false sets repositionNow for the grid to
	/// handle later.
	/// </summary>
	public void Reposition(bool immediately)
	{
		UIGrid grid = root.GetComponent<UIGrid>() as UIGrid;
		if (grid != null)
		{
			if (immediately)
			{
				grid.Reposition();
			}
			else
			{
				grid.repositionNow = true;
			}
		}
	}
	
	private void SetControlLabel()
	{
		if (m_selectedTag == 0)
		{
			r1ControlObj.SetActive(true);
			r1Arrow.SetActive(true);
			l1ControlObj.SetActive(false);
			l1Arrow.SetActive(false);
		}
		else if (m_selectedTag == 1)
		{
			r1ControlObj.SetActive(false);
			r1Arrow.SetActive(false);
			l1ControlObj.SetActive(true);
			l1Arrow.SetActive(true);
		}
		else
		{
			r1ControlObj.SetActive(true);
			l1ControlObj.SetActive(true);
			r1Arrow.SetActive(true);
			l1Arrow.SetActive(true);		
		}
	}
}
