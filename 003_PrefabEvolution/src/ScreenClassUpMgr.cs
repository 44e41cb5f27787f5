/*
 * Plays the class-up screen as one chain of tweened steps each time the object is enabled: the
 * mark, then the character info panel, then the new division text with an ink splatter, then the
 * unlocked arena panel (only if the new division unlocks an arena), then the continue button. Each
 * step is started from the finish callback of the step before, so the order is fixed by the
 * callbacks and not by time. A skip raises the global time scale to 20 until the chain ends or the
 * object is disabled. The shared finished flag stops skips after the last step.
 */
using UnityEngine;

public class ScreenClassUpMgr : MonoBehaviour
{
    #region 变量定义

    //速度
    public static bool ShouldPlaySound { get { return Time.timeScale == 1f; } }
    /// <summary>
    /// Global, so it also speeds up any other scaled-time code in the game. For example, a 0.5 s
    /// tween ends after 0.025 s of real time.
    /// </summary>
    public static void SpeedUp() { Time.timeScale = 20f; }
    public static void RestoreSpeed() { Time.timeScale = 1f; }

    //全部

    public BoxCollider skipCollider;                                         //碰撞片

    public GameObject markobj;                                               //标志
    public Transform markAppearAnchor;                                       //标志出现时的位置	
    public Transform markMoveAnchor;                                         //标志移动到结束时的位置	
    public CommonEffectCfg markAppear;                                       //标志入场的特效数据
    public CommonEffectCfg markMove;                                         //标志移动的特效数据

    public GameObject characterInfo;                                         //左边的信息面板
    public Transform lockedCharacterInfoAppearAnchor;                        //左边的结束位置
    public Transform characterInfoMoveAnchor;                                //左边信息面板移动到的位置
    public Transform initCharacterInfoAppearAnchor;                          //初始的位置
    public CommonEffectCfg characterInfoAppear;                              //左边的入场特效数据
    public CommonEffectCfg characterInfoMove;                                //左边的入场后移动的特效数据

    public UILabel classDivision;                                            //文字	
    public CommonEffectCfg classDivisionAppear;                              //文字入场的特效数据

    public UILabel unlockedLabel;                                            //解锁的文字	
    public CommonEffectCfg unlockedAppear;                                   //解锁文字的入场的特效数据

    public UISprite unlockedAreaSprite;                                      //解锁的聊天室
    public Transform unlockedPanelAppearAnchor;                              //解锁的聊天室的位置
    public CommonEffectCfg unlockedPanelAppear;                              //解锁的聊天室的入场特效数据

    public GameObject continueButton;                                        //继续的面板
    public Transform continueButtonAnchor;                                   //继续面板移动到的位置
    public CommonEffectCfg continueButtonAppear;                             //继续入场的特效数据

    public GameObject fightRankSplatter;                                     //泼墨的预设
    public Transform platterParent;                                          //泼墨的父物体	

    private UIEffectUtil effectUtil;                                         //引入的UI效果组件
    private bool existUnclocked;
    public CurrentCharacterInfo currentCharacterInfo;

    public UILabel oldClassDivision;

    #endregion

    #region 函数
    /// <summary>
    /// Set in Awake, so it holds whichever instance woke last.
    /// </summary>
    private static ScreenClassUpMgr m_instance;

    public static ScreenClassUpMgr Instance
    {
        get
        {
            return m_instance;
        }
    }

    void Awake()
    {
        m_instance = this;
    }

    /// <summary>
    /// Puts the time scale back if the screen is closed while sped up, so the rest of the game does
    /// not stay at 20x.
    /// </summary>
    void OnDisable()//直接退出
    {
        RestoreSpeed();
    }

    void OnEnable()
    {
        currentCharacterInfo.SetInfo();

        SoundMgr.PlayLevelUpSound();
        // Shows the division just left. If ClassDivision is 5, the key ends in "_4".
        oldClassDivision.text = Localization.Localize("Aniform_Class_Division_" + (PlayerDataMgr.Instance.ClassDivision - 1));

        // Cleared on every enable so that OnSkip works again for each showing.
        finished = false;

        SetSkipCollider(true);

        effectUtil = this.gameObject.GetComponent<UIEffectUtil>();
        if (effectUtil == null)
        {
            effectUtil = this.gameObject.AddComponent<UIEffectUtil>();
        }

        // UnlockedCheck sets the flag that OnClassDivisionAppearFinished later branches on. Init
        // must run before the first show-up so every element starts invisible at its anchor.
        UnlockedCheck();
        //初始化
        Init();
        // 进入升级界面
        OnEnteryClassLevelUp();
    }

    /// <summary>
    /// An arena counts as unlocked only when an entry exists for the new division and its name is
    /// non-empty. Otherwise the chain later skips the arena panel.
    /// </summary>
    void UnlockedCheck()
    {
        existUnclocked = false;
        ArenaEntry entry = ArenaMgr.GetArenaByClassDivision(PlayerDataMgr.Instance.ClassDivision);
        if (entry == null || string.IsNullOrEmpty(entry.name))
        {
            return;
        }
        existUnclocked = true;
        unlockedAreaSprite.spriteName = entry.arenaSpriteName;
    }

    void Init()
    {
        markobj.GetComponent<UILabel>().alpha = 0f;
        characterInfo.GetComponent<UIPanel>().alpha = 0f;
        unlockedAreaSprite.gameObject.GetComponent<UISprite>().alpha = 0f;
        continueButton.GetComponent<UIPanel>().alpha = 0f;

        unlockedLabel.alpha = 0f;
        classDivision.alpha = 0f;

        // Each element starts fully transparent at its anchor's local position. The show-up
        // effects then animate from there.
        markobj.transform.localPosition = markMoveAnchor.localPosition;
        characterInfo.transform.localPosition = lockedCharacterInfoAppearAnchor.localPosition;
        unlockedAreaSprite.transform.localPosition = unlockedPanelAppearAnchor.localPosition;
        continueButton.transform.localPosition = continueButtonAnchor.localPosition;
    }

    void OnEnteryClassLevelUp()
    {
        effectUtil.DoShowUp(markobj, markAppear, OnMarkAppearFinished, ShouldPlaySound);
    }

    void OnMarkAppearFinished(UITweener tween)
    {

        // Goes straight on to the character info step, passing null because no move tween ran.
        OnMarkMoveFinished(null);
    }

    void OnMarkMoveFinished(UITweener tween)
    {
        OnAppearCharacterInfo();
    }

    void OnAppearCharacterInfo()
    {

        effectUtil.DoShowUp(characterInfo, characterInfoAppear, OnCharacterInfoAppearFinished, ShouldPlaySound);
    }

    void OnCharacterInfoAppearFinished(UITweener tween)
    {
        effectUtil.DoShowUp(classDivision.gameObject, classDivisionAppear, OnClassDivisionAppearFinished, ShouldPlaySound);
        // Invoke runs on scaled time, so the splatter stays in step with the text's delay even
        // when sped up.
        Invoke("CreatSplatterEffect", classDivisionAppear.delay);

    }
    public void CreatSplatterEffect()
    {
        SplatterEffect(platterParent);
    }

    void OnClassDivisionAppearFinished(UITweener tween)
    {
        // The old division label stays visible until the new one has fully appeared.
        oldClassDivision.alpha = 0f;
        if (existUnclocked)
        {
            // Only the arena panel's finish continues the chain. The label, move and scale tweens
            // run alongside it with no callback.
            effectUtil.DoShowUp(unlockedAreaSprite.gameObject, unlockedPanelAppear, OnUnlockedAreaAppearFinished, ShouldPlaySound);
            effectUtil.DoShowUp(unlockedLabel.gameObject, unlockedAppear, null, ShouldPlaySound);
            UIEffectUtil.DoMoveTo(characterInfo, characterInfoMove, characterInfoMoveAnchor.localPosition, null);
            // Uses the move's time, delay and easing so the panel grows to 1.1x while it slides.
            UITweener tweenScale = TweenScale.Begin(characterInfo, characterInfoMove.time, new Vector3(1.1f, 1.1f, 1f));
            tweenScale.delay = characterInfoMove.delay;
            tweenScale.method = characterInfoMove.method;

        }
        else
        {
            // With no unlock the chain goes straight to the continue button.
            OnUnlockedAreaAppearFinished(null);
        }
    }

    void OnUnlockedAreaAppearFinished(UITweener tween)
    {
        SetContinueButton();
    }

    void SetContinueButton()
    {
        effectUtil.DoShowUp(continueButton, continueButtonAppear, OnAppearContinueButtonFinished, ShouldPlaySound);
    }

    void OnAppearContinueButtonFinished(UITweener tween)
    {
        OnFinished();
    }

    public bool finished;
    void OnFinished()
    {
        // Turns off the skip collider, ends any speed-up and marks the chain done.
        SetSkipCollider(false);
        RestoreSpeed();
        finished = true;
    }

    void SetSkipCollider(bool enable)
    {
        if (skipCollider == null)
        {
            return;
        }
        skipCollider.enabled = enable;
    }

    /// <summary>
    /// Ignored once finished. Before that it only raises the speed. OnFinished or OnDisable
    /// restores it.
    /// </summary>
    public void OnSkip()
    {
        if (finished) return;
        SpeedUp();

    }

    void SplatterEffect(Transform parent)
    {
        // Instantiates the splatter prefab under the parent and copies the prefab's own local
        // scale onto the new instance.
        GameObject obj = NGUITools.AddChild(parent.gameObject, fightRankSplatter);
        obj.transform.localScale = fightRankSplatter.transform.localScale;
    }

    #endregion

}
