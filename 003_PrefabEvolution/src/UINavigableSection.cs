/*
 * Holds an ordered array of UINavigableElement entries and one selected index, and moves the
 * selection forward or backward with optional wrap-around while skipping null entries. Refresh
 * gathers elements from active children of a root transform, optionally sorted by their index
 * field. SetFocus applies focus to one element and brings it into view through centerFocuser or by
 * tweening scrollBar. A dialog or group drives the section by sending OnFocused and calling
 * NextElement, PreviousElement and Confirm, while Init links the elements back to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 可切换的区块
public class UINavigableSection : MonoBehaviour
{
    /// <summary>
    /// When true, Refresh orders gathered elements by UINavigableElement.index, with nulls first.
    /// </summary>
    public bool sorted; // 排序
    /// <summary>
    /// Checked in OnFocused: gaining focus then always starts at element 0.
    /// </summary>
    public bool resetElementWhenFocus; // 焦点时复位选定的元素
    public UIScrollBar scrollBar; // 滚动条

    /// <summary>
    /// Entries may be null and navigation skips them; Refresh replaces the whole array.
    /// </summary>
    public UINavigableElement[] elements; // 区块上的UI元素列表
    /// <summary>
    /// Without wrap-around, moving past either end keeps the end element and returns false.
    /// </summary>
    public bool whetherCycle = true; // 是否循环切换元素
    /// <summary>
    /// A public field, so direct writes bypass the null skipping done by the SelectionIndex setter.
    /// </summary>
    public int currentSelectionIndex; // 当前选择的序号

    /// <summary>
    /// Played on each successful element move, in addition to any element's own button sound.
    /// </summary>
    public AudioClip switchElementSound; // 切换元素的音效

    public event Action<bool> onFocused; // 得到焦点事件

    public UINavigableSection fatherSection;

    /// <summary>
    /// Copied into every gathered element by Refresh.
    /// </summary>
    public UINavigableScreen includedScreen;

    /// <summary>
    /// When assigned, focusing an element recenters through it instead of updating scrollBar.
    /// </summary>
    public TUICenterOnChild centerFocuser;

    /// <summary>
    /// Root transform of the last Refresh. Later refreshes given no transform reuse it, so a
    /// subclass that refreshed on another panel keeps using that panel.
    /// </summary>
    private Transform m_transform;

    // 区块所属的组
    private UINavigableSectionGroup m_sectionGroup;

    private bool m_isEnabled = true;

    public bool HasElements
    {
        get
        {
            // An empty array, or one holding only nulls, counts as having no elements.
            if (elements.Length == 0)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    if (elements[i] != null)
                        return true;
                }
            }

            return false;
        }
    }

    public int SelectionIndex
    {
        get
        {
            return currentSelectionIndex;
        }
        // Assigning clamps the value into the array and advances to the first non-null entry; for
        // example, 7 on four elements becomes 3.
        set
        {
            //logical index
            currentSelectionIndex = FindProperElementFroward(value);
        }
    }

    /// <summary>
    /// 查询某个元素是否存在
    /// </summary>
    /// <param name="elementIndex">查询的元素索引 其值大于零</param>
    /// <returns>是否存在</returns>
    public bool HasElement(int elementIndex)
    {
        // Unlike the setter, this does no search: a null slot at exactly that index counts as
        // absent.
        return elementIndex >= 0 && elementIndex < elements.Length && elements[elementIndex] != null;
    }

    /// <summary>
    /// 从起始元素查找可用的元素
    /// </summary>
    /// <param name="index">起始查找的元素索引</param>
    /// <returns></returns>
    int FindProperElementFroward(int index)
    {
        // An empty array yields 0, which is not a valid index, so callers still need their own
        // range checks.
        int elementCount = elements.Length;

        // 如果没有元素，则返回一个无效的元素索引
        if (elementCount == 0)
            return 0;

        // check
        int currentIndex = index;
        // Out-of-range starts are clamped, not wrapped: -2 begins at 0 and 9 begins at the last
        // element.
        if (index < 0)
        {
            currentIndex = 0;
        }
        else if (index >= elementCount)
        {
            currentIndex = elementCount - 1;
        }

        int beginIndex = currentIndex;
        // Scans at most elementCount slots, wrapping past the end, and stops on the first non-null
        // entry. Example: [A, null, null, D] from 1 checks 1, 2 and 3 and returns 3. If every slot
        // is null, the scan comes back to the clamped start and returns it.
        for (int i = 0; i < elementCount; i++)
        {
            // 获得可用的元素，则返回指定索引的元素
            if (elements[currentIndex] != null
                        &&((currentIndex == beginIndex)||(elements[currentIndex] !=elements[beginIndex])))
                break;

            ++currentIndex;
            // 循环查找元素
            if (currentIndex >= elementCount)
            {
                currentIndex = 0;
            }
        }

        return currentIndex;
    }

    /// <summary>
    /// 从起始元素反向查找可用的元素
    /// </summary>
    /// <param name="index">起始查找的元素索引</param>
    /// <returns></returns>
    int FindProperElementBackward(int index)
    {
        int elementCount = elements.Length;

        // 如果没有元素，则返回一个无效的元素索引
        if (elementCount == 0)
            return 0;

        // check
        int currentIndex = index;
        if (index < 0)
        {
            currentIndex = 0;
        }
        else if (index >= elementCount)
        {
            currentIndex = elementCount - 1;
        }

        int beginIndex = currentIndex;
        // Mirror of the forward scan, wrapping from 0 to the last slot. Example: [A, null, C] from
        // 1 checks 1, then 0, and returns 0.
        for (int i = 0; i < elementCount; i++)
        {
            // 获得可用的元素，则返回指定索引的元素
            if (elements[currentIndex] != null
                        && ((currentIndex == beginIndex) || (elements[currentIndex] != elements[beginIndex])))
                break;

            --currentIndex;
            // 循环查找元素
            if (currentIndex < 0)
            {
                currentIndex = elementCount - 1;
            }
        }

        return currentIndex;
    }

    void Start()
    {
        // A section configured with no elements gathers them from its children at start, without
        // resetting the selection.
        if(elements.Length==0)
            Refresh(false);
    }

    #region external message
    public void OnFocused(bool focus)
    {
        if (focus)
        {
            // Resets straight to 0 without the null-skipping setter; if that slot is null, nothing
            // is highlighted.
            if (this.resetElementWhenFocus)
                currentSelectionIndex = 0;

            // Focus is restored silently, so gaining section focus plays no element sound.
            SetFocus(currentSelectionIndex, true, false);
        }
        else
        {
            // 非焦点时恢复先前的选定元素的未选定状态
            if (currentSelectionIndex >= 0)
                SetFocus(currentSelectionIndex, false, false);
        }

        if (onFocused != null)
        {
            onFocused(focus);
        }
    }

    #endregion

    /// <summary>
    /// 只刷新，不SetFocus
    /// </summary>
    /// <param name="isSelection">是否调用Arrow刷新</param>
    public void OnlyRefresh(bool isSelection)
    {
        // With isSelection true, Refresh only copies includedScreen to the children and leaves
        // elements and the selection as they were.
        if (m_transform == null)
            Refresh(this.transform, false, isSelection);
        else
            Refresh(m_transform, false, isSelection);

    }
    
    public void Refresh(bool resetSelection)
    {
        if (m_transform == null)
            Refresh(this.transform, resetSelection, false);
        else
            Refresh(m_transform, resetSelection, false);
    }

    public void Refresh(Transform trans, bool resetSelection, bool isSelction)
    {
        if (m_transform != trans)
            m_transform = trans;

        //find element list
        UINavigableElement[] itemList = trans.GetComponentsInChildren<UINavigableElement>(false);
        //find relate instance id(s)
        foreach (UINavigableElement item in itemList)
        {
            item.includedScreen = this.includedScreen;
        }

        //sort
        if (sorted)
        {
            itemList = SortItems(itemList);
        }

        if (isSelction)
        {
            return;
        }

        //set current
        this.elements = itemList;

        //if scene has elements
        if (elements.Length > 0)
        {
            if (resetSelection)
            {
                // Unfocuses the old index in the new array, then focuses element 0 silently.
                SetFocus(currentSelectionIndex, false, false);
                currentSelectionIndex = 0;
                SetFocus(currentSelectionIndex, true, false);
            }
            else
            {
                // Without a reset, the current index is only unfocused visually; the selection is
                // kept even if the array shrank below it.
                if (currentSelectionIndex >= 0 && currentSelectionIndex < elements.Length)
                    SetFocus(currentSelectionIndex, false, false);
            }
        }
    }

    #region 切换目标

    /// <summary>
    /// 移动到下个UI元素
    /// </summary>
    /// <returns>移动成功返回true，失败则返回false</returns>
    public bool NextElement()
    {
        // With zero or one element there is nowhere to move, and the focus state is left as it is.
        if (elements.Length <= 1)
            return false;

        // The old element is unfocused before stepping; the playSound flag has no effect when
        // losing focus.
        SetFocus(currentSelectionIndex, false);

        currentSelectionIndex++;

        // Example: with three elements and index 2, the index wraps to 0 when whetherCycle is set;
        // otherwise index 2 is refocused silently and false is returned.
        if (currentSelectionIndex >= elements.Length && whetherCycle)
        {
            currentSelectionIndex = 0;
        }
        else if (currentSelectionIndex >= elements.Length && !whetherCycle)
        {
            currentSelectionIndex = elements.Length-1;
            SetFocus(currentSelectionIndex, true, false);
            return false;
        }

        // Skips null slots after the step. The scan wraps even when whetherCycle is false, so [A,
        // B, null] stepping from 1 lands on 0.
        currentSelectionIndex = FindProperElementFroward(currentSelectionIndex);
        // This focus plays the element's own button sound, unlike the silent refocus above.
        SetFocus(currentSelectionIndex, true);

        if (switchElementSound != null)
        {
            NGUITools.PlaySound(switchElementSound);
        }
        return true;
    }

    /// <summary>
    /// 移动到前一个UI元素
    /// </summary>
    /// <returns>移动成功返回true，失败则返回false</returns>
    public bool PreviousElement()
    {
        if (elements.Length <= 1)
            return false;

        SetFocus(currentSelectionIndex, false);

        currentSelectionIndex--;

        if (currentSelectionIndex < 0 && whetherCycle)
        {
            currentSelectionIndex = elements.Length-1;
        }
        else if (currentSelectionIndex < 0 && !whetherCycle)
        {
            currentSelectionIndex = 0;
            SetFocus(currentSelectionIndex, true, false);
            return false;
        }
        // Null slots are skipped backward, wrapping to the last slot if needed.
        currentSelectionIndex = FindProperElementBackward(currentSelectionIndex);
        SetFocus(currentSelectionIndex, true);
       
         if (switchElementSound != null)
         {
             NGUITools.PlaySound(switchElementSound);
         }
        return true;
    }

    /// <summary>
    /// 确认所选UI元素
    /// </summary>
    /// <returns>控制成功返回true，失败则返回false</returns>
    public bool Confirm()
    {
        //check
        if (currentSelectionIndex < 0 || currentSelectionIndex >= elements.Length)
            return false;

        // Range and null checks return false rather than throwing; otherwise the element decides
        // the result.
        UINavigableElement element = elements[currentSelectionIndex];
        if (element == null)
            return false;
        return element.Confirm();
    }

    /// <summary>
    /// 取消所选UI元素
    /// </summary>
    void Cancel()
    {
    }
    #endregion

    /// <summary>
    /// 根据指定索引返回焦点
    /// </summary>
    /// <param name="index"></param>
    /// <param name="focus"></param>
    public void SetFocus(int index, bool focus = true)
    {
        // This public overload always asks the element to play its sound when focusing.
        SetFocus(index, focus, true);
    }

    /// <summary>
    /// 设置元素焦点状态
    /// </summary>
    /// <param name="index">元素索引</param>
    /// <param name="focus">焦点状态</param>
    void SetFocus(int index, bool focus, bool playSound)
    {
        if (index < 0 || index >= elements.Length)
            return;

        UINavigableElement element = elements[index];
        if (element == null)
            return;

        element.SetFocus(focus, playSound);
        // Scrolling follows only a gain of focus, never a loss.
        if (focus)
        {
            // 设置滚动条
            if (centerFocuser != null)
            {
                CenterOnChild(index);
            }
            else
            {
                UpdateScrollBar(index);
            }
        }
    }
    void CenterOnChild(int index)
    {
        UINavigableElement element = elements[index];
        if (element == null)
            return;

        // Passes the whole element array together with the index.
        centerFocuser.Recenter2(elements, index);
    }

    /// <summary>
    /// 更新滚动条
    /// </summary>
    /// <param name="index"></param>
    void UpdateScrollBar(int index)
    {
        if (scrollBar == null)
            return;
        // The bar is moved only when its size is at most 0.9, so nearly full-length bars are left
        // alone.
        float content = scrollBar.barSize;
        int listcount = elements.Length;
        // 当滚动条大于可视部分（返回界面display_page和display_page3）时，不进入此函数
        if (content <= 0.9f && listcount > 0)
            SetPosition(index, listcount);
    }

    /// <summary>
    /// Target value: the last two rows go to 1, the first two to 0, and a middle row to (index - 1)
    /// / (count - 3). Example: count 10, index 4 gives 3/7 ≈ 0.43. The middle branch needs 2 ≤
    /// index ≤ count - 3, so count is at least 5 there and the divisor is never zero.
    /// </summary>
    void SetPosition(int index, int count)
    {
        // 如果是第末尾一行或者是末尾倒数第二行，那么滚动条滚动到最后(共列出的行数 -3)/当前焦点的行数；
        if (index + 1 == count || index + 2 == count)
        {
            // Tweens from the current value over 0.2 s with ease-out; each step calls
            // UpdatingScrollBar on this GameObject.
            iTween.ValueTo(scrollBar.gameObject, iTween.Hash(
                "from", scrollBar.scrollValue,
                "to", 1.0f,
                "time", 0.2f,
                "easetype", iTween.EaseType.easeOutQuad,
                "onupdate", "UpdatingScrollBar",
                "onupdatetarget", gameObject));
        }
        else if (index == 0 || index == 1)
        {
            /// 相反开头如下
            iTween.ValueTo(scrollBar.gameObject, iTween.Hash(
                "from", scrollBar.scrollValue,
                "to", 0f,
                "time", 0.2f,
                "easetype", iTween.EaseType.easeOutQuad,
                "onupdate", "UpdatingScrollBar",
                "onupdatetarget", gameObject));
        }
        else
        {
            iTween.ValueTo(scrollBar.gameObject, iTween.Hash(
                "from", scrollBar.scrollValue,
                "to", 1.0f / (count - 3) * (index - 1),
                "time", 0.2f,
                "easetype", iTween.EaseType.easeOutQuad,
                "onupdate", "UpdatingScrollBar",
                "onupdatetarget", gameObject));
        }

    }

    /// <summary>
    /// Make the specified UIScrollBar move smoothly.
    /// </summary>
    void UpdatingScrollBar(float val)
    {
        // Receives each tweened value from iTween.
        scrollBar.scrollValue = val;
    }

    /// <summary>
    /// 元素排序
    /// </summary>
    /// <param name="items"></param>
    /// <returns></returns>
    private UINavigableElement[] SortItems(UINavigableElement[] items)
    {
        List<UINavigableElement> list = new List<UINavigableElement>(items);
        // List.Sort is unstable, so elements with equal index may come out in any order.
        list.Sort(ElementCompare);
        return list.ToArray();
    }

    private int ElementCompare(UINavigableElement obj1, UINavigableElement obj2)
    {
        // Nulls sort before non-null elements; the rest ascend by index.
        if (obj1 == null && obj2 == null)
        {
            return 0;
        }
        else if (obj1 != null && obj2 == null)
        {
            return 1;
        }
        else if (obj1 == null && obj2 != null)
        {
            return -1;
        }
        else
        {
            return obj1.index.CompareTo(obj2.index);
        }
    }

    /// <summary>
    /// 获得当前选择的元素
    /// </summary>
    public UINavigableElement currentElement
    {
        get
        {
            // Null for an out-of-range selection, and also when the selected slot itself is null.
            return IsValidElementIndex(currentSelectionIndex) == false ? null : elements[currentSelectionIndex];
        }
    }

    /// <summary>
    /// 当前区块所属的组
    /// </summary>
    public UINavigableSectionGroup Group
    {
        get { return m_sectionGroup; }
        set { m_sectionGroup = value; }
    }

    public void Init()
    {
        if (elements == null)
            return;
        for (int i = 0; i < elements.Length; i++)
        {
            UINavigableElement element = elements[i];
            if (element == null)
                continue;
            // Sets the back reference on each element before its Init; null slots are skipped.
            element.Section = this;
            element.Init();
        }
    }


    public int FindElement(UINavigableElement element)
    {
        int _index = -1;

        if (elements == null)
            return _index;

        for (int i = 0; i < elements.Length; ++i)
        {
            // Matches by reference; the result is -1 when the element is absent or elements is
            // null.
            if (element == elements[i])
                return i;
        }
        return _index;
    }

    /// <summary>
    /// 是否有效元素的索引
    /// </summary>
    /// <param name="elementIndex">查询的元素索引</param>
    /// <returns>有效则返回true</returns>
    private bool IsValidElementIndex(int elementIndex)
    {
        if (elementIndex < 0 || elementIndex > ElementCount - 1)
            return false;

        return true;
    }

    /// <summary>
    /// 获得元素的数量
    /// </summary>
    public int ElementCount
    {
        get
        {
            if (elements == null)
                return 0;
            else
                return elements.Length;
        }
    }

    /// <summary>
    /// 触摸指定元素
    /// </summary>
    /// <param name="elementIndex"></param>
    public bool TouchToElement(int elementIndex)
    {
        // check
        if (IsValidElementIndex(elementIndex) == false)
            return false;

        // Moves the selection directly, with no focus messages, no null skipping and no
        // centerFocuser; only scrollBar is updated.
        currentSelectionIndex = elementIndex;
        UpdateScrollBar(elementIndex);

        return true;
    }

    #region 元素管理
    /// <summary>
    /// 设置是否可用
    /// </summary>
    /// <param name="isEnabled">是否可用</param>
    public void SetEnabled(bool isEnabled)
    {
        m_isEnabled = isEnabled;
    }

    /// <summary>
    /// 是否可用
    /// </summary>
    /// <returns>元素是否可用</returns>
    public bool IsEnabled()
    {
        return m_isEnabled;
    }
    #endregion
}
