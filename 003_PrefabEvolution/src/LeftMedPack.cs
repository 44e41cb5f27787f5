/*
 * Shows the selected sprite and light node and swaps the buy-button sprite to match this item's
 * focus, and passes the same focus state to its key on Start and on every Refresh.
 */
using UnityEngine;

public class LeftMedPack : TUIItem {
    public UISprite m_leftUiSelected;
    public GameObject m_leftUiLightNode;

    public UISprite m_leftUiBtnBuy;

    public TUIKey key;
    
	public override void Refresh()
    {
        bool isFocused = this.IsFocused();

        m_leftUiSelected.gameObject.SetActive(isFocused);
        m_leftUiLightNode.gameObject.SetActive(isFocused);
        m_leftUiBtnBuy.spriteName = (isFocused? "root_screen_button_selected":"root_screen_button_unselect");
        key.OnFocus(isFocused);
    }

	private void Start () {
        key.OnFocus(IsFocused());
    }
}
