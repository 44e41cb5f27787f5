/*
 * Queue of completion pop-ups. Set adds newly completed achievements that are not already queued.
 * For each queued entry, SetUI fills a one-row grid, Show tweens the main panel in, the row's
 * completion effect plays, and Hide tweens the panel back out after a delay. When the panel is
 * out, the next entry starts; with none left, the object deactivates, the state becomes done and
 * the stored callback runs. The state field is static, so all instances share it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AchievementCompletedMgr : MonoBehaviour {
    public GameObject pregfab;
    public Transform background;
    public Transform main;
    public Transform hidePositionAnchor;
    public Transform showPositionAnchor;
    public Transform itemRoot;
    public UIPanel panel;
    public TUICenterOnChild tuiCenter;
    public float initHeight = 100;
    public float initCenterY = -60;
    public float duration = 1f;
    public float hideDelay = 0.3f;
    /// <summary>
    /// Replaced on every Set call, so only the latest callback runs when the queue empties.
    /// </summary>
    private System.Action m_callBack;

    void Awake() {
        this.State = DialogState.prepare;
    }

    public UINavigableSection section;
    public GameObject achievementCompletionEffect;
    public CommonEffectCfg currencyAppearEffect;
    public CommonEffectCfg currencyDisappearEffect;
    public GameObject currencyObject;
	public float initScale = 0.1f;
	public GameObject splatterEffect;

    public List<AchievementInfo> achievements;

	private enum DialogState {
		prepare,
		into,
		twinkle,
		waitOut,
		getOut,
		done
	}
	/// <summary>
	/// Static, so every instance shares one state and it outlives any single instance. The setter
	/// only writes it.
	/// </summary>
	static DialogState m_state = DialogState.prepare;
	private DialogState State {
		set {
			if (m_state == value) {
				return;
			}
			m_state = value;
		}
	}

    public void Set(List<AchievementInfo> completedAchievements, System.Action callBack) {
        m_callBack = callBack;
        if (this.achievements != null)
        {
            this.achievements.AddRange(Filter(completedAchievements));
            // A sequence still playing picks up the added entries in OnMoveOutFinished. Only a
            // finished one is restarted here.
            if (m_state == DialogState.done)
            {
                State = DialogState.prepare;
                InitScreen();
                StartEffect();
            }
        }
        else {
            // Filter reads achievements, so the list must exist before the call.
            achievements = new List<AchievementInfo>();
            achievements = Filter(completedAchievements);

            // The first pop-up starts 0.3 seconds after the first Set.
            Invoke("StartEffect", 0.3f);
        }
    }

    /// <summary>
    /// Drops entries whose id matches a queued one, and drops repeats within the input. Example:
    /// with id 5 queued, an input of 5, 7 and the same 7 object again gives just 7.
    /// </summary>
    private List<AchievementInfo> Filter(List<AchievementInfo> completedAchievements) {
        List<AchievementInfo> filterAchievements = new List<AchievementInfo>();
        foreach (var completed in completedAchievements)
        {
            bool duplicat = false;
            foreach (var achievement in achievements)
            {
                if (achievement.GetId == completed.GetId)
                    duplicat = true;
            }
            if (duplicat == false && !filterAchievements.Contains(completed))
                filterAchievements.Add(completed);
        }
        return filterAchievements;
    }

    /// <summary>
    /// Takes the front entry off the queue and requires at least one to be queued.
    /// </summary>
    private void StartEffect() {
        AchievementInfo achievement = achievements[0];
        achievements.RemoveRange(0, 1);
        ShowEffext(achievement);
    }

    private void ShowEffext(AchievementInfo completedAchievement) { 
        SetUI(completedAchievement);
        Show();
    }

    public void InitScreen()
	{
        // Only a move-out tween still running is stopped, so its finish handler will not fire.
        if (m_state == DialogState.waitOut)
        {
            TweenPosition moveOut = main.GetComponent<TweenPosition>();
            if (moveOut != null && moveOut.enabled == true)
                moveOut.enabled = false;
        }
	}

    private void Hide() {
        // Moves the panel to the hide anchor over duration seconds after a hideDelay pause.
        TweenPosition tweenPosition = TweenPosition.Begin(main.gameObject, this.duration, this.hidePositionAnchor.localPosition);
        tweenPosition.delay = this.hideDelay;
        tweenPosition.onFinished = this.OnMoveOutFinished;
        State = DialogState.waitOut;
    }

    private void OnMoveOutFinished( UITweener tween ) {
        // An empty queue ends the sequence; otherwise the next pop-up starts at once.
        if (this.achievements.Count == 0) {
            this.gameObject.SetActive(false);
            State = DialogState.done;
            if (m_callBack != null)
                m_callBack();
        }
        else {
            StartEffect();
        }
    }

    private void Show()
    {
        State = DialogState.into;
        TweenPosition tweenPosition = TweenPosition.Begin(main.gameObject, this.duration, this.showPositionAnchor.localPosition);
        tweenPosition.method = UITweener.Method.EaseIn;
        tweenPosition.delay = 0f;
        // Starts with no delay, easing in toward the show anchor.
        tweenPosition.onFinished = this.OnManiMoveInfinshed;
    }

    private void SetUI( AchievementInfo completedAchievement ) {
        UIGrid grid = itemRoot.GetComponent<UIGrid>();
        float gridcellHeight = grid.cellHeight;
        // Always one visible row, so the clip and background size to a single cell.
        int viewCapacity = 1;

        if (viewCapacity > 1)
            viewCapacity = 1;
        if (tuiCenter != null)
            tuiCenter.viewCapacity = viewCapacity;
        if (panel != null)
        {
            panel.gameObject.transform.localPosition = new Vector3(0f, -200f, 0f);
            Vector4 v = panel.clipRange;
            // With one row, the clip height is one cell and the center is initCenterY. Example: a
            // cell height of 120 gives height 120, center -60, and a background y-scale of 120 +
            // 100 = 220.
            v.w = (float)viewCapacity * gridcellHeight;
            v.y = this.initCenterY - (float)(viewCapacity - 1) * gridcellHeight / 2f;
            panel.clipRange = v;
        }
        if (background != null)
        {
            Vector3 v = background.localScale;
            v.y = viewCapacity * gridcellHeight + this.initHeight;
            background.localScale = v;
        }

        AchievementScreenMgr.TotalChilCount(pregfab, itemRoot, viewCapacity);
        // The first child is the row that is shown, so the root must have at least one child here.
        Transform go = itemRoot.GetChild(0);
        AchievementItem item = go.GetComponent<AchievementItem>();
        if (item != null)
        {
            // The handler unsubscribes itself when the item reports it is destroyed.
            item.onObjectDestory += OnAchievementObjDestroyed;
            item.FreshInfo(completedAchievement);
        }
        AchievementCompleteItemEffect itemeffectScript = go.GetComponent<AchievementCompleteItemEffect>();
        if (itemeffectScript != null)
            itemeffectScript.completerMark.alpha = 0;

        itemRoot.GetComponent<UIGrid>().repositionNow = true;
        List<UINavigableElement> elments = new List<UINavigableElement>();
        for (int i = 0; i < itemRoot.childCount; i++)
        {
            GameObject child = itemRoot.GetChild(i).gameObject;
            UINavigableElement element = child.GetComponent<UINavigableElement>();
            if (element != null)
                elments.Add(element);
        }
        // Navigation is rebuilt from the current children, and focus goes to the first one.
        section.elements = elments.ToArray();
        if (section.elements.Length != 0)
            section.SetFocus(0, true);
    }

    private void OnAchievementObjDestroyed(AchievementItem item)
    {
        item.onObjectDestory -= OnAchievementObjDestroyed;
    }

    /// <summary>
    /// Runs when the panel has arrived. It resets the currency object, plays the row's completion
    /// effect (whose end calls Hide), attaches the completion prefab under the mark and plays a
    /// sound.
    /// </summary>
    void OnManiMoveInfinshed(UITweener tween)
    {
        InitCurrencyUI();
        Transform mark = itemRoot.GetChild(0);
        AchievementCompleteItemEffect itemeffectScript = mark.GetComponent<AchievementCompleteItemEffect>();
        if (itemeffectScript != null)
            itemeffectScript.CompletionEffect(OnEffectFinished);
        NGUITools.AddChild(mark.gameObject, achievementCompletionEffect);
        SoundMgr.PlayHighLightSound();
    }

    void OnEffectFinished(UITweener tween) {
        Hide();
    }

    void OnCompletedAppearEffectFinished(UITweener tween)
    {
        ShowCurrencyEffect();
    }

    void ShowCurrencyEffect()
    {
        CurrencyEffect(currencyAppearEffect, OnCurrencyMoveFinished);
    }

    void OnCurrencyMoveFinished(UITweener tween)
    {
        // Adds the splatter prefab under the currency object, then plays the disappear effect.
        NGUITools.AddChild(currencyObject, splatterEffect);
        CurrencyEffect(currencyDisappearEffect, OnManiMoveInfinshed);
    }

    void CurrencyEffect(CommonEffectCfg effect, UITweener.OnFinished onFinished)
    {
        // Alpha tweens to param1 and scale to param2 on every axis, with the same time, delay and
        // easing for both. Only the scale tween carries the callback.
        TweenAlpha tweenAlpha = TweenAlpha.Begin(currencyObject, effect.time, effect.param1);
        tweenAlpha.delay = effect.delay;
        tweenAlpha.method = effect.method;
        TweenScale tweenScale = TweenScale.Begin(currencyObject, effect.time, Vector3.one * effect.param2);
        tweenScale.delay = effect.delay;
        tweenScale.onFinished = onFinished;
        tweenScale.method = effect.method;
    }

    private void InitCurrencyUI()
    {
        // Makes the object transparent and shrinks it to initScale, so an appear effect starts
        // from there.
        this.currencyObject.GetComponent<UIPanel>().alpha = 0;
        this.currencyObject.transform.localScale = Vector3.one*this.initScale;
    }
}
