/*
 * Routes navigation input across an array of UINavigableSection objects. Element moves and confirm
 * go to the section at currentSectionIndex. NextSection and PerviousSection walk sideways to the
 * nearest usable section and hand over through ToSection. Section focus changes reach a section as
 * an "OnFocused" message. Enabling the dialog makes it ControllerMgr's current target and
 * disabling it returns control to the previous target, which is how Cancel closes the dialog.
 * currentSectionIndex is shared state that the section-switch and focus methods read before
 * changing it, so it must point into sections when they are called.
 */
using UnityEngine;
using System;

// 导航对话框
public class UINavigableDialog : MonoBehaviour, INavigable
{
    /// <summary>
    /// Entries may be null; SetFocus(int, bool) skips them, but NextSection, PerviousSection and
    /// ToSection read the current entry directly and need it non-null.
    /// </summary>
    public UINavigableSection[] sections; // 部分列表
    /// <summary>
    /// Index of the section receiving element input; currentSection yields null when it lies
    /// outside sections, so NextElement, PreviousElement and Confirm then return false.
    /// </summary>
    public int currentSectionIndex; // 当前部分索引
    /// <summary>
    /// When true, SetFocus(bool) reopens the current section at element 0; otherwise it keeps that
    /// section's SelectionIndex.
    /// </summary>
    public bool resetElementWhenFocus = true; // 得到焦点后元素是否归零

    /// <summary>
    /// Raised at the end of SetFocus(bool, int) with the new focus state.
    /// </summary>
    public event Action<bool> onFocused;

    /// <summary>
    /// With keepSameRow, a neighbouring section qualifies only if it has a non-null element at the
    /// current row index; otherwise any non-null element is enough.
    /// </summary>
    public bool keepSameRow = true; // 左右切换区块的行号相同
    public bool switchSectionByLeftRightKey = true; // 是否允许使用左右方向键来切换区块

    #region ILayerer Members

    /// <summary>
    /// Raised by ToSection with old section, old element, new section and new element. The new
    /// element is read after the section's SelectionIndex setter has adjusted it.
    /// </summary>
    public event Action<int, int, int, int> OnSectionChanged;

    /// <summary>
    /// 即将改变区块。事件返回旧的区块索引与即将过渡的目标区块索引
    /// </summary>
    public event Action<int, int> aboutToChangeSection;

    #endregion

    #region INavigable集成

    private UINavigableSection currentSection
    {
        get
        {
            // check
            return (currentSectionIndex < 0 || currentSectionIndex >= sections.Length) ? null : sections[currentSectionIndex];
        }
    }

    private void OnEnable()
    {
        if (ControllerMgr.Instance != null)
        {
            // Claims controller input for this dialog as soon as it becomes active.
            ControllerMgr.Instance.currentTarget = this;
        }
    }

    private void OnDisable()
    {
        if(ControllerMgr.Instance != null)
        {
            // Pairs with OnEnable; Cancel relies on this to hand control back.
            ControllerMgr.Instance.ReturnToPreviousTarget();
        }
    }

    /// <summary>
    /// 设置接口焦点状态
    /// </summary>
    /// <param name="focus">焦点状态</param>
    public void SetFocus(bool focus)
    {
        // The else branch reads sections[currentSectionIndex] without a range check, so
        // currentSectionIndex must be valid there.
        if (resetElementWhenFocus)
            SetFocus(focus, 0);
        else
            SetFocus(focus, sections[currentSectionIndex].SelectionIndex);
    }

    /// <summary>
    /// 设置接口焦点状态
    /// </summary>
    /// <param name="focus">焦点状态</param>
    public void SetFocus(bool focus, int elementIndex)
    {
        // Sends OnFocused(focus) to the current section. When gaining focus, SetFocusIndex below
        // then sends OnFocused false and true again around applying elementIndex, so the section
        // normally sees three messages.
        SetFocus(currentSectionIndex, focus);
        if (focus)
        {
            // elementIndex passes through the section's SelectionIndex setter, which clamps it and
            // moves on to the next non-null element.
            SetFocusIndex(currentSectionIndex, elementIndex, true);
        }

        if (onFocused != null)
        {
            onFocused(focus);
        }
    }

    public bool IsSwitchSectionByLeftRightKey()
    {
        return switchSectionByLeftRightKey;
    }

    #region ILayerer

    /// <summary>
    /// 切换下一个部分。顺次向右切换可用部分。直到不存在可用部分为止时返回false
    /// </summary>
    /// <returns>切换成功返回true</returns>
    public bool NextSection()
    {
        // With a single section there is no neighbour to move to.
        if (sections.Length <= 1)
            return false;

        // 获得当前的行号
        int currentRowNumber = sections[currentSectionIndex].SelectionIndex;

        int oldSectionIndex = currentSectionIndex;

        int targetSectionIndex = -1;
        int sectionIndex = currentSectionIndex;
        for (int i = 0; i < sections.Length; i++)
        {
            // Reaching the last section ends the search with false; there is no wrap-around to
            // section 0.
            if (sectionIndex >= sections.Length - 1)
            {
                return false;
            }
            else
            {
                // aboutToChangeSection fires for every candidate tried, including skipped ones and
                // ones after which the search fails. Example: from section 0 at row 2 with
                // keepSameRow, a section 1 holding two elements is skipped and section 2 with a
                // third element is chosen; the event fires with (0,1) then (0,2).
                sectionIndex++;
                // 即将切换区块
                if (aboutToChangeSection != null)
                    aboutToChangeSection.Invoke(oldSectionIndex, sectionIndex);
            }

            // 如果限制了行号，则要验证切换后的区块有效性
            if (keepSameRow)
            {
                if (sections[sectionIndex].HasElement(currentRowNumber))
                {
                    targetSectionIndex = sectionIndex;
                    break;
                }
            }
            else
            {
                // 没有限制行号，只需要验证是否存在元素即可
                if (sections[sectionIndex].HasElements)
                {
                    targetSectionIndex = sectionIndex;
                    break;
                }
            }
        }

        // ToSection reapplies the original row in the target. Without keepSameRow that row may be
        // clamped to the target's last element or moved to its next non-null one.
        return ToSection(targetSectionIndex, currentRowNumber);
    }

    /// <summary>
    /// 切换到前一个部分。顺次向左切换可用部分。直到不存在可用部分为止时返回false
    /// </summary>
    /// <returns>切换成功返回true</returns>
    public bool PerviousSection()
    {
        if (sections.Length <= 1)
            return false;

        // 获得当前的行号
        int currentRowNumber = sections[currentSectionIndex].SelectionIndex;

        int oldSectionIndex = currentSectionIndex;

        int targetSectionIndex = -1;
        int sectionIndex = currentSectionIndex;
        for (int i = 0; i < sections.Length; i++)
        {
            // Section 0 ends the search with false; there is no wrap to the last section.
            if (sectionIndex <= 0)
            {
                return false;
            }
            else
            {
                sectionIndex--;
                // 即将切换区块
                if (aboutToChangeSection != null)
                    aboutToChangeSection.Invoke(oldSectionIndex, sectionIndex);
            }

            // 如果限制了行号，则要验证切换后的区块有效性
            if (keepSameRow)
            {
                if (sections[sectionIndex].HasElement(currentRowNumber))
                {
                    targetSectionIndex = sectionIndex;
                    break;
                }
            }
            else
            {
                // 没有限制行号，只需要验证是否存在元素即可
                if (sections[sectionIndex].HasElements)
                {
                    targetSectionIndex = sectionIndex;
                    break;
                }
            }
        }

        return ToSection(targetSectionIndex, currentRowNumber);
    }

    /// <summary>
    /// 切换到指定的部分和元素
    /// </summary>
    /// <param name="sectionIndex">部分的索引</param>
    /// <param name="elementIndex">元素的索引</param>
    /// <returns>切换成功则返回true</returns>
    public bool ToSection(int sectionIndex, int elementIndex)
    {
        if (IsValidSectionIndex(sectionIndex) == false)
            return false;

        // Old indices are captured before switching so OnSectionChanged can report both ends; this
        // reads the current section, so currentSectionIndex must be valid.
        int oldSectionIndex = currentSectionIndex;
        int oldElementIndex = sections[currentSectionIndex].SelectionIndex;
        
        // The old section loses focus before the index changes, so its selected element is
        // unhighlighted.
        SetFocus(currentSectionIndex, false);
        currentSectionIndex = sectionIndex;
        // The element is assigned before focusing so the new section highlights it on
        // OnFocused(true), unless that section's resetElementWhenFocus sends it back to 0.
        sections[currentSectionIndex].SelectionIndex = elementIndex;
        SetFocus(currentSectionIndex, true);

        if (OnSectionChanged != null)
            OnSectionChanged(oldSectionIndex, oldElementIndex, currentSectionIndex, sections[currentSectionIndex].SelectionIndex);
        return true;
    }

    private bool IsValidSectionIndex(int sectionIndex)
    {
        // 无效的部分索引
        if (sectionIndex < 0 || sectionIndex >= sections.Length)
            return false;

        return true;
    }

    #endregion

    #region INavigable

    /// <summary>
    /// 移动到下个UI元素
    /// </summary>
    /// <returns>移动成功返回true，失败则返回false</returns>
    public bool NextElement()
    {
        // currentSection returns null out of range, giving false instead of an exception.
        UINavigableSection section = currentSection;
        if (section == null)
            return false;
        return section.NextElement();
    }

    /// <summary>
    /// 移动到前一个UI元素
    /// </summary>
    /// <returns>移动成功返回true，失败则返回false</returns>
    public bool PreviousElement()
    {
        UINavigableSection section = currentSection;
        if (section == null)
            return false;
        return section.PreviousElement();
    }

    /// <summary>
    /// 确认所选UI元素
    /// </summary>
    /// <returns>控制成功返回true，失败则返回false</returns>
    public bool Confirm()
    {
        UINavigableSection section = currentSection;
        if (section == null)
            return false;
        return section.Confirm();
    }

    /// <summary>
    /// 取消所选UI元素
    /// </summary>
    /// <returns>控制成功返回true，失败则返回false</returns>
    public bool Cancel()
    {
        // 设置UI不可见, UI对应脚本的OnDisable会自动将控制交还给之前的那个UI
        gameObject.SetActive(false);
        return true;
    }

    #endregion

    #endregion

    /// <summary>
    /// 设置区块焦点状态
    /// </summary>
    /// <param name="index">区块索引</param>
    /// <param name="focus">焦点状态</param>
    private void SetFocus(int index, bool focus)
    {
        // Out-of-range indices and null entries are ignored without notice.
        if (index < 0 || index >= sections.Length)
            return;

        UINavigableSection section = sections[index];
        if (section == null)
            return;
        // With Unity's default SendMessage options, a GameObject lacking an OnFocused receiver
        // logs an error.
        section.SendMessage("OnFocused", focus);
    }

    /// <summary>
    /// 设置焦点区块 并保持区块的选定状态
    /// </summary>
    /// <param name="index"></param>
    public void SetFocusIndex(int index)
    {
        // Keeps the target section's own selection, running it through the SelectionIndex setter
        // again.
        SetFocusIndex(index, sections[index].SelectionIndex);
    }

    /// <summary>
    /// 设置焦点区块没并设置选定元素
    /// </summary>
    /// <param name="sectionIndex">部分的索引</param>
    /// <param name="elementIndex">元素的索引</param>
    public void SetFocusIndex(int sectionIndex, int elementIndex)
    {
        SetFocusIndex(sectionIndex, elementIndex, true);
    }

    /// <param name="sectionIndex">部分的索引</param>
    /// <param name="elementIndex">元素的索引</param>
    /// <param name="focusEvent">是否发送焦点状态</param>
    private void SetFocusIndex(int sectionIndex, int elementIndex, bool focusEvent)
    {
        // Only an empty array or an index past the last section is rejected here.
        if (sections.Length <= 0 || sectionIndex > sections.Length - 1)
            return;

        // With focusEvent false, index and selection change without any OnFocused messages.
        if (focusEvent)
            SetFocus(currentSectionIndex, false);
        currentSectionIndex = sectionIndex;

        sections[currentSectionIndex].SelectionIndex = elementIndex;
        if (focusEvent)
            SetFocus(currentSectionIndex, true);
    }
}
