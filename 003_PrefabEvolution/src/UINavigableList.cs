/*
 * Specializes a navigable section for an NGUI UIPopupList on the same GameObject. On gaining focus
 * it sends OnClick to the popup list. It then scans the sibling "Drop-down List" panel, tags each
 * "Label" child with a UIPopupListItem, finds the highlight sprite and rebuilds the section's
 * elements from that panel. On losing focus it sends OnSelect(false). Highlight places the
 * highlight sprite under a label, and Select also writes the popup's selection and plays its click
 * sounds.
 */
using UnityEngine;

public class UINavigableList : UINavigableSection
{
    private UIPopupList m_list;
    private UISprite m_highlight;

    void Awake()
    {
        m_list = gameObject.GetComponent<UIPopupList>();
    }

    #region message from external

    private void OnFocused(bool focus)
    {
        if (m_list != null)
        {
            if (focus)
            {
                // GatherElements runs right after this message and returns early if no "Drop-down
                // List" child exists under the parent at that moment.
                m_list.SendMessage("OnClick");

                // 处理开始菜单专用
                GatherElements();
            }
            else
            {
                m_list.SendMessage("OnSelect", false);
            }
        }

        base.OnFocused(focus);
    }

    #endregion

    private void GatherElements()
    {
        // Searches only among the direct children of the parent.
        Transform listPanel = gameObject.transform.parent.FindChild("Drop-down List");
        if (listPanel == null) return;

        string currentSelection = m_list.selection;
        bool selectionRevised = false;

        int elementIndex = 0;
        for (int i = 0; i < listPanel.childCount; i++)
        {
            Transform trans = listPanel.GetChild(i);

            // find elements
            if (trans.name == "Label")
            {
                UIPopupListItem item = trans.gameObject.AddComponent<UIPopupListItem>();
                item.index = elementIndex;
                item.navigableList = this;

                // A label whose text matches the popup selection is highlighted at once and
                // becomes the selected element. The highlight moves only if the highlight sprite
                // was met earlier in child order.
                if (currentSelection == trans.GetComponent<UILabel>().text)
                {
                    Highlight(item, true); // hard code
                    currentSelectionIndex = elementIndex;
                    // Records the match so the following Refresh does not reset the selection to
                    // 0.
                    selectionRevised = true;
                }

                // Counts labels only, so indices run 0, 1, 2… over labels regardless of sprites
                // placed between them.
                elementIndex++;
            }
            else
            {
                UISprite sprite = trans.GetComponent<UISprite>();

                if (sprite != null)
                {
                    // find highlight sprite
                    if (sprite.spriteName == m_list.highlightSprite)
                        m_highlight = sprite;
                }
            }
        }

        // 刷新列表
        Refresh(listPanel, selectionRevised == false, false);
    }

    /// <summary>
    /// Logical highlight (as opposed to visual).
    /// </summary>
    public void Highlight (UIPopupListItem item, bool instant)
    {
        if (m_highlight != null)
        {
            // Check tween animation
            TweenPosition pos = item.GetComponent<TweenPosition>();
            // An item that is still tweening is left alone.
            if (pos != null && pos.enabled == true)
            {
                return;
			}

            UILabel label = item.GetComponent<UILabel>();

            // Background sprite uses the highlight outer padding
            UIAtlas.Sprite background = m_highlight.GetAtlasSprite();
            if (background == null)
            {
                return;
            }

            // The offset comes from the atlas padding. Example: outer xMin 10 and inner xMin 14,
            // with outer yMin 20 and inner yMin 26, give offset (-4, 6, 0) from the label's local
            // position.
            float width = background.inner.xMin - background.outer.xMin;
            float height = background.inner.yMin - background.outer.yMin;

            // Move the highlight to be under the specified object
            Vector3 offset = new Vector3(-width, height, 0f);
            Vector3 to = label.cachedTransform.localPosition + offset;

            // Tweened only for non-instant calls on an animated list, over 0.1 s with ease-out.
            if (instant || m_list.isAnimated == false)
            {
                m_highlight.cachedTransform.localPosition = to;
            }
            else
            {
                TweenPosition.Begin(m_highlight.gameObject, 0.1f, to).method = UITweener.Method.EaseOut;
            }
        }
    }

    /// <summary>
    /// Logical selection (as opposed to visual).
    /// </summary>
    public void Select(UIPopupListItem item)
    {
        Highlight(item, true);

        UILabel selElem = item.GetComponent<UILabel>();
        UIEventListener listener = selElem.gameObject.GetComponent<UIEventListener>();
        // The selection value comes from the label's UIEventListener parameter, not its text; a
        // non-string parameter yields null.
        m_list.selection = listener.parameter as string;

        UIButtonSound[] sounds = m_list.GetComponents<UIButtonSound>();
        foreach (UIButtonSound uibs in sounds)
        {
            // Only OnClick-trigger sounds play, always at pitch 1.
            if (uibs.trigger == UIButtonSound.Trigger.OnClick)
            {
                NGUITools.PlaySound(uibs.audioClip, uibs.volume, 1f);
            }
        }
    }
}
