/*
 * Icon-selection dialog that moves controller focus across navigable section groups using a stack.
 * Entering a group pushes its index and hands it to the controller manager; exiting pops back to
 * the previous group, and popping the last one closes the dialog. Enabling plays the pop-in
 * effect, focuses the first group's first element and enters initialGroup, while disabling clears
 * the stack. It also handles the server reply to an icon selection, updating the change count and
 * reporting the chosen index or -1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;
public class DialogSelectIcon : MonoBehaviour
{
    public Action<int> messageCallback;
    public int currentSelectionIndex;
    public AudioClip switchElementSound;
    Action<bool> SelectResult;
    private static DialogSelectIcon s_instance;
    public static Action onIconChanged;
    public GameObject confirmObj;
    public int initialGroup;
    public UINavigableSectionGroup[] sectionGroups;

    /// <summary>
    /// -1 means no group is active; currentGroup returns null for any index outside sectionGroups.
    /// </summary>
    private int m_currentGroupIndex = -1;
    /// <summary>
    /// After EnterGroup or a non-closing ExitGroup, the top of the stack equals
    /// m_currentGroupIndex.
    /// </summary>
    private Stack<int> m_groupStack = new Stack<int>();

    private UINavigableSectionGroup currentGroup
    {
        get
        {
            return m_currentGroupIndex < 0 || m_currentGroupIndex >= sectionGroups.Length ? null : sectionGroups[m_currentGroupIndex];
        }
    }
    void Awake()
    {
        s_instance = this;
    }

    public static DialogSelectIcon Instance
    {
        get { return s_instance; }
    }

    public void CloseDialog()
    {
        NGUITools.SetActive(gameObject, false);
        // Without a controller manager the close sound plays here; with one, OnDisable plays it,
        // so closing gives one sound either way.
        if (ControllerMgr.Instance == null)
            SoundMgr.PlayWindowCloseSound();
    }

    void OnEnable()
    {
        DialogPopEffect.Instnce.PopupEffect(this.gameObject);
        sectionGroups[0].SetFocusIndex(0,0);
        DelayedEnter();
    }

    void OnDisable()
    {
        m_groupStack.Clear();
        m_currentGroupIndex = -1;
        if (ControllerMgr.Instance != null)
        {
            SoundMgr.PlayWindowCloseSound();
        }
    }

    void DelayedEnter()
    {
        if (initialGroup >= 0 && initialGroup < sectionGroups.Length)
        {
            EnterGroup(initialGroup);
        }
    }

    public bool EnterGroup(int index)
    {
        return EnterGroup(index, -1);
    }

    public bool EnterGroup(int index, int sectionIndex)
    {
        return EnterGroup(index, sectionIndex, -1);
    }

    public bool EnterGroup(int index, int sectionIndex, int elementIndex)
    {
        if (index < 0 || index >= sectionGroups.Length)
        {
            CLog.LogError("Invalid section group index: " + index);
            return false;
        }

        // Only the current group is refused, so an earlier group can be entered again: entering 0,
        // 1, 0 builds a stack that ExitGroup walks back through 1 and then 0.
        if (m_currentGroupIndex == index)
        {
            CLog.Log("Already in section group index: " + index);
            return false;
        }

        // The old group loses focus before the index changes, because currentGroup reads
        // m_currentGroupIndex.
        if (currentGroup != null)
            currentGroup.SetFocus(false);

        CLog.Log("EnterGroup index: " + index);

        m_currentGroupIndex = index;
        m_groupStack.Push(index);
        UpdateController();

        if (currentGroup != null)
        {
            // -1 for sectionIndex keeps the group's own section, and -1 for elementIndex uses its
            // default focus.
            if (sectionIndex >= 0)
                currentGroup.currentSectionIndex = sectionIndex;

            if (elementIndex >= 0)
                currentGroup.SetFocus(true, elementIndex);
            else
                currentGroup.SetFocus(true);
        }

        return true;
    }

    /// <summary>
    /// Always returns true. With stack [0, 2], one exit pops 2 and refocuses 0, and the next pops 0
    /// and closes the dialog; an empty stack closes at once.
    /// </summary>
    public bool ExitGroup()
    {
        if (m_groupStack.Count == 0)
        {
            m_currentGroupIndex = -1;
            CloseDialog();
            return true;
        }

        if (currentGroup != null)
            currentGroup.SetFocus(false);

        m_groupStack.Pop();
        if (m_groupStack.Count == 0)
        {
            m_currentGroupIndex = -1;
            CloseDialog();
            return true;
        }

        int index = m_groupStack.Peek();
        m_currentGroupIndex = index;
        UpdateController();

        if (currentGroup != null)
            currentGroup.SetFocus(true);

        return true;
    }

    void UpdateController()
    {
        if (ControllerMgr.Instance == null)
            return;

        ControllerMgr.Instance.currentTarget = currentGroup;
    }

    void OnClickNo()
    {
        CloseIconDialog();
    }
    public void CloseIconDialog()
    {
        DialogPopEffect.Instnce.DisappearEffect(this.gameObject, DisappearCallBack);
    }

    void DisappearCallBack()
    {
        // Same sound rule as CloseDialog: played here only when no controller manager exists.
        if (ControllerMgr.Instance == null)
            SoundMgr.PlayWindowCloseSound();
        TUIScreenMgr.Instance.CloseCurrentScreen(false);
    }
    public void handleIconSelectRsp(com.belnera.smash.proto.Message msg)
    {
        // On success the reported index comes from DialogIconPool's current index, not from the
        // response; any error code reports -1.
        if (msg.head.error_code == com.belnera.smash.proto.ErrorCode.SUCCESS)
        {
            com.belnera.smash.proto.GpSelectIconRsp rsp = msg.body.gp_select_icon_rsp;
            PlayerDataMgr.Instance.ChangeIconCount = rsp.changIconCount;
            if (onIconChanged != null)
                onIconChanged();
            if (messageCallback != null)
            {
                messageCallback.Invoke(DialogIconPool.Instance.currentIconIndex);
            }
        }
        else
        {
            if (messageCallback != null)
            {
                messageCallback(-1);
            }
        }
    }
    void Update()
    {

    }
}
