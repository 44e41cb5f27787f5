/*
 * Drives the key's focus and enabled state, the light node and the buy-button sprite from one
 * focus flag.
 */
using UnityEngine;

public class MedPackItem : MonoBehaviour {
    public TUIKey key;
    public GameObject uiLightNode;
    public UISprite uiBtnBuy;

    private void OnFocus(bool focus)
    {
        key.OnFocus(focus);
		key.enabled = focus;
        uiLightNode.gameObject.SetActive(focus);
        uiBtnBuy.spriteName = (focus ? "root_screen_button_selected" : "root_screen_button_unselect");
    }
}
