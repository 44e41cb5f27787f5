/*
 * Opens the icon-selection dialog and routes its result to OnResult, which applies a positive
 * index to m_ownerIcon and raises OnIconChanged. OnFocus shows or hides the shine tween and
 * controlObj together, and OnEnable always starts both hidden.
 */
using UnityEngine;

public class ChangeHeadIcon : MonoBehaviour {
	public UISprite m_ownerIcon;
	public TweenAlpha shineSprite;

    public GameObject controlObj;
    public System.Action<int> OnIconChanged;
    public CharacterInfoPanel.ControlCategory controlCategory;
    
    public void ChangeUserIcon() {
        GameObject go = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogSelectIcon, true);
        go.GetComponent<DialogSelectIcon>().messageCallback = OnResult;
        TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogSelectIcon, true);
    }

    private void OnResult(int IconIndex)
    {
        // An index of zero or below changes nothing and raises no event.
        if (IconIndex > 0)
        {
            PlayerDataMgr.Instance.SetUserIcon(m_ownerIcon, IconIndex);
            if (OnIconChanged != null)
                OnIconChanged(IconIndex);
        }
    }

    private void OnFocus(bool focus)
    {
        // When shineSprite is null, the method returns before controlObj is touched.
        if(shineSprite == null)
        {
            return;
        }

        // Resets the alpha to 1 so that the shine restarts from full opacity.
        shineSprite.alpha = 1;
        shineSprite.enabled = focus;
        controlObj.SetActive(focus);
    }

    private void OnEnable()
    {
        OnFocus(false);
    }
}
