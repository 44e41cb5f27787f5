/*
 * Scene-wide holder for UI settings: an enum naming every UI screen, a serializable per-screen
 * config, shared controller, sound and attack-direction assets, and the back and front UI layer
 * indexes. Awake publishes the component as the static Instance and resolves both layers by name,
 * so Instance reads as null and the layer properties as 0 until that has run.
 */
using UnityEngine;

public class UIObjects : MonoBehaviour {

    /// <summary>
    /// Values are numbered by declaration order, starting with Root at 0; Unity stores serialized
    /// enum fields by number, so inserting or reordering entries shifts screens already set in
    /// inspectors, while appending keeps existing numbers.
    /// </summary>
    public enum UIScreen
    {
        Root,
        Login,
        Register,
        CharacterSelection,
        Main,
        ViewCharacter,
        OpponentSelection,
        Fight,
        FightResultToBeDel,
        FightLoading,
        Settings,
		ComboCfg,
		ControlLabel,
        MonsterLevelUp,
        Genes,
        Reward,
        Research,
        Welcome,
        Combo,
        Bag,
        Shop,
        DialogChangeName,
        SelectGenes,
        ResearchDetail,
        ResearchNotice,
        DialogMessage,
        InventoryDetail,
        /// <summary>
        /// None sits mid-list rather than at 0, so a field left at its default, such as parent in a
        /// new config, holds Root and not None.
        /// </summary>
        None,
        ResearchPop,
        DialogPrompt,
        LabNavigationBar,
        DialogSelectIcon,
        DialogSwitchCombo,
        DialogSwitchSpecial,	// switch special dialog
        FightVictory,
        FightDefeated,
        DialogSocialBinding,
        GeneDetail,
        InitNibiruController,
        ScreenPause,
        ScreenInbox,
        InboxDetail,
        ScreenTutorialPause,
        TutorialIntroduceDialog,
        DialogJockeyInfo,
        ScreenLeaderboards,
        SelectResearchItems,
        ScreenAniformCondition,
        ScreenOtherCondition,
        //new shop
        ShopStemGel,
        ShopBoosts,
        ShopCurrency,
        ShopOthers,
        ShopNavigationBar,


        BackgroundComb,
        BackgroundEmpty,
        BackgroundInitializing,
        BackgroundMain,
        BackgroundMonsterSelection,
        BackgroundMyLab,
        BackgroundOpponent,
        BackgroundSpecial,
        BackgroundLeaderBoard,
        Initializing,

        DialogBusyIndicatorBlocked,
        DialogBusyIndicatorClient,
        DialogBusyIndicatorNoBlock,

        DialogPurchase,
        FlashCommon,
        CharacterLoading,
        ScreenMedPack,

        LeaderBoardNavigationBar,
        ScreenLeaderboardAniform,

        SwitchResolution,
        ScreenJockeyLevelUp,
        ScreenClassDivisionUp,

        UIOverlayRoot,
        ForegroundTransitionOverlay,

        DialogNetworkPrompt,

        ScreenSkin,

        SettingNavigationBar,
        SettingQuality,
        SettingControl,
        ScreenFeedBack,
        DialogRevive,

        AchievementNavigationBar,
        ScreenAchievement,
        DialogAchievementCompletion,
        DialogMission,        
        DialogDailyReward,
        DialogGetReward,
        ScreenSlidShow,
        ScreenBillboard,

        DialogRemindMessage,
        DialogSign,
        DialogLink,
        DialogEnterLinkCode,

        DialogGetEnterCode,
        
        ScreenBossFightWin,
        
        DialogScreenCraft,
        
        SkillTrees,
        
        ScreenBossFight,
        
        DialogBossFightWin,
        DialogBossFightLose,
        DialogGreyOut,
        ScreenLoseBossMessage,
        DialogSignOut

    }


    private static int s_backUILayer;
    public static int BACK_UI_LAYER
    {
        get{ return s_backUILayer;}
    }

    private static int s_frontUILayer;
    public static int FRONT_UI_LAYER
    {
        get { return s_frontUILayer; }
    }

    /// <summary>
    /// Inspector-edited description of one screen: its id, its parent and the screens shown with
    /// it; mainElement and elements are runtime objects that Unity does not serialize, so they
    /// start out null.
    /// </summary>
    [System.Serializable]
    public class UIScreenCfg
    {
        public string name;
        public UIScreen screen;
        public UIScreen parent;
        public UIScreen[] screenElements;
        [System.NonSerialized]
        public GameObject mainElement;
        [System.NonSerialized]
        public GameObject[] elements;
        /// <summary>
        /// Defaults to true for a config created in code or added in the inspector.
        /// </summary>
        public bool destroyOnHide = true;
    }

    public ControllerConfiguration buttonsCfg;
    public SoundEffectConfiguration soundsEffectCfg;
    public AttackDirectionTexture attackSpriteCfg;

    private static UIObjects s_instance;
    public static UIObjects Instance
    {
        get { return s_instance; }
    }

    void Awake()
    {
        s_instance = this;

        // NameToLayer returns -1 when no layer of that name is defined in the project settings.
        s_backUILayer = LayerMask.NameToLayer("UI(Back)");
        s_frontUILayer = LayerMask.NameToLayer("UI(Front)");
    }
}
