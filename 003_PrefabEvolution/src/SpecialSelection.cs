/*
 * Drives a radial picker of up to four special abilities for the current character. ShowSelection
 * reads the active special ids from the skill tree into m_specialDic (slot to id, 0 for an empty
 * slot), creates or reuses items named by position index, lays them out left, up, right and down,
 * and clears the selection. Select (stick direction), Next and Previous all funnel into
 * SetSelected, which rotates the indicator and tweens item scale and alpha. PlaySelectionAndHide
 * plays the exit effect; when the indicator fade ends, OnIndicatorEffectFinished restores the
 * widgets and calls HideSelection. Slot and position indices differ and are mapped by the two
 * Convert methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialSelection : MonoBehaviour
{

	#region Fields
	
	public GameObject selectionRoot;

	public UILabel labelName;
	
	public Transform itemRoot;

	public Transform background;

	public Transform selectionIndicatorRoot;

	public UISprite selectionIndicatorSprite;

	public GameObject selectionEffect;

	public GameObject itemPrefab;

	public float itemDistanceFromCenter = 120f;

	public float selectedItemScale = 1.5f;

	public float selectedItemAlpha = 1f;

	public float unselectedItemScale = 1f;

	public float unselectedItemAlpha = 0.5f;

	public float itemSwitchDuration = 0.1f;

	public iTween.EaseType itemSwitchEaseType = iTween.EaseType.easeOutQuad;

	public float itemSelectionDuration = 0.1f;

	public float selectionEffectDuration = 0.4f;

	/// <summary>
	/// Number of special slots. ShowSelection fills m_specialDic with exactly this many entries, so
	/// SpecialCount is 4 once the picker has been shown.
	/// </summary>
	public const int MAX_ITEM_COUNT = 4;

    /// <summary>
    /// ORIGIN_ANGLE plus PER_ITEM_ANGLE_DEGREE gives 180° for position 0, so RepositionItems lays
    /// positions 0..3 at 180°, 90°, 0° and -90° (left, up, right, down).
    /// </summary>
    private const float ORIGIN_ANGLE = 90;
	private const float PER_ITEM_ANGLE_DEGREE = 90;

    /// <summary>
    /// Half a sector. Select shifts the stick angle by this so that each 90° sector is centred on
    /// an item direction.
    /// </summary>
    private const float HALF_ITEM_ANGLE_DEGREE = 45;
	private const string SPECIAL_NAME_PREFIX = "SpecialItem_";

	private bool m_visible;
	/// <summary>
	/// Indicator rotation last applied; it is the starting value of the next iTween rotation.
	/// </summary>
	private float m_currentAngle;
	private List<AbilityPrototype> m_specials;
	/// <summary>
	/// Maps slot index 0..3 to a skill id, with 0 marking an empty slot. It is null until
	/// ShowSelection runs, and several lookups read its Count without a null check.
	/// </summary>
	private Dictionary<int, int> m_specialDic;
	/// <summary>
	/// True while the exit effect of PlaySelectionAndHide plays. It makes IsVisible false and
	/// HideSelection a no-op until OnIndicatorEffectFinished clears it.
	/// </summary>
	private bool m_hiding;
	/// <summary>
	/// Selected position index (not slot index), or -1 for none.
	/// </summary>
	private int m_selectionIndex = -1;
	/// <summary>
	/// Indicator rotation for position 0. MoveToItem subtracts 90° per position, which gives 90, 0,
	/// -90 and -180 for positions 0..3.
	/// </summary>
	private float m_startAngle = 90f;
	/// <summary>
	/// Added to the sector number in Select so that the left sector (-1) maps to position 0.
	/// </summary>
	private int m_offsetIndex = 1;
	#endregion
	
	#region Public Properties
	
	/// <summary>
	/// Set by Awake and cleared by OnDestroy; with several instances, the last one awakened wins.
	/// </summary>
	static SpecialSelection s_instance;

	public static SpecialSelection Instance{
		get{
			return s_instance;
		}
	}

	public bool IsVisible { get { return m_visible && !m_hiding; } }

	/// <summary>
	/// Counts empty slots too, so after ShowSelection this is MAX_ITEM_COUNT however many specials
	/// are active.
	/// </summary>
	public int SpecialCount { get { return m_specialDic == null ? 0 : m_specialDic.Count; } }

    public int SelectionIndex { get { return m_selectionIndex; } set { m_selectionIndex = value; } }

	/// <summary>
	/// Null when nothing is selected, the slot is empty, or the skill's ability is not an
	/// AbilityPrototype.
	/// </summary>
	public AbilityPrototype SelectedAbility { get { return GetSpecialByIndex(m_selectionIndex); } }
	
	#endregion


	#region Public Methods

    /// <summary>
    /// Steps backwards with wrap-around, skipping empty slots, for at most SpecialCount steps; from
    /// -1 it starts at the last position. If the current item is the only filled one, the loop
    /// comes back to it and SetSelected treats that as a repeat selection. Does nothing when no
    /// slot is filled.
    /// </summary>
    public void Previous()
    {
        int index = m_selectionIndex;
        for (int i = 0; i < SpecialCount; ++i)
        {
            index = index > 0 ? index - 1 : SpecialCount - 1;
            if (CheckIndex(index))
            {
                SetSelected(index);
                return;
            }
        }
    }

    /// <summary>
    /// Mirror of Previous: from -1 it starts at position 0, and from position 3 it wraps to 0.
    /// </summary>
    public void Next()
    {
        int index = m_selectionIndex;
        for (int i = 0; i < SpecialCount; ++i)
        {
            index = index < SpecialCount - 1 ? index + 1 : 0;
            if (CheckIndex(index))
            {
                SetSelected(index);
                return;
            }
        }
    }

	/// <summary>
	/// Maps a stick direction to a position and selects it. Returns true only when m_selectionIndex
	/// changed, which includes clearing it by pointing again at the selected item. Ignored while
	/// the controller is driving the fight.
	/// </summary>
	public bool Select(float axisX, float axisY)
	{
		if (FightMgr.Instance.controllerControling)
			return false;

		// Clockwise angle from straight up: up gives 0, right π/2, down π, and left -π/2 (atan2
		// returns π). Angles past 1.25π wrap negative so that the left sector is contiguous.
		float angle = 0.5f * Mathf.PI - Mathf.Atan2(axisY, axisX);
		if (angle > 1.25f * Mathf.PI)
			angle -= 2f * Mathf.PI;
        float angleDeg = angle * Mathf.Rad2Deg;

        // Sector number plus offset: up is 45/90 → 0+1 = 1, right 135/90 → 1+1 = 2, down 225/90 →
        // 2+1 = 3, and left -45/90 floors to -1, +1 = 0. These match the item layout from
        // RepositionItems.
        var index = Mathf.FloorToInt((angleDeg + HALF_ITEM_ANGLE_DEGREE) / PER_ITEM_ANGLE_DEGREE) + m_offsetIndex;
        if (!CheckIndex(index))
            return false;
        if (index < 0 || index >= MAX_ITEM_COUNT)
            return false;
		SetIndicatorSpriteEnable(true);
        int prevIndex = m_selectionIndex;
        SetSelected(index, false);
		return prevIndex != m_selectionIndex;
	}
	#endregion


	#region MonoBehaviour

	void Awake()
	{
		s_instance = this;
	}

	void OnDestroy()
	{
		s_instance = null;
	}

	/// <summary>
	/// The name label gets the generic caption each time the object is enabled;
	/// SetIndicatorSpriteEnable(false) resets it to the same text.
	/// </summary>
	void OnEnable()
	{
		labelName.text = Localization.Localize("Special_Selected");
	}
	#endregion


	#region Show & Hide
	/// <summary>
	/// Must run before any lookup that reads m_specialDic. Disables touch-screen control until
	/// HideSelection re-enables it.
	/// </summary>
	public void ShowSelection(FightRuntimeInfo info)
	{
		var characterData = PlayerDataMgr.Instance.CurrentCharacterWrapper;

		TouchScreenController.Instance.Disable();
		SetIndicatorSpriteEnable(false);
        NGUITools.SetActiveChildren(selectionRoot, true);

        // All four slots get an entry; slots beyond the active id list hold 0 and display as
        // empty.
        m_specialDic = new Dictionary<int, int>();
        List<int> idList = characterData.skillTree.GetActiveNodeIds(com.belnera.smash.proto.ResearchType.SPECIALS);
        for (int i = 0; i < MAX_ITEM_COUNT; ++i)
        {
            if (i < idList.Count)
                m_specialDic.Add(i, idList[i]);
            else
                m_specialDic.Add(i, 0);
        }
        // Always 4 here, because the dictionary was just filled to MAX_ITEM_COUNT.
        var activeSpecialCount = Mathf.Min(MAX_ITEM_COUNT, m_specialDic.Count);
        ActiveOrCreate(activeSpecialCount);
        int index = -1;
        foreach (var p in m_specialDic)
        {
            if (p.Value <= 0)
            {
                // Items are named by position index, so each slot is converted before the lookup;
                // empty slots get a null ability.
                SetSpecialInfo(ConvertSlotIndexToPositionIndex(p.Key), null);
            }
            else
            {
                var special = characterData.skillTree.GetSkill(p.Value);
                AbilityPrototype ability = null;
                // A missing skill, or one whose CurAbility is not an AbilityPrototype, leaves the
                // item with a null ability.
                if (special != null)
                    ability = special.CurAbility as AbilityPrototype;
                var positionIndex = ConvertSlotIndexToPositionIndex(p.Key);
                SetSpecialInfo(positionIndex, ability);
                if (index == -1)
                    index = positionIndex;
            }
        }

		m_visible = true;

        if (activeSpecialCount > 0)
            RepositionItems(m_startAngle);

        // Clears any selection. With m_selectionIndex already -1, this goes through SetSelected's
        // same-index branch, which hides the indicator.
        SetSelected(-1);
    }

    /// <summary>
    /// Plays the confirm effect and starts the fade-out; the actual hide happens in
    /// OnIndicatorEffectFinished once the indicator fade ends.
    /// </summary>
    public void PlaySelectionAndHide()
    {
        // Set first so that IsVisible reports false and any HideSelection call during the effect
        // returns early.
        m_hiding = true;

        if (m_selectionIndex >= 0) { 
            var item = GetItem(m_selectionIndex);
            // Places the burst on the item's inner child: the item position plus the child's
            // offset, scaled by the item's current x scale.
            selectionEffect.transform.localPosition = item.localPosition + item.localScale.x * item.GetChild(0).localPosition;
            NGUITools.SetActive(selectionEffect, true);
        }

        float durationIE = selectionEffectDuration;
        TweenScale(selectionEffect, durationIE, 6f);
        TweenAlpha(selectionEffect, durationIE);
        // The selected item grows from 1 to 2 and fades its icon and label over the full duration;
        // the others fade in half the time. All fades run from unselectedItemAlpha to 0.
        for (int i = 0; i < itemRoot.childCount; ++i)
        {
            var durationIconAlpha = durationIE / 2;
            var itemTransform = itemRoot.GetChild(i);
            if (i == m_selectionIndex)
            {
                TweenScale(itemTransform.gameObject, durationIE, 2f);
                durationIconAlpha = durationIE;
            }
            TweenAlpha(GetItemIcon(itemTransform), durationIconAlpha, unselectedItemAlpha, 0f);
            TweenAlpha(GetItemLabel(itemTransform), durationIconAlpha, unselectedItemAlpha, 0f);
        }

        TweenAlpha(labelName.gameObject, durationIE);
        TweenScale(labelName.transform.parent.gameObject, durationIE, 2f);
        TweenAlpha(background.gameObject, 0.2f);

        // This fade is 0.1 s longer than the others so it ends last; its callback performs the
        // restore and the hide.
        var itween = TweenAlpha(selectionIndicatorSprite.gameObject, durationIE + 0.1f);
        itween.onFinished = OnIndicatorEffectFinished;

        SoundMgr.PlayClickButtonSound();
    }

    UITweener TweenPosition(GameObject obj, float duration, Vector3 offset)
    {
        var tween = UITweener.Begin<TweenPosition>(obj, duration);
        tween.from = labelName.transform.localPosition;
        tween.to = tween.from + offset;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }

    /// <summary>
    /// Scales uniformly from 1 to size with ease-out.
    /// </summary>
    UITweener TweenScale(GameObject obj, float duration, float size)
    {
        return TweenScale(obj, duration, 1f, size);
    }

    UITweener TweenScale(GameObject obj, float duration, float fromSize, float toSize)
    {
        var tween = UITweener.Begin<TweenScale>(obj, duration);
        tween.from = Vector3.one * fromSize;
        tween.to = Vector3.one * toSize;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }

    /// <summary>
    /// Fades from fully opaque to transparent.
    /// </summary>
    UITweener TweenAlpha(GameObject obj, float duration)
    {
        return TweenAlpha(obj, duration, 1f, 0f);
    }

    UITweener TweenAlpha(GameObject obj, float duration, float fromAlpha, float toAlpha)
    {
        var tween = UITweener.Begin<TweenAlpha>(obj, duration);
        tween.from = fromAlpha;
        tween.to = toAlpha;
        tween.method = UITweener.Method.EaseOut;
        return tween;
    }

    void RestoreAlpha(UIWidget widget) { RestoreAlpha(widget, 1f); }

    /// <summary>
    /// Color is a struct, so it is copied, changed and written back.
    /// </summary>
    void RestoreAlpha(UIWidget widget, float alpha)
    {
        var color = widget.color;
        color.a = alpha;
        widget.color = color;
    }

    void RestoreScale(GameObject obj) { obj.transform.localScale = Vector3.one; }

    void RestorePosition(GameObject obj) { obj.transform.localPosition = Vector3.zero; }

    /// <summary>
    /// Undoes the exit tweens so the widgets look normal the next time ShowSelection runs, then
    /// hides the picker. m_hiding must be cleared before HideSelection, which otherwise returns at
    /// once.
    /// </summary>
    void OnIndicatorEffectFinished(UITweener tween)
    {
        m_hiding = false;

        RestoreScale(selectionEffect);
        
        // Restore item scale and alpha
        for (int i = 0; i < itemRoot.childCount; ++i)
        {
            var itemTransform = itemRoot.GetChild(i);
            if (i == m_selectionIndex)
            {
                // Only the selected item was scaled up by PlaySelectionAndHide.
                RestoreScale(itemTransform.gameObject);
            }

            var icon = GetItemIcon(itemTransform).GetComponent<UISprite>();
            var iconLabel = GetItemLabel(itemTransform).GetComponent<UILabel>();

            RestoreAlpha(icon, unselectedItemAlpha);
            RestoreAlpha(iconLabel, unselectedItemAlpha);
        }

        RestoreAlpha(labelName);
        RestoreScale(labelName.transform.parent.gameObject);

        RestoreAlpha(selectionIndicatorSprite);

        RestoreAlpha(background.GetComponentInChildren<UISprite>());

        HideSelection();
    }

	/// <summary>
	/// Ignored while the exit effect plays. Deselects without sound or tween, deactivates the
	/// picker and restores fight swipe control.
	/// </summary>
	public void HideSelection()
	{
        if (m_hiding)
            return;

        SetSelected(-1, true);

        NGUITools.SetActiveChildren(selectionRoot, false);
        NGUITools.SetActive(selectionEffect, false);
		
		m_visible = false;

		TouchScreenController.Instance.Enable(TouchScreenController.SwipeToButtonType.ForFight);
	}

    public void SetSelected(int index)
    {
        SetSelected(index, false);
    }

	/// <summary>
	/// Enables the indicator for any index except -1. Selecting the current index again clears it,
	/// unless the controller is driving, in which case the selection stays. Otherwise the previous
	/// item shrinks and the index is stored. For index ≥ 0 the indicator then rotates to it, with a
	/// move sound unless immediately is true.
	/// </summary>
	public void SetSelected(int index, bool immediately)
	{
        if (index == -1)
            SetIndicatorSpriteEnable(false);
        else
            SetIndicatorSpriteEnable(true);

        if (index == m_selectionIndex)
        {
            if (!FightMgr.Instance.controllerControling)
            {
                SetIndicatorSpriteEnable(false);
                SetItemSelected(index, false);
                m_selectionIndex = -1;
            }
			return;
        }

        // Indices with no item are ignored, though the indicator state above has already changed.
        if (index >= itemRoot.childCount)
            return;
		
		if(m_selectionIndex >= 0)
			SetItemSelected(m_selectionIndex, false);

        m_selectionIndex = index;
        if (index >= 0)
        {
            if (!immediately)
                SoundMgr.PlayDefaultMoveSound();
            MoveToItem(index, immediately);
            if (labelName != null)
            {
                var special = GetSpecialProrotypeByIndex(index);
                if (special != null)
                {
                }
            }
        }
	}

	/// <summary>
	/// The target rotation is m_startAngle minus 90° per position; for example, position 2 gives 90
	/// − 180 = −90°.
	/// </summary>
	void MoveToItem(int index, bool immediately)
	{
        float angle = m_startAngle - IndexToDegree(index);
        if (immediately)
        {
            OnMoveToItemUpdate(angle);
            OnMoveToItemComplete();
        }
        else
        {
            // Tweens the rotation value and reports it through the named callbacks. Ignoring time
            // scale keeps the tween moving while game time is paused or slowed.
            iTween.ValueTo(gameObject, iTween.Hash(
                "from", m_currentAngle, "to", angle, "time", itemSwitchDuration, "easetype", itemSwitchEaseType,
                "ignoretimescale", true, "onupdate", "OnMoveToItemUpdate", "oncomplete", "OnMoveToItemComplete"));

        }
	}

	void OnMoveToItemUpdate(float val)
	{
        m_currentAngle = val;
        SetSelectionIndicatorRotation(m_currentAngle);
	}

	/// <summary>
	/// Grows the item only after the rotation finishes, reading m_selectionIndex at that moment, so
	/// a selection made mid-tween is the one enlarged.
	/// </summary>
	void OnMoveToItemComplete()
	{
        SetItemSelected(m_selectionIndex, true);
	}

    /// <summary>
    /// Relies on the prefab layout: the first child holds the icon as its first child and the label
    /// as its second.
    /// </summary>
    GameObject GetItemIcon(Transform item)
    {
        return item.GetChild(0).GetChild(0).gameObject;
    }

    GameObject GetItemLabel(Transform item)
    {
        return item.GetChild(0).GetChild(1).gameObject;
    }

	/// <summary>
	/// Tweens icon alpha and item scale between the unselected and selected values. An index with
	/// no item, such as -1, is ignored.
	/// </summary>
	void SetItemSelected(int index, bool selected)
    {
        var item = GetItem(index);
        if (item == null)
            return;
		if(selected)
		{
            TweenAlpha(GetItemIcon(item), itemSelectionDuration, unselectedItemAlpha, selectedItemAlpha);
            TweenScale(item.gameObject, itemSelectionDuration, unselectedItemScale, selectedItemScale);
		}
		else
		{
            TweenAlpha(GetItemIcon(item), itemSelectionDuration, selectedItemAlpha, unselectedItemAlpha);
            TweenScale(item.gameObject, itemSelectionDuration, selectedItemScale, unselectedItemScale);
		}
	}

	/// <summary>
	/// index is a position index and matches the item name written by ActiveOrCreate; for example,
	/// 2 finds SpecialItem_002.
	/// </summary>
	void SetSpecialInfo(int index, AbilityPrototype ability)
	{
		Transform special = itemRoot.FindChild(SPECIAL_NAME_PREFIX + index.ToString("000"));
		if(null != special)
		{
			SpecialAttackTrigger trigger = special.GetComponentInChildren<SpecialAttackTrigger>();
			trigger.SetSpecial(ability);
		}

	}

	#endregion


	#region Misc
	float IndexToDegree(int index)
	{
		return index * PER_ITEM_ANGLE_DEGREE;
	}

	void SetSelectionIndicatorRotation(float angle)
	{
        selectionIndicatorRoot.localRotation = Quaternion.Euler(0, 0, angle);
	}

	/// <summary>
	/// Bounds are checked against the slot count; names carry the index padded to three digits.
	/// </summary>
	Transform GetItem(int index)
	{
		if(index < 0 || index >= m_specialDic.Count)
			return null;
		return itemRoot.FindChild(SPECIAL_NAME_PREFIX + index.ToString("000"));
	}

	/// <summary>
	/// Position i sits at 180 − 90i degrees, which gives 180, 90, 0 and -90 for positions 0..3.
	/// </summary>
	void RepositionItems(float startAngle)
	{
        for (int i = 0; i < m_specialDic.Count; ++i)
        {
			SetItem(GetItem(i), ORIGIN_ANGLE + PER_ITEM_ANGLE_DEGREE - IndexToDegree(i), i);
		}
	}

	/// <summary>
	/// Resets scale, alpha and rotation to the unselected state. Then places both the item and its
	/// first child at half the circle coordinates, with y taken from GetPositionY.
	/// </summary>
	void SetItem(Transform item, float degree, int index)
	{
		if (item == null)
			return;

        float angle = Mathf.Deg2Rad * degree;
        float x = itemDistanceFromCenter * Mathf.Cos(angle);
        float y = itemDistanceFromCenter * Mathf.Sin(angle);

        item.GetComponentInChildren<UISprite>().alpha = unselectedItemAlpha;
        item.localScale = Vector3.one * unselectedItemScale;
        item.localRotation = Quaternion.identity;
        item.localPosition = new Vector3(x / 2, GetPositionY(index, y), item.localPosition.z);
        var icon = item.GetChild(0);
        icon.localPosition = new Vector3(x / 2, GetPositionY(index, y), icon.localPosition.z);
	}

	/// <summary>
	/// Fixed heights per position: left and right (0, 2) at 12, bottom (3) at -85. Only the top
	/// position uses the circle: 120/2 + 15 = 75 with the default distance.
	/// </summary>
	float GetPositionY(int index, float y)
	{
        if (index == 0 || index == 2)
            return 12;
        if (index == 3)
            return -85;
		return y / 2 + 15;
	}

    /// <summary>
    /// Slot 0→1 (up), 1→2 (right), 2→0 (left), 3→3 (down); ConvertPositonIndexToSlotIndex is the
    /// inverse.
    /// </summary>
    int ConvertSlotIndexToPositionIndex(int index)
    {
        if (index < 2)
            return index + 1;
        if (index == 2)
            return 0;
        return index;
    }

	int ConvertPositonIndexToSlotIndex(int index)
	{
		if (index == 1 || index == 2)
			return index - 1;
		if (index == 0)
			return 2;
		return index;
	}

	/// <summary>
	/// Reuses the existing items when the count already matches, activating this object's children.
	/// Otherwise it deletes all items and instantiates count new ones.
	/// </summary>
	void ActiveOrCreate(int count)
    {
        var root = itemRoot;
	    if (root.childCount == count)
        {
            NGUITools.SetActiveChildren(gameObject, true);
            return;
        }
        Utility.ClearChildren(root);
	    for (int i = 0; i < count; ++i)
	    {
            if (!m_specialDic.ContainsKey(i))
                continue;
	        var itemObject = Instantiate(itemPrefab) as GameObject;
            // Setting transform.parent keeps the world transform, so the prefab's local scale is
            // saved and reapplied after reparenting.
            var itemCachedScale = itemObject.transform.localScale;
            itemObject.transform.parent = root;
            itemObject.transform.localScale = itemCachedScale;
            itemObject.transform.localPosition = Vector3.zero;
            itemObject.transform.GetComponentInChildren<SpecialAttackTrigger>().index = i;
			itemObject.name = SPECIAL_NAME_PREFIX + i.ToString("000");
	    }
	}
	
	/// <summary>
	/// Takes a position index; returns true only if its slot exists and holds a skill id above 0.
	/// </summary>
	bool CheckIndex(int index)
    {
        var positionIndex = ConvertPositonIndexToSlotIndex(index);
        if (positionIndex < 0 || positionIndex >= m_specialDic.Count)
        {
            return false;
        }
        else if (m_specialDic[positionIndex] <= 0)
        {
            return false;
        }
        return m_specialDic[positionIndex] > 0;
	}

	AbilityPrototype GetSpecialByIndex(int index)
    {
		var character = SpecialByIndex(index);
		if(character == null)
			return null;
		AbilityPrototype ability = null;
		if(character != null)
			ability = character.CurAbility as AbilityPrototype;
		return ability;
	}

    /// <summary>
    /// Looks up the skill for a position index; returns null for an out-of-range or empty slot.
    /// </summary>
    Skill SpecialByIndex(int index)
    {
        int positionIndex = ConvertPositonIndexToSlotIndex(index);
        if (positionIndex < 0 || positionIndex >= m_specialDic.Count)
            return null;
        if (m_specialDic[positionIndex] <= 0)
            return null;
        var characterData = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        var special = characterData.skillTree.GetSkill(m_specialDic[positionIndex]);
        return special;
    }

    DataPrototype GetSpecialProrotypeByIndex(int index)
    {
        var special = SpecialByIndex(index);
        if (special == null)
            return null;
        var prototype = special.Prototype;
        return prototype;
    }

	/// <summary>
	/// Writes enabled only when it changes; turning the indicator off also resets the caption.
	/// </summary>
	void SetIndicatorSpriteEnable(bool enable)
    {
        if (selectionIndicatorSprite.enabled != enable)
            selectionIndicatorSprite.enabled = enable;
        if (!enable)
            labelName.text = Localization.Localize("Special_Selected");
    }
	#endregion
}
