/*
 * Keeps one opponent-list tab selected at a time. A section change from navigableSectionGroup or a
 * direct call reaches SwitchButton, which focuses the matching SwitchButtonItem, shows the
 * children of its paired related object, and sets up the four header labels, the matching header
 * and the right panel for that tab. The component registers itself as a static instance in Awake,
 * listens to the section group only while enabled, and applies defaultTag on every enable.
 */
using UnityEngine;

public class SwitchButtonMgr : MonoBehaviour {

	public static SwitchButtonMgr Instance
	{
		get {
			return s_instance;
		}
	}
	
	static SwitchButtonMgr s_instance;
	
	public enum OpponentTag
	{
		none,
		switchButton,
		AutoMatching,
		Guardian,
		Friends,
	}
	
	/// <summary>
	/// Indexed in parallel with relatedGameObjects, so item i's related object needs to exist for
	/// every item.
	/// </summary>
	public SwitchButtonItem[] buttonItems;
	public OpponentTag defaultTag = OpponentTag.AutoMatching;
	public OpponentTag selectedTag;
	public GameObject[] relatedGameObjects;
	public UILocalize[] headLabels;
	public GameObject right;
	public GameObject mattingHeader;
	public UINavigableSectionGroup navigableSectionGroup;
	
	void Awake()
	{
		s_instance = this;
	}
	
	/// <summary>
	/// Sections map to tags by adding one: section 0 gives switchButton, which is remapped to
	/// AutoMatching; section 1 is AutoMatching, 2 Guardian, 3 Friends.
	/// </summary>
	void OnSelectedSectioChanged(int fromSection, int toSection)
	{
		OpponentTag tag = (OpponentTag)(toSection + 1);
		if (tag == OpponentTag.switchButton)
		{
			tag = OpponentTag.AutoMatching;
		}
		SwitchButton(tag);
	}
	
	void Start () {
	
	}
	
	void OnEnable()
	{
		if (navigableSectionGroup != null)
		{
			navigableSectionGroup.aboutToChangeSection += OnSelectedSectioChanged;	
		}
		
		SwitchButton(defaultTag);
	}
	
	void OnDisable()
	{
		if (navigableSectionGroup != null)
		{
			navigableSectionGroup.aboutToChangeSection -= OnSelectedSectioChanged;	
		}
	}
	
	public void SwitchButton(SwitchButtonMgr.OpponentTag switchTag)
	{
		// If the tag is already selected, nothing is redrawn, including the OnEnable call when
		// selectedTag still equals defaultTag.
		if (selectedTag == switchTag)
		{
			return;
		}
		for (int i = 0;i<buttonItems.Length;i++)
		{
			bool active = buttonItems[i].tag == switchTag;
			buttonItems[i].SetFocusSelf(active);
			NGUITools.SetActiveChildren(relatedGameObjects[i],active);
		}
		selectedTag = switchTag;

		// Everything is made visible first, and each branch then hides what its tab does not use.
		// Friends hides the labels and the right panel through HideTop. Tags none and switchButton
		// keep the labels with their old keys.
		ShowTop();
		if (switchTag == OpponentTag.AutoMatching)
		{
			headLabels[0].gameObject.SetActive(false);
			headLabels[1].gameObject.SetActive(false);
			headLabels[2].gameObject.SetActive(false);
			headLabels[3].gameObject.SetActive(false);
			mattingHeader.SetActive(true);
			if (!right.activeSelf)
			{
				right.SetActive(true);
			}
		}
		else if (switchTag == OpponentTag.Friends)
		{
			headLabels[0].key = "FriendList_Friends";
			headLabels[1].key = "FriendList_Monster";
			headLabels[2].key = "FriendList_Level";
			headLabels[3].key = "Opponents_Score";
			mattingHeader.SetActive(false);
			HideTop();
		}
		else if (switchTag == OpponentTag.Guardian)
		{
			headLabels[0].key = string.Empty;
			headLabels[1].key = string.Empty;
			headLabels[2].key = string.Empty;
			headLabels[3].key = string.Empty;
			mattingHeader.SetActive(false);
			if (!right.activeSelf)
			{
				right.SetActive(true);
			}
		}

		// All four labels are relocalized, hidden ones included, so they pick up the keys set
		// above.
		for (int i = 0; i < 4; i++) headLabels[i].Localize();
	}


	public void HideTop()
	{
		if (headLabels[0].gameObject.activeSelf)
		{
			headLabels[0].gameObject.SetActive(false);
			headLabels[1].gameObject.SetActive(false);
			headLabels[2].gameObject.SetActive(false);
			headLabels[3].gameObject.SetActive(false);
		}
		if (right.activeSelf)
		{
			right.SetActive(false);
		}
	}
	
	public void ShowTop()
	{
		if (!headLabels[0].gameObject.activeSelf)
		{
			headLabels[0].gameObject.SetActive(true);
			headLabels[1].gameObject.SetActive(true);
			headLabels[2].gameObject.SetActive(true);
			headLabels[3].gameObject.SetActive(true);
		}
		if (!right.activeSelf)
		{
			right.SetActive(true);
		}
	}
}
