/*
 * Keeps a grid of buff icons under this object in step with BuffMgr, for one fight side or,
 * outside a fight, for the player or current character. OnEnable rebuilds the grid through
 * CreatBuffs and then subscribes to BuffMgr's entry, exit and clear events, which OnDisable
 * removes again. Each shown buff becomes one BuffItem child named after its id. When displaySlot
 * is set, empty placeholder items named Buff_99999 pad the grid up to slotCount. Once the child
 * count passes maxBuffNum, the first children are hidden and an end mark is added. buffIconlist
 * keeps a permanent buff's icon from appearing twice.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffController : MonoBehaviour
{
	/// <summary>
	/// Name given to the end-mark child; OnAddOneItem and OnDeleteOneBuff find the mark by this
	/// name.
	/// </summary>
	private const string BUFF_END_NAEM = "Buff_End";

	/// <summary>
	/// Compared with each buff target's isPlayer in ShouldDisplay; only buffs on the matching side
	/// are shown.
	/// </summary>
	public bool isDefender;
	public bool displayJockeyBuffs = true;
	public bool displayAniformBuffs = true;
	/// <summary>
	/// Must equal the buff target's isInFight for the buff to be shown.
	/// </summary>
	public bool isInFight = true;
	public bool fillEffect = true;
	public float tipTime;
	public GameObject buffObj;
	/// <summary>
	/// Number of children that may stay visible before the earliest ones are hidden.
	/// </summary>
	public int maxBuffNum = 14;
	public bool showTimeLabel = true;
	public GameObject endBuffMark;
	public Vector3 itemScale = Vector3.one;
	/// <summary>
	/// When true, Update repositions the grid every frame; BuffItem sets it when one of its buffs
	/// exits.
	/// </summary>
	public bool reSetPosition;
	public bool displaySlot;
	public int slotCount = 5;	

	/// <summary>
	/// Set by GetTarget and only used to decide whether a BuffMgr clear applies to this grid.
	/// </summary>
	private FightRuntimeInfo m_target;
	/// <summary>
	/// Icons of buffs accepted by BuffIconLimit; cleared on rebuild and on clear, and entries are
	/// removed in OnBuffExit.
	/// </summary>
	List<string> buffIconlist = new List<string>();
	
	private void OnEnable ()
	{
		PlayerDataMgr.Instance.onCurrentCharacterChanged += OnCurrentCharacterChanged;		
		// The grid is rebuilt from current BuffMgr state before live events are subscribed.
		CreatBuffs ();
		BuffMgr.Instance.onBuffEntry += OnBuffEntry;
		BuffMgr.Instance.onBuffExit += OnBuffExit;		
		BuffMgr.Instance.onBuffCleared += OnBuffCleard;
	}

	void CreatBuffs ()
	{
		// Cleared before the refill, so BuffIconLimit only compares against buffs that are
		// currently shown.
		buffIconlist.Clear ();
		GetTarget ();
		Clear (transform);
			
		BuffInstance[] buffs = BuffMgr.Instance.Buffs;
		foreach (BuffInstance buff in buffs) {
			if (!ShouldDisplay (buff))
				continue;
			if (!BuffIconLimit (buff))
				continue;
			CreatBuffItem (buff);
		}

		// Starts from the current child count, so slots only fill the gap: 3 buffs with slotCount
		// 5 give 2 placeholders.
		for(int i=transform.childCount;i<slotCount && displaySlot;i++)
		{
			CreatBuffItem (null);
		}
	}
	
	private void OnDisable ()
	{
		PlayerDataMgr.Instance.onCurrentCharacterChanged -= OnCurrentCharacterChanged;
		BuffMgr.Instance.onBuffEntry -= OnBuffEntry;
		BuffMgr.Instance.onBuffExit -= OnBuffExit;
		BuffMgr.Instance.onBuffCleared -= OnBuffCleard;
	}	
	
	void OnBuffCleard (FightRuntimeInfo target)
	{
		// Clears only for the tracked target; clears for other targets leave the grid alone.
		if (m_target != target)
			return;
		
		if (buffIconlist != null)
			buffIconlist.Clear ();
		
		Clear (this.transform);
		m_target = null;
		// A zero-delay Invoke runs GetTarget later rather than inline, so m_target stays null
		// until that call.
		Invoke ("GetTarget", 0f);
	}

	void GetTarget ()
	{
		if (displayJockeyBuffs) {
			m_target = PlayerDataMgr.Instance.Runtime;	
		}
		// When both flags are set, this branch runs last and its value replaces the player
		// runtime.
		if (displayAniformBuffs) {
			CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
			m_target = wrapper != null ? wrapper.runtime : null;	
		}
	}

	/// <summary>
	/// Clear all "BuffItem"-objects in a given buff container.
	/// </summary>
	void Clear (Transform root)
	{
		int num = root.childCount;
		if (num == 0)
			return;
		// Walks from the last child down to index 0.
		for (int i = num - 1; i >= 0; i--) {
			GameObject go = transform.GetChild (i).gameObject;
			// DestroyImmediate drops the children at once, so CreatBuffs reads a childCount of
			// zero right after.
			DestroyImmediate (go);
		}
		
		RePosition ();
	}
	
	/// <summary>
	/// Whether a given buff belongs in this buff container.
	/// </summary>
	private bool ShouldDisplay (BuffInstance buff)
	{
		// Checks run in order: visible prototype, same fight state, same side, then ownership
		// outside a fight.
		if (!buff.Prototype.visible)
			return false;

		if (isInFight != buff.Target.isInFight)
			return false;
		
		if (buff.Target.isPlayer != isDefender)
			return false;
		
		// Outside a fight the buff must also belong to the current character (aniform) or the
		// player runtime (jockey), as enabled.
		if (!isInFight) {
			bool isAlbeDisplay = false;
			//for aniform
			if (displayAniformBuffs) {
				CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
				if (wrapper != null && buff.Target == wrapper.runtime) {
					isAlbeDisplay = true;
				}
			}
			if (displayJockeyBuffs) {
				FightRuntimeInfo fr = PlayerDataMgr.Instance.Runtime;
				if (buff.Target == fr) {
					isAlbeDisplay = true;
				}
			}
			if (!isAlbeDisplay)
				return false;
		}
		
		return true;
	}
	
	private void OnBuffEntry (BuffInstance buffInstance)	
	{
		if (!ShouldDisplay (buffInstance))
			return;
		if (!BuffIconLimit (buffInstance))
			return;

		// One placeholder is removed first, so a new buff replaces a slot instead of growing the
		// grid.
		DestoryOneSlot ();
		CreatBuffItem (buffInstance);
	}

	bool CreatBuffItem (BuffInstance buffInstance)	
	{
		bool isNull = buffInstance == null;
		GameObject item = Instantiate (buffObj) as GameObject;
		// Placeholders use id 99999; real ids are padded to four digits, so id 7 names the item
		// Buff_0007.
		string id = isNull ? "99999" : buffInstance.Id.ToString ("0000");
		item.name = "Buff_" + id;
		item.transform.parent = this.transform;
		item.transform.localScale = itemScale;
		BuffItem buffItem = item.GetComponent<BuffItem> ();
		buffItem.showTimeLabel = this.showTimeLabel;
		buffItem.tipTime = tipTime;
		buffItem.SetBuff (buffInstance);
		// Lets a removed item refill a slot and unhide children that were hidden.
		buffItem.OnDestroyed += OnDeleteOneBuff;
		buffItem.fillEffect = fillEffect;
		buffItem.buffController = this;
		// Runs after parenting, so the new item is included in the child count.
		OnAddOneItem();
		RePosition ();
		return true;
	}
	
	void CreatEndMark ()
	{
		if (endBuffMark == null)
			return;
		
		GameObject item = Instantiate (endBuffMark) as GameObject;
		item.name = BUFF_END_NAEM;
		item.transform.parent = this.transform;
		item.transform.localScale = itemScale;
		item.SetActive (true);
	}
	
	private void OnAddOneItem ()
	{
		int num = transform.childCount;
		int intervalNum = 0;
		if (num > maxBuffNum) {
			if (transform.FindChild (BUFF_END_NAEM) == null) {
				CreatEndMark ();
			}
			
			// Example: maxBuffNum 14 and 15 children, the mark makes 16, so the first 2 children
			// are hidden.
			intervalNum = transform.childCount - maxBuffNum;
		}
		
		for (int i=0; i<intervalNum; i++) {
			GameObject go = transform.GetChild (i).gameObject;
			go.SetActive (false);
		}
	}
	
	void OnDeleteOneBuff ()
	{
		if (Debug.isDebugBuild) {
			CLog.Log ("delete one buff!");
		}

		if (displaySlot) {
			CreatBuffItem (null);
		}

		Transform tf = this.transform.FindChild (BUFF_END_NAEM);
		if (tf == null) {
			return;
		}
		
		int num = transform.childCount;
		int intervalNum = 0;
		
		// The count includes the end mark: 16 children with maxBuffNum 14 re-show from index 2;
		// otherwise the mark is removed and every child is re-shown.
		if (num - 1 > maxBuffNum) {
			intervalNum = num - maxBuffNum;
		} else {
			Object.DestroyObject (tf.gameObject);
			intervalNum = 0;
		}
		
		for (int i=intervalNum; i<transform.childCount; i++) {
			GameObject go = transform.GetChild (i).gameObject;
			go.SetActive (true);
		}
	}
	
	private void OnBuffExit (BuffInstance buffInstance)
	{
		// Removes the icon so the same permanent icon can be shown again; BuffItem removes its own
		// item.
		string buffName = buffInstance.Prototype.icon;
		if (buffIconlist != null && buffIconlist.Contains (buffName)) {
			buffIconlist.Remove (buffName);
		}
		
		if (!ShouldDisplay (buffInstance))
			return;
		RePosition ();
	}
	
	private void Update ()
	{
		if (!reSetPosition)
			return;
		RePosition ();
	}
	
	private void RePosition ()
	{
		// Expects a UIGridForBuff component on this same object.
		transform.GetComponent<UIGridForBuff> ().Reposition ();
	}

	private void DestoryOneSlot ()
	{
		if (!displaySlot)
			return;
		
		// FindChild returns one match, so one placeholder is removed per call.
		Transform tf = this.transform.FindChild ("Buff_99999");
		if (tf != null)
			Object.DestroyObject (tf.gameObject);
	}

	void OnCurrentCharacterChanged ()
	{
		// Only a grid that shows the current character's buffs rebuilds when the character
		// changes.
		if (!displayAniformBuffs)
			return;

		CreatBuffs ();
	}
	
	// Determine whether they have BuffIcon with the specified type 
	bool BuffIconLimit (BuffInstance buffInstance)
	{
		BuffPrototype prototype = buffInstance.Prototype;
		// Every accepted icon is recorded, so a permanent buff (duration -1) is rejected if any
		// shown buff, timed or not, already used its icon.
		bool isCheck = (prototype.duration == -1 && buffIconlist.Contains (prototype.icon));
		if (isCheck)
			return false;

		buffIconlist.Add (prototype.icon);	
		return true;
	}
}
