using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 指示一个窗口对象
/// 此类对象未使用任何UINavigableSectionGroup的情况下
/// 其状态与对象的激活状态一致。
/// </summary>
public class UINavigableScreen : MonoBehaviour
{
    public int initialGroup = 0;
    public UINavigableSectionGroup[] sectionGroups;

    public bool suppress = false;
    /// <summary>
    /// 不更新控制器。用于对话框多次激活的情况
    /// </summary>
    public bool notUpdateController = false;

    private bool m_useTUI = false;

    public bool automaticFocuse = true;

    #region 内部方法
    //index of the group that is marked as active
    private int m_currentGroupIndex = -1;

    private Stack<int> m_groupStack = new Stack<int>();

    public void SetSuppress(bool s)
    {
        if (suppress == s)
            return;

        suppress = s;
        UpdateController();
    }
    #endregion


    /// <summary>
    /// the index of the current section group being used
    /// </summary>
    public int CurrentGroupIndex
    {
        get { return m_currentGroupIndex; }
        set { m_currentGroupIndex = value; }
    }

    /// <summary>
    /// 获得当前窗口内的组对象
    /// </summary>
    public UINavigableSectionGroup currentGroup
    {
        get { return GetGroupIndex(m_currentGroupIndex); }
    }

    private UINavigableSectionGroup GetGroupIndex(int index)
    {
        // check
        return (index < 0 || index >= sectionGroups.Length) ? null : sectionGroups[index];
    }

    /// <summary>
    /// enter the section group and also select first element
    /// </summary>
    /// <param name="index">index of the group you wish to enter</param>
    /// <returns></returns>
    public bool EnterGroup(int index)
    {
        return this.EnterGroup(index, -1);
    }

    /// <summary>
    /// enter the section group and selects the specified section
    /// </summary>
    /// <param name="index">index of the group you wish to enter</param>
    /// <param name="sectionIndex">section to return to</param>
    /// <returns></returns>
    public bool EnterGroup(int index, int sectionIndex)
    {
        return EnterGroup(index, sectionIndex, -1, automaticFocuse);
    }


    /// <summary>
    /// enter the section group and selects the specified section and element
    /// </summary>
    /// <param name="index">index of the group you wish to enter</param>
    /// <param name="elementIndex">element to return to</param>
    /// <returns></returns>
    public bool EnterGroup(int index, int sectionIndex, int elementIndex)
    {
        return EnterGroup(index, sectionIndex, elementIndex, automaticFocuse);
    }
    /// <summary>
    /// enter the section group and selects the specified section and element
    /// </summary>
    /// <param name="index">index of the group you wish to enter</param>
    /// <param name="elementIndex">element to return to</param>
    /// <returns></returns>
    public bool EnterGroup(int index, int sectionIndex, int elementIndex, bool autoFocuse,bool updateController = true)
    {
        // check
        if (index < 0 || index >= sectionGroups.Length)
        {
            CLog.LogError("Invalid section group index: " + index);
            return false;
        }

        if (this.CurrentGroupIndex == index)
        {
            return false;
        }

        UINavigableSectionGroup group = GetGroupIndex(index);
        if (currentGroup != null)
        {
            currentGroup.SetFocus(false);
        }

        if (updateController)
        {

            m_groupStack.Push(index);
            this.CurrentGroupIndex = index;

            this.UpdateController();
        }

        if (group != null && autoFocuse)
        {
            if (sectionIndex >= 0)
                group.currentSectionIndex = sectionIndex;
            if (elementIndex >= 0)
                group.SetFocus(true, elementIndex);
            else
                group.SetFocus(true);
        }

        return true;
    }

    /// <summary>
    /// exit the group that is currently being used, and also return to the last one used
    /// </summary>
    /// <returns></returns>
    public bool ExitGroup()
    {
        // check
        if (m_groupStack.Count == 0)
        {
            this.CurrentGroupIndex = -1;
            return false;
        }

        if (currentGroup != null && m_groupStack.Count > 1)
        {
            currentGroup.SetFocus(false);
        }
        m_groupStack.Pop();

        if (m_groupStack.Count == 0)
        {
            this.CurrentGroupIndex = -1;
            return false;
        }
        else
        {
            int index = m_groupStack.Peek();

            this.CurrentGroupIndex = index;

            UpdateController();

            if (currentGroup != null)
            {
                currentGroup.SetFocus(true);
            }

            return true;
        }
    }

    /// <summary>
    /// updates to the controller mgr (set up to be able to take input)
    /// </summary>
    void UpdateController()
    {
        if (notUpdateController)
        {
            notUpdateController = false;
            return;
        }

        if (ControllerMgr.Instance == null)
            return;

        if (this.suppress)
        {
            ControllerMgr.Instance.currentTarget = null;
        }
        else
        {
            if (this.CurrentGroupIndex == -1)
                return;

            ControllerMgr.Instance.currentTarget = currentGroup;
        }
    }

    void Awake()
    {
        foreach (UINavigableSectionGroup group in sectionGroups)
        {
            if (group == null)
                continue;
            group.screen = this;
        }
    }

    void Start()
    {
    }

    void DelayedEnter()
    {
        if (this.initialGroup >= 0 && this.initialGroup < this.sectionGroups.Length)
        {
            this.EnterGroup(this.initialGroup);
        }
    }

    public bool UseTUI
    {
        get { return this.m_useTUI; }
        set { this.m_useTUI = value; }
    }

    void OnEnable()
    {
        if (m_useTUI)
            return;

        ReSetController();
    }

    void OnDisable()
    {
        if (m_useTUI)
            return;

        if (ControllerMgr.Instance != null)
        {
            ControllerMgr.Instance.ReturnToPreviousTarget();
        }
    }

    public void ReSetController()
    {
        UpdateController();

        base.Invoke("DelayedEnter", 0);
    }

    /// <summary>
    /// 通过索引定位面板焦点
    /// </summary>
    /// <param name="groupIndex">组索引</param>
    /// <param name="sectionIndex">区块索引</param>
    /// <param name="elementIndex">元素索引</param>
    public void LocateAt(int groupIndex, int sectionIndex, int elementIndex)
    {
        this.EnterGroup(groupIndex, sectionIndex, elementIndex);
        if (currentGroup != null)
        {
            currentGroup.ToSection(sectionIndex, elementIndex);
        }
    }

    public void Init()
    {
        if (sectionGroups == null)
            return;
        for (int i = 0; i < sectionGroups.Length; i++)
        {
            UINavigableSectionGroup sectionGroup = sectionGroups[i];
            if (sectionGroup == null)
                continue;
            sectionGroup.Init();
        }
    }

    public bool TouchLocateAt(int groupIndex, int sectionIndex, int elementIndex)
    {
        if (IsValidGroupIndex(groupIndex) == false)
            return false;

        CurrentGroupIndex = groupIndex;
        m_groupStack.Push(groupIndex);
        UpdateController();
        return currentGroup.TouchToSection(sectionIndex, elementIndex);
    }

    /// <summary>
    /// Try to find a group inside this screen.
    /// </summary>

    public int FindGroup(UINavigableSectionGroup group)
    {
        int _index = -1;

        if (sectionGroups == null)
            return _index;

        for (int i = 0; i < sectionGroups.Length; ++i)
        {
            if (group == sectionGroups[i])
                return i;
        }
        return _index;
    }

    /// <summary>
    /// 是否有效区块组索引
    /// </summary>
    /// <param name="groupIndex">查询的区块组索引</param>
    /// <returns>有效则返回true</returns>
    private bool IsValidGroupIndex(int groupIndex)
    {
        if (groupIndex < 0 || groupIndex > GroupCount - 1)
            return false;

        return true;
    }

    /// <summary>
    /// 获得区块组的数量
    /// </summary>
    public int GroupCount
    {
        get
        {
            if (sectionGroups == null)
                return 0;
            else
                return sectionGroups.Length;
        }
    }

    public UINavigableSectionGroup GetSectionGroup(int groupIndex)
    {
        if (IsValidGroupIndex(groupIndex) == false)
            return null;

        return sectionGroups[groupIndex];
    }
}
