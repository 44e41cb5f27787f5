/*
 * Drives the focused and unfocused look of one NGUI item. It sets mark sprite alpha and
 * visibility, switches the first mark sprite between two sprite names, and tweens icon, frame and
 * label scale. It also turns the TweenAlpha and Rotate components on the first mark sprite on or
 * off. Awake records the icon and frame scales as the base that focus scaling multiplies and
 * unfocus returns to.
 */
using UnityEngine;

public class ChangeSprite : MonoBehaviour {
    public UILabel lable;
    public Color focuseColor;
    public Color unfocuseColor;
    public Transform ownerIcon;
    public Transform iconFrame;
     public UISprite[] markSprites;
     public UISprite[] markAlphas;
    public UISprite scaleSprite;
    public UISprite [] hideSprite;
    public string focuseSpriteName = "combosets_button_selected";
    public string disfocuseSpriteName = "combosets_button_selected_active";
    public Vector3 focused = new Vector3(1.1f, 1.1f, 1.1f);
    /// <summary>
    /// Per-axis multipliers on the recorded scales: focused for the icon and label, focused2 for
    /// the frame.
    /// </summary>
    public Vector3 focused2 = new Vector3(1.11f, 1.11f, 1.11f);
    public Vector3 framScale = new Vector3(1f, 1f, 1f);
    public Vector3 iconScale = new Vector3(1f, 1f, 1f);
    public float duration = 0.2f;
    
    public void Set (bool state)
    {
        Set(state, false);
    }
    public void Set(bool state, bool ishidesprite)
    {
        if(markSprites != null && markSprites.Length > 0)
        {
            foreach (UISprite sprite in markSprites)
            {
                // Mark sprites are opaque when state is true and invisible when false; hideSprite
                // gets the inverse only when ishidesprite is true.
                sprite.alpha = state ? 1 : 0;
            }
        }
        if (!ishidesprite)
            return;
        if (hideSprite != null)
        {
            foreach (UISprite sprite in hideSprite)
            {
                sprite.alpha = state ? 0 : 1;
            }
        }
    }

    public void SetAlpha(float valueAlpha)
    {
        if (markAlphas != null)
        {
            foreach (UISprite sprite in markAlphas)
            {
                sprite.alpha = valueAlpha;
            }
        }
        if(hideSprite != null)
        {
            float alpha = 1;
            // Example: 0.5 hides the hideSprite set, while 0 or 0.1 shows it.
            if(valueAlpha > 0.1)
            {
                alpha = 0;
            }
            foreach (UISprite sprite in hideSprite)
            {
                sprite.alpha = alpha;
            }
        }
    }

    public void ChangeSpriteName(bool isFocuse)
    {
        if (markSprites == null || markSprites.Length == 0)
        {
            return;
        }
        string str = markSprites[0].spriteName;
        // Returns early when the sprite already shows the requested name.
        if (str.Equals(disfocuseSpriteName) && !isFocuse)
        {
            return;
        }
        if (str.Equals(focuseSpriteName) && isFocuse)
        {
            return;
        }
        markSprites[0].spriteName = isFocuse ? focuseSpriteName : disfocuseSpriteName;
    }


    void Awake()
    {
        // Replaces the inspector defaults with the real starting scales.
        if(ownerIcon != null)
            iconScale = ownerIcon.localScale;
        if(iconFrame != null)
            framScale = iconFrame.localScale;
    }

    public void FocuseScale(bool  focus)
    {
        if (ownerIcon != null)
        {
            // Example: an icon at scale 2 tweens to 2.2 on focus and back to 2 on unfocus, over
            // duration seconds.
            TweenScale.Begin(ownerIcon.gameObject, duration, focus ? Vector3.Scale(iconScale, focused) : iconScale);
        }
        if (iconFrame != null)
        {
            TweenScale.Begin(iconFrame.gameObject, duration, focus ? Vector3.Scale(framScale, focused2) : framScale);
        }
    }

    public void ShowSprite(bool isShow)
    {
        if(markSprites != null)
        {
            foreach(UISprite sprite in markSprites)
            {
                if (sprite == null)
                    continue;
                sprite.gameObject.SetActive(isShow);
            }
        }
    }

    public void StopAlphaChane(bool isChange)
    {
        if(markSprites == null || markSprites.Length == 0)
        {
            return;
        }

        // Acts only on the first mark sprite's component.
        TweenAlpha tAlpha = markSprites[0].transform.GetComponent<TweenAlpha>();
        if (tAlpha != null)
            tAlpha.enabled = isChange;
    }

    public void StopRotate(bool isRate)
    {
        if(markSprites == null || markSprites.Length == 0)
        {
            return;
        }
       Rotate tRotate  = markSprites[0].transform.GetComponent<Rotate>();
       if (tRotate != null)
           tRotate.enabled = isRate;
       
    }

    public void SetLableColor(bool isFocuse)
    {
        lable.color = isFocuse ? focuseColor : unfocuseColor;
    }

    public void LabelScale(bool isFocuse)
    {
        LabelScale(isFocuse,false);
    }

    public void LabelScale(bool isFocuse, bool immediately)
    {
        // Uses the icon's recorded scale as the base, not the label's own; immediately sets the
        // scale with no tween.
        Vector3 targetValue = isFocuse ? Vector3.Scale(iconScale, focused) : iconScale;
         if(immediately)
        {
            lable.transform.localScale = targetValue;
        }
        else
            TweenScale.Begin(lable.gameObject, duration, targetValue);
    }
}
