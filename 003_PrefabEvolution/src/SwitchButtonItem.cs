/*
 * One button in a switch group. SetFocusSelf swaps the background sprite, the label colour and the
 * icon alpha (1 or 0.7) between the focused and unfocused looks, and SwitchMe passes this button's
 * tag to SwitchButtonMgr.
 */
using UnityEngine;

public class SwitchButtonItem : MonoBehaviour {

    public SwitchButtonMgr.OpponentTag tag;
    public UISprite iconSprite;
    public UILabel buttonLabel;
    public UISprite background;

    public Color focuseLabelColor;
    public Color unfocuseLabelColor;

    public string focuseSpriteName = "inventory_frame_highlight";
    public string unfocuseSpriteName = "inventory_frame_sort";

    public void SetFocusSelf(bool val)
    {
        background.spriteName = val ? focuseSpriteName : unfocuseSpriteName;
        buttonLabel.color = val ? focuseLabelColor : unfocuseLabelColor;
        iconSprite.alpha = val ? 1f : 0.7f;
    }

    void SwitchMe()
    {
        SwitchButtonMgr.Instance.SwitchButton(tag);
    }
}
