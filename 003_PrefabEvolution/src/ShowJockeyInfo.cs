/*
 * Opens the jockey info box with a callback; when the box reports a new icon id, the owner sprite
 * is updated through PlayerDataMgr if one is assigned.
 */
using UnityEngine;

public class ShowJockeyInfo : MonoBehaviour {

    public UISprite ownerIcon;

    public void ShowJockeyMessage()
    {
        MessageBox.ShowJockeyInfo(OnOwnerIconChanged);
    }

    public void OnOwnerIconChanged(int iconId)
    {
        if (ownerIcon != null)
        {
            PlayerDataMgr.Instance.SetUserIcon(ownerIcon, iconId);
        }
    }

}
