/*
 * Handles one inbox row: focusing it only records its index as the selection, while a click plays
 * the click sound, selects it, opens the inbox detail element and, once that element shows the
 * message, marks it read in BroadCastMgr and InitInboxMgr.
 */
using UnityEngine;

/// <summary>
/// One message row of the inbox. Focusing it selects the message; clicking it opens it.
/// </summary>
public class InboxItem : MonoBehaviour
{
    public int index;

    void OnFocus(bool focus)
    {
        if (focus)
        {
            InitInboxMgr.Instance.SelectedInboxIndex = index;
        }
    }

    void OnClick()
    {
        SoundMgr.PlayClickButtonSound();
        InitInboxMgr.Instance.SelectedInboxIndex = index;

        // If the element can't be loaded, the selection still changes but nothing is shown or
        // marked read.
        GameObject detailObj = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.InboxDetail, true);
        if (detailObj == null)
        {
            return;
        }
        UIInboxDetail detail = detailObj.GetComponent<UIInboxDetail>();
        if (detail != null)
        {
            detail.Show(index);
            // index must lie within Msgs, since it indexes that list directly.
            BroadCastMgr.Instance.SetReadMessage(InitInboxMgr.Instance.Msgs[index], true);
            InitInboxMgr.Instance.MarkReadInbox(index);
        }
    }
}
