/*
 * Controls one tab in the navigation menu: its focus animation, its visibility and whether it may
 * be clicked. Selection callbacks from the TUIItem base call SetFocus2, which starts iTween scale
 * tweens. iTween then calls back by method name into UpdateLabelScale, UpdateRoundScale,
 * SetActiveMenu and OnEffectScaleComplete, which show or hide the highlight parts and ask the
 * parent UITable to relayout. Refresh decides from player and shop data whether the tab is shown
 * at all. The tween settings come from the owning NavigationMenuMgr's effectCfg.
 */
using UnityEngine;

public class NavigationMenuItem : TUIItem
{
	public UISprite iconSprite;
	public UISprite background;

	public GameObject checkSprite;
	public GameObject round;
	public GameObject effect;
	public AnimationCurve Anicurve;

	public GameObject effectLeftPart;
	public GameObject effectRightPart;

	/// <summary>
	/// Target scales for the background when the item gains or loses focus. Only the background
	/// uses them; the icon scales are written inline in SetFocus2.
	/// </summary>
	public Vector3 bgFocusScale = new Vector3(85f, 84f, 1f);
	public Vector3 bgBlearScale = new Vector3(65f, 64f, 1f);

    private UITable m_table;

    void Awake()
    {
        // The item must be a direct child of a UITable. The scale callbacks write to m_table on
        // every tween step and assume it is set.
        m_table = gameObject.transform.parent.GetComponent<UITable>();
    }

    // Use this for initialization
    void Start ()
    {
    }
	
	public NewSwitchScreen GetTransition()
    {
        // Each item's screen link is the NewSwitchScreen on its own GameObject. NavigationMenuMgr
        // relies on every item having one.
        NewSwitchScreen trans = gameObject.GetComponent<NewSwitchScreen>();

		return trans;
	}
	
	protected override void DoWhenSelected()
	{
        // The focus animation runs before the button check, so the highlight appears even when the
        // click sound is skipped.
        SetFocus2(true);
		
        // Filter the case press right/left button
        if (ControllerMgr.GetButtonDown(9) || ControllerMgr.GetButtonDown(12))
        {
            return;
        }

        SoundMgr.PlayClickButtonSound();
    }
	
	protected override void DoWhenUnselected()
	{
        SetFocus2(false);
    }

    void SetFocus2(bool focus)
    {
        iTween.ScaleTo(iconSprite.gameObject, iTween.Hash(
                "scale", focus ? new Vector3(85, 84, 1) : new Vector3(65, 64, 1),
                "time", 0.5f,
                "easetype", iTween.EaseType.easeInOutQuad));

        iTween.ScaleTo(background.gameObject, iTween.Hash(
                "scale", focus ? bgFocusScale : bgBlearScale,
                "time", 0.5f,
                "easetype",iTween.EaseType.easeInOutQuad
                ));

        // Manager must be a NavigationMenuMgr; any other TUIItemSet gives a null here and the next
        // line fails.
        NavigationMenuMgr navMenuMgr = Manager as NavigationMenuMgr;
        NavigationMenuItemEffectCfg effectCfg = navMenuMgr.effectCfg;

        iTween.EaseType easeType= effectCfg.easeType;
        float labelScaleMin = effectCfg.labelScaleMin;
        float labelScaleMax = effectCfg.labelScaleMax;
        float roundScaleMin = effectCfg.roundScaleMin;
        float roundScaleMax = effectCfg.roundScaleMax;
        float duration = effectCfg.duration;

        if (focus)
        {
            // With the defaults in NavigationMenuItemEffectCfg this grows from 0.01 to 1 over 0.3
            // s on a linear curve. SetActiveMenu runs both at the start and at the end, so the
            // highlight parts are visible for the whole grow.
            iTween.ValueTo(gameObject, iTween.Hash("from", labelScaleMin, 
                                                                    "to", labelScaleMax, 
                                                                    "time", duration, 
                                                                    "easetype", easeType, 
                                                                    "onStart", "SetActiveMenu", 
                                                                    "onupdate", "UpdateLabelScale", 
                                                                    "oncomplete", "SetActiveMenu"
            ));

            // The round grows with the same duration and ease, so the two effects stay in step.
            iTween.ValueTo(gameObject, iTween.Hash("from", roundScaleMin, 
                                                                     "to", roundScaleMax, 
                                                                     "time", duration, 
                                                                     "easetype", easeType, 
                                                                     "onupdate", "UpdateRoundScale"
            ));

            // Starts a looping bob of the icon toward local (0,10,0) over 3 seconds, shaped by
            // Anicurve. The focus-lost branch stops it.
            TweenPosition tweenPosition = TweenPosition.Begin(iconSprite.gameObject, 3, new Vector3(0f, 10f, 0f));
            tweenPosition.animationCurve = this.Anicurve;
            tweenPosition.style = UITweener.Style.Loop;

        }

        else
        {
            // The highlight parts are hidden only in oncomplete, after the shrink ends, so they
            // stay visible while they shrink.
            iTween.ValueTo(gameObject, iTween.Hash("from", labelScaleMax, 
                                                                    "to", labelScaleMin, 
                                                                    "time", duration, 
                                                                    "easetype", easeType, 
                                                                    "onupdate", "UpdateLabelScale", 
                                                                    "oncomplete", "OnEffectScaleComplete"
            ));

            iTween.ValueTo(gameObject, iTween.Hash("from", roundScaleMax, 
                                                                    "to", roundScaleMin, 
                                                                    "time", duration, 
                                                                    "easetype", easeType, 
                                                                    "onupdate", "UpdateRoundScale"
            ));

            // TweenPosition.Begin in the focus branch adds this component. Disabling it and
            // zeroing the position puts the icon back where it rests.
            TweenPosition tweenPosition = iconSprite.GetComponent<TweenPosition>();
            if (tweenPosition != null)
            {
                tweenPosition.enabled = false;
            }

            iconSprite.transform.localPosition = Vector3.zero;
        }
	}
	
	public override void Refresh()
	{
        NewSwitchScreen trans = GetTransition();
        UIObjects.UIScreen screen = trans.screen;

        bool ret = true;
        // Screens not listed keep ret = true and are always shown. Combo and Genes depend on the
        // current monster's level, and the four shop tabs are shown only when their shop has at
        // least one good on sale.
        switch (screen)
        {
            case UIObjects.UIScreen.Combo:
                ret = PlayerDataUtil.IsCurMonsterReachMinLevelForUnlockComboScreen();
                break;
            case UIObjects.UIScreen.Genes:
                ret = PlayerDataUtil.IsCurMonsterReachMinLevelForUnlockGeneScreen();
                break;
            case UIObjects.UIScreen.ShopStemGel:
            case UIObjects.UIScreen.ShopBoosts:
            case UIObjects.UIScreen.ShopCurrency:
            case UIObjects.UIScreen.ShopOthers:
                int shopID = UIScreenShop.ShopTypeToShopId(screen);
                int onSaleGoodsCount = ShopMgr.Instance.GetOnSaleGoodsCount(shopID);
                ret = (onSaleGoodsCount > 0) ? true : false;
                break;
        }

        SetEnabled(ret);

        bool activeFlag = ret;

        // The item is hidden as well as disabled, so the UITable leaves no gap for it.
        gameObject.SetActive(activeFlag);

        if (!activeFlag)
        {
            return;
        }

        // Visible items are dimmed to half alpha unless they are the selected one.
        float alpha = IsSelected() ? 1f : 0.5f;

        TransformUtil.SetAlpha(transform, true, alpha);
    }

	void SetActive(bool focus)
	{
		NGUITools.SetActive(effect, focus);
		NGUITools.SetActive(checkSprite, focus);
		NGUITools.SetActive(round, focus);
	}

	/// <summary>
	/// Receives each tween value. Both effect halves are stretched on x only, so the label opens
	/// from the centre outward.
	/// </summary>
	void UpdateLabelScale(float val)
	{
		TransformUtil.SetLocalScaleX(effectLeftPart.transform, val);
		TransformUtil.SetLocalScaleX(effectRightPart.transform, val);

        // Forces a relayout every tween step, because the item's size changes while it animates.
        m_table.repositionNow = true;
	}

	void UpdateRoundScale(float val)
	{
		// Only x and y are changed, so the round's z scale is kept.
		Vector3 scale = this.round.transform.localScale;
		scale.x = val;
		scale.y = val;

		round.transform.localScale = scale;

        m_table.repositionNow = true;
    }

	void OnEffectScaleComplete()
	{
		SetActive(false);
	}

	void SetActiveMenu()
	{
		SetActive(true);
	}

    protected override bool CheckCanBeClick()
    {
        UIObjects.UIScreen navigationBarScreen = TUIScreenMgr.Instance.CurrentNavigationBarScreen;

        if (navigationBarScreen == UIObjects.UIScreen.None)
        {
            return false;
        }

        // On the Lab bar, index 0 is the only tab other than the current one that can be opened
        // without a current character. For example, with tab 2 selected and no character, clicking
        // tab 3 shows the message and is refused, while clicking tab 0 or tab 2 goes through.
        if (navigationBarScreen == UIObjects.UIScreen.LabNavigationBar)
        {
            int curIndex = Manager.GetCurrentItemIndex();

            if (curIndex != Index && Index != 0 && PlayerDataMgr.Instance.CurrentCharacterWrapper == null)
            {
                MessageBox.Show(Localization.Localize("MainMenu_NullCurrentCharacterMessage"));

                return false;
            }

            return true;
        }

        return true;
    }
}
