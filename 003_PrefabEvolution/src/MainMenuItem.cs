/*
 * Handles one main-menu button. Focusing or clicking it makes it MainMenuMgr's selected item and
 * records its section and element indices so focus can be restored. The manager's
 * SelectedItemChanged event then unchecks every other item. SetCheck switches the focus visuals:
 * tag, checkmark, label, alpha, a scale tween and a looping bounce on the icon. Confirming plays a
 * click sound and sends sendMessage to this object, unless this is the Smash item and there is no
 * current character.
 */
using UnityEngine;
using System;

[Serializable]
public class SpriteStretch {
    public Transform spriteTransform;
    public float fixedResolutionLimit = 1f;
};

public class MainMenuItem : MonoBehaviour {
	public AnimationCurve animationCurve;
    public Vector3 skipPosition;
    public float skipDuration;
    public GameObject tagObject;
    public UISprite iconSprite; 
    public float alphaValue;
    public GameObject checkSprite;
    public float duration;
    public string sendMessage = "ScreenSelection";
    public Vector3 iconScale;
    public Vector3 focusScale;
    public LableController labelControlObj;
    public MainMenuMgr.MainItem currentItem;
    public int elementIndex;
    public int sectionIndex;

    private Vector3 mPosition;

    private void Awake()
    {   
        // Rest position of the icon, restored when focus is lost so the bounce loop does not leave
        // it offset.
        mPosition = iconSprite.transform.localPosition;
        // Replaces any Inspector value of iconScale with the icon's actual scale.
        iconScale = iconSprite.gameObject.transform.localScale;
    }

	void Start () {
        MainMenuMgr.Instance.SelectedItemChanged += OnSelectedItemChanged;
	}

    private void OnDestroy()
    {
        // Guards against the manager having been destroyed already, for example during scene
        // teardown.
        if (MainMenuMgr.Instance != null)
            MainMenuMgr.Instance.SelectedItemChanged -= OnSelectedItemChanged;
    }

    private void OnFocus(bool focus)
    {
        if (focus) {
            MainMenuMgr.Instance.CurrentSelectedItem = currentItem;
            MainMenuMgr.SetElementFocuse(sectionIndex, elementIndex);
        }

        SetCheck(focus);
    }

    public void OnConfirm()
    {
        SoundMgr.PlayClickButtonSound();

        if (ShowNullCurrentCharacterMessage())
        {
            return;
        }

        // Calls the named method, ScreenSelection by default, on the components of this object.
        transform.SendMessage(sendMessage);

        // For the Acheivement item, the achievement completion UI state is also cleared after the
        // message is sent.
        if (currentItem == MainMenuMgr.MainItem.Acheivement)
        {
            AchievementCompletionTrigger.Instance.ClearUIState();
        }
    }

    void OnClick()
    {
        OnFocus(true);
    }

    /// <summary>
    /// Returns true and shows a message only for the Smash item when there is no current character;
    /// every other item returns false.
    /// </summary>
    private bool ShowNullCurrentCharacterMessage()
    {
        if (currentItem != MainMenuMgr.MainItem.Smash)
            return false;

        if (PlayerDataMgr.Instance.CurrentCharacterWrapper != null)
            return false ;

        MessageBox.Show(Localization.Localize("MainMenu_NullCurrentCharacterMessage"));
        return true;
    }
    
    #region EventHandle
    void OnSelectedItemChanged(MainMenuMgr.MainItem item)
    {
        if (item != currentItem) {
            SetCheck(false);
        }
    }

    #endregion

    void SetCheck(bool focus)
    {
        ScreenMainItemConfirm confirm = gameObject.GetComponent<ScreenMainItemConfirm>();
        if (confirm != null)
        {
            confirm.enabled = focus;
        }

        tagObject.SetActive(focus);

        if (labelControlObj != null)
        {
            labelControlObj.SetChecked(focus);
        }

        iconSprite.alpha = focus ? 1 : alphaValue;

        // Focus scale is iconScale times focusScale per component; for example, (1,1,1) and
        // (1.2,1.2,1) tween to (1.2,1.2,1).
        TweenScale.Begin(iconSprite.gameObject, duration, focus ? Vector3.Scale(iconScale, focusScale) : iconScale);

        if (checkSprite != null) {
            checkSprite.SetActive(focus);
        }

        if(focus)
        {
            TweenPosition tp = iconSprite.gameObject.GetComponent<TweenPosition>();
            
            // A bounce starts only when none is running, so repeated focus events do not restart
            // the loop.
            if(tp == null || !tp.enabled)
            {
                tp = TweenPosition.Begin(iconSprite.gameObject, skipDuration, skipPosition);
                tp.animationCurve = animationCurve;
                tp.style = UITweener.Style.Loop;
            }
        }
        else
        {
            // Disabling the tween stops the loop; the icon then snaps back to mPosition.
            TweenPosition tp = iconSprite.GetComponent<TweenPosition>();
            
            if(tp != null)
            {
               tp.enabled = false;
            }

            iconSprite.transform.localPosition = mPosition;
        }
    }
}
