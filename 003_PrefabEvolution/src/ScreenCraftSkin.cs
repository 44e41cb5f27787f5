/*
 * Plays the skin-crafting animation, then hands control back through a callback. ShowSkin resets
 * every element, loads the skin's card texture and fills four ingredient icons. The three outer
 * icons slide into the centre icon. When they arrive, the card grows and fades in with a burst
 * effect, an ink splatter plays, and the card shrinks, fades and moves to a given world position.
 * Input is filtered from the start of the slide until that last move ends, when the stored
 * callback runs.
 */
using UnityEngine;

public class ScreenCraftSkin : MonoBehaviour
{
    public Transform upPosition;
    public Transform leftBottomPosition;
    public Transform rightBottomPosition;

    public UISprite centter;
    public UISprite up;
    public UISprite leftBottom;
    public UISprite rightBottom;
    public GameObject splater;
    public GameObject spriteRoot;
    public GameObject skinCraftEffect;
    public GameObject skinCraftRoot;
    public GameObject background;


    public UITexture skinCard;

    public Vector3 skinCardTargetPosition;

    public Transform middlePosition;

    public System.Action m_callBack;

    /// <summary>
    /// Size the card grows to at the peak of the animation before it shrinks back to 1.
    /// </summary>
    private Vector3 ckinCardScale = new Vector3(2.5f, 2.5f, 1);
    public float elementDuration = 0.2f;
    public float duration = 0.3f;
    public float delay = 0.4f;

    public float effectduration = 0.5f;

    public float tweenPositionDuration = 0.2f;

    public void OnEnable()
    {
        SoundMgr.PlayWindoPopUpSound();
    }

    /// <summary>
    /// With the field defaults, the icons meet at 0.4 s and the card reaches full size at 1.1 s.
    /// The final move starts at 2.6 s and the callback runs at about 2.8 s.
    /// </summary>
    public void ShowSkin(int characterIndex, int skinIndex, Vector3 targetPosition, System.Action callBack)
    {
        m_callBack = callBack;
        skinCardTargetPosition = targetPosition;
        background.SetActive(true);
        up.transform.localPosition = upPosition.localPosition;
        leftBottom.transform.localPosition = leftBottomPosition.localPosition;
        rightBottom.transform.localPosition = rightBottomPosition.localPosition;
        skinCraftRoot.transform.localPosition = Vector3.zero;
        skinCraftRoot.GetComponent<UIPanel>().alpha = 0;
        // Starts almost invisible and near zero size, so the card appears to grow out of the
        // centre.
        skinCraftRoot.transform.localScale = Vector3.one * 0.0001f;
        splater.SetActive(false);
        CharacterCfgEntry entry = MonsterMgr.Instance.GetCfg(characterIndex);
        Texture card = ResourceMgr.Load("previews", entry.GetCard(skinIndex), typeof(Texture)) as Texture;
        if (card == null)
        {
            card = ResourceMgr.Load("previews", entry.DefaultCard, typeof(Texture)) as Texture;
            if (card == null)
            {
                CLog.LogError("[SkinCardItem] can't find card");
                // Returns before PlayEffect, so in this case the callback is never called and
                // input is never filtered.
                return;
            }
        }

        skinCraftEffect.transform.localScale = Vector3.one;
        skinCraftEffect.SetActive(false);
        spriteRoot.SetActive(true);
        SetUI(characterIndex, skinIndex);
        this.skinCard.mainTexture = card;
        PlayEffect();
    }

    void SetUI(int characterIndex, int skinIndex)
    {
        SkinConfig skin = SkinMgr.Instance.GetSkin(characterIndex, skinIndex);
        centter.spriteName = ItemMgr.Instance.Get(skin.item1id).icon;
        up.spriteName = ItemMgr.Instance.Get(skin.item2id).icon;
        leftBottom.spriteName = ItemMgr.Instance.Get(skin.item3id).icon;
        rightBottom.spriteName = ItemMgr.Instance.Get(skin.item4id).icon;
    }

    void PlayEffect()
    {
        // Input stays filtered until OnTweenPosition closes the filter.
        ControllerMgr.SetKeyFilterExcludeAll();
        // Only the top icon's tween carries the callback. All three share the same duration and
        // delay, so they arrive together.
        DoTweenPosition(up.gameObject, centter.transform.localPosition, OnTweenPositionFinished);
        DoTweenPosition(leftBottom.gameObject, centter.transform.localPosition, null);
        DoTweenPosition(rightBottom.gameObject, centter.transform.localPosition, null);
        SoundMgr.PlayCheerWinSound();
    }

    void DoTweenPosition(GameObject obj, Vector3 position, UITweener.OnFinished onFinished)
    {
        TweenPosition tween = TweenPosition.Begin(obj, elementDuration, position);
        tween.method = UITweener.Method.EaseIn;
        tween.onFinished = onFinished;
        // Fixed 0.2 s delay plus elementDuration gives 0.4 s to convergence with the defaults.
        tween.delay = 0.2f;
    }

    void OnTweenPositionFinished(UITweener tween)
    {
        SoundMgr.PlayChamberMoveSound();
        skinCraftEffect.SetActive(true);
        skinCraftRoot.SetActive(true);
        spriteRoot.SetActive(false);

        // The card waits for delay, then grows to 2.5x over duration. Alpha reaches 1 after half
        // of that, at 0.55 s with the defaults.
        TweenScale scale = TweenScale.Begin(skinCraftRoot, duration, ckinCardScale);
        scale.delay = delay;
        scale.onFinished = OnCardScaleFinished;

        TweenAlpha tweenAlpha = TweenAlpha.Begin(skinCraftRoot, duration / 2, 1);
        tweenAlpha.delay = delay;
        skinCraftEffect.GetComponent<UIPanel>().alpha = 1;
        // The burst grows 16x while fading to 0 over effectduration.
        TweenScale.Begin(skinCraftEffect, effectduration, Vector3.one * 16);
        TweenAlpha.Begin(skinCraftEffect, effectduration, 0);
    }

    public void OnCardScaleFinished(UITweener tween)
    {
        splater.SetActive(true);
        splater.GetComponent<SpriteAnimation>().Play();
        // The splatter is hidden after 0.3 s. The final move begins 1.5 s after the card finishes
        // growing.
        Invoke("SetSplater", 0.3f);
        Invoke("SetGameobjectActive", 1.5f);
    }

    void SetSplater()
    {
        splater.SetActive(false);
    }

    void SetGameobjectActive()
    {
        // Moves the helper to the target world position and reads back its local position, which
        // becomes the tween target for skinCraftRoot.
        middlePosition.position = skinCardTargetPosition;
        background.SetActive(false);

        TweenPosition.Begin(skinCraftRoot, tweenPositionDuration, middlePosition.localPosition).onFinished = OnTweenPosition;
        TweenScale.Begin(skinCraftRoot, tweenPositionDuration, Vector3.one).delay = 0f;
        TweenAlpha.Begin(skinCraftRoot, tweenPositionDuration, 0);
    }

    private void OnTweenPosition(UITweener tween)
    {
        // Runs the callback before lifting the input filter.
        if (m_callBack != null)
        {
            m_callBack();
        }
        ControllerMgr.CloseKeyFilter();
    }
}
