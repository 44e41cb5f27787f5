/*
 * The send button of the feedback form, holding index 2 in FeedbackMgr's selection. Focusing it
 * claims the selection, shows the icon and switches the mark sprite; selecting any other index
 * drops its focus. Awake needs FeedbackMgr.Instance to be set already.
 */
using UnityEngine;

public class FeedbackSendButton : MonoBehaviour
{
    public UISprite focuseMark;
    public GameObject iconObj;
    public string focusValue = "root_screen_button_selected";
    public string normalValue = "root_screen_button_unselect";

    public int index = 2;

    void Awake()
    {
        FeedbackMgr.Instance.onSelectedChanged += OnSelectedChanged;
    }

    void OnDestroy()
    {
        FeedbackMgr.Instance.onSelectedChanged -= OnSelectedChanged;
    }

    void OnSelectedChanged(int fromIndex, int toIndex)
    {
        // Its own selection, raised by OnFocus(true), is ignored here.
        if (toIndex == index)
        {
            return;
        }

        OnFocus(false);
    }

    void OnFocus(bool focuse)
    {
        if (focuse)
        {
            FeedbackMgr.Instance.SelectedIndex = index;
        }

        iconObj.SetActive(focuse);

        if (focuseMark != null)
        {
            UIUtil.SetSprite(focuseMark, focuse ? focusValue : normalValue, normalValue);
        }

    }

    void OnConfirm()
    {
        FeedbackMgr.Instance.SendFeedback();
    }

    /// <summary>
    /// Focuses before sending so the selection moves to this button.
    /// </summary>
    void ButtonTriggle()
    {
        OnFocus(true);
        OnConfirm();
    }
}
