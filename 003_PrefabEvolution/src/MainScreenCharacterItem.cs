/*
 * Represents one character slot on the main screen. Focus from controller navigation, or a click,
 * makes this slot the current character in both PlayerDataMgr and MainScreenCharacterPanel. The
 * panel's onSelectedCharacterItemChanged event then unfocuses every other slot. A focused slot
 * tweens to selectedPosition_y and 1.2 scale, while an unfocused one stops its tweens and snaps to
 * y 0 and unit scale. SetItemInfo supplies itemIndex and taga, which selection then writes to the
 * player data and panel.
 */
using UnityEngine;

public class MainScreenCharacterItem : MonoBehaviour {
    private const string unfocuseSprite = "mainscreen_aniform_list";
    private const string focuseSprite = "mainscreen_aniform_selected";
    
    public Transform positionObject;
    public UISprite markSprite;
    public UILabel chracterLevel;
    public UISprite characterIcon;
    public UISprite iconFrame;
    public float selectedPosition_y;

    public Vector3 selectScale = new Vector3(80f, 65f, 1f);
    public Vector3 unselectedScale = new Vector3(70f, 60f, 1f);
    public float duration = 0.3f;
    public UITweener.Method method = UITweener.Method.EaseIn;
    /// <summary>
    /// Stays -1 until SetItemInfo assigns a slot.
    /// </summary>
    public int itemIndex = -1;
    public int taga = 2;

    private void Start()
    {
        MainScreenCharacterPanel.Instance.onSelectedCharacterItemChanged += onSelectedCharacterItemChanged;
    }

    private void OnDestroy()
    {
        MainScreenCharacterPanel.Instance.onSelectedCharacterItemChanged -= onSelectedCharacterItemChanged;
    }

    void onSelectedCharacterItemChanged(int index)
    {
        // The newly selected slot keeps its focus.
        if (index == itemIndex)
            return;

        SetItemFocuse(false, false);
    }

    void OnClick()
    {
        SoundMgr.PlayClickButtonSound();
        // A click passes isController false, so the panel is also told which navigable element is
        // selected.
        SetItemFocuse(true, false);
    }

    void OnFocus(bool focuse)
    {
        // Navigation has already moved focus, so the panel's selected element is not set again.
        SetItemFocuse(focuse, true);
    }

    private void SetItemFocuse(bool focuse, bool isController)
    {
        if (focuse) {
            MainScreenCharacterPanel panel = MainScreenCharacterPanel.Instance;
            // Sets the player's current character, then the panel's index and tag, all from this
            // slot's values.
            PlayerDataMgr.Instance.SetCurrentCharacter(itemIndex);
            panel.CurrentSelectedCharacterIndex = itemIndex;
            panel.SelectedTag = taga;

            if (!isController) {
                UINavigableElement element = transform.GetComponent<UINavigableElement>();
                panel.SetSelectdElement(element);
            }           
        }

        // Only y changes with focus; x keeps its current value.
        float position_x = positionObject.localPosition.x;
        float position_y = focuse ? selectedPosition_y : 0;
        
        Vector3 position = new Vector3(position_x, position_y, 0);
        if (focuse)
        {
            TweenScale tScale = TweenScale.Begin(positionObject.gameObject, duration, Vector3.one * 1.2f);
            tScale.method = method;

            TweenPosition tPosition = TweenPosition.Begin(positionObject.gameObject, duration, position);
            tPosition.method = method;
        }
        else
        {
            // Running tweens are disabled first, because otherwise they would keep moving the
            // object after the snap below.
            TweenPosition currentTP = positionObject.gameObject.GetComponent<TweenPosition>();
            if(currentTP != null)
            {
                currentTP.enabled = false; 
            }
            
            TweenScale currentTS = positionObject.gameObject.GetComponent<TweenScale>();
            if (currentTS != null)
            {
                currentTS.enabled = false;
            }
            
            positionObject.localPosition = position;
            positionObject.localScale = Vector3.one;
        }
       
        markSprite.spriteName = focuse ? focuseSprite : unfocuseSprite;
        markSprite.transform.localScale = focuse ? selectScale : unselectedScale;
        // Only the focused slot shows its frame.
        iconFrame.alpha = focuse ? 1 : 0;
    }

    public void SetItemInfo(CharacterDataWrapper wrapper,int slotIndex, int tag)
    {
        // Resets the mark to its unselected size; the focus state is not changed.
        markSprite.transform.localScale = unselectedScale;
        characterIcon.spriteName = wrapper.AniformIcon;
        chracterLevel.text = wrapper.Level.ToString();
        itemIndex = slotIndex;
        taga = tag;
    }
}
