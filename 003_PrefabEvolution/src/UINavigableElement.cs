/*
 * Represents one selectable entry of a section and applies focus and confirm according to
 * controlType. Button entries show the focus mark, swap a background sprite, play their
 * UIButtonSound and confirm through an "OnClick" message. Custom entries show the focus mark and
 * send the configurable focusMessage and confirmMessage to their own GameObject.
 */
using UnityEngine;

// 可切换的元素
public class UINavigableElement : MonoBehaviour
{
    /// <summary>
    /// 排列顺序
    /// </summary>
    public int index;

    public ControlType controlType; // 控制类型(用于确认时的行为管理)

    /// <summary>
    /// Sprite names that Button entries use for the unfocused and focused background; the swap
    /// happens only when both are non-empty.
    /// </summary>
    public string normalValue;
    public string focusValue;

    public GameObject focusMark; // 焦点标记
    /// <summary>
    /// Back reference filled in by UINavigableSection.Init.
    /// </summary>
    private UINavigableSection m_section; // 包含的区块

    public int includedSectionIndex;
    /// <summary>
    /// Set by UINavigableSection.Refresh from the section's own includedScreen.
    /// </summary>
    public UINavigableScreen includedScreen;

    /// <summary>
    /// 焦点消息
    /// </summary>
    public string focusMessage = "OnFocus";

    /// <summary>
    /// 确认消息
    /// </summary>
    public string confirmMessage = "OnClick";
    /// <summary>
    /// 控制类型
    /// </summary>
    public enum ControlType
    {
        Button,
        Custom
    }

    public virtual void SetFocus(bool focus, bool playSound)
    {
        switch (controlType)
        {
            case (ControlType.Button):
                ButtonSetFocus(focus, playSound);
                break;
            default:
                SetFocusMark(focus);
                // DontRequireReceiver lets the message go unanswered without an error.
                SendMessage(focusMessage, focus, SendMessageOptions.DontRequireReceiver);
                break;
        }
    }

    public virtual bool Confirm()
    {
        bool result = false;
        switch (controlType)
        {
            case (ControlType.Button):
                // Button entries always report success and do not use confirmMessage.
                SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                result = true;
                break;
            default:
                SendMessage(confirmMessage, SendMessageOptions.DontRequireReceiver);
                // Custom entries report success only for a non-empty confirmMessage, checked after
                // the message has been sent.
                if (!string.IsNullOrEmpty(confirmMessage))
                {
                    result = true;
                }
                break;

        }

        return result;
    }

    void ButtonSetFocus(bool focus, bool playSound)
    {
        SetFocusMark(focus);

        // set focusValue for sprite name of background
        if (string.IsNullOrEmpty(focusValue) == false
            && string.IsNullOrEmpty(normalValue) == false)
        {
            // Looks only at a direct child named "Background"; UISlicedSprite is tried before
            // UISprite.
            Transform bg = this.gameObject.transform.FindChild("Background");
            if (bg != null)
            {
                UISlicedSprite spl = bg.gameObject.GetComponent<UISlicedSprite>();
                if (spl != null)
                {
                    spl.spriteName = focus ? focusValue : normalValue;
                }
                else
                {
                    UISprite sp = bg.gameObject.GetComponent<UISprite>();
                    if (sp != null)
                    {
                        sp.spriteName = focus ? focusValue : normalValue;
                    }
                }
            }

        }

        // 查找按钮上的音效组件并播放音效
        if (playSound && focus)
        {
            UIButtonSound sound = transform.GetComponent<UIButtonSound>();
            if (sound)
            {
                NGUITools.PlaySound(sound.audioClip, sound.volume, sound.pitch);
            }

        }
    }

    void SetFocusMark(bool focus)
    {
        if (focusMark == null) return;

        NGUITools.SetActive(focusMark, focus);
    }


    public UINavigableSection Section
    {
        get
        {
            return m_section;
        }
        set
        {
            m_section = value;
        }
    }

    public void Init()
    {
    }
}
