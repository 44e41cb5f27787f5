/*
 * Keeps one shared copy of the signed-in player's profile: currencies, characters, slot layout,
 * counters, cups, skins and flags. Other code reads it through properties and listens for changes
 * through events. Load sends the user-data request, and HandleGpUserDataRsp resends it while the
 * server reports no data. Once data arrives, Set rebuilds the cached state from that snapshot and
 * raises the update events. Smaller handlers for item, slot, skin, bag and reward responses each
 * patch part of the state and fire narrower events. The selected slot index is stored in
 * PlayerPrefs, and event and tutorial flags are sent to the server whenever they change with
 * saving on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.belnera.smash.proto;

public class PlayerDataMgr {
    /// <summary>
    /// The only instance, built by the static constructor; the private constructor keeps other code
    /// from making more.
    /// </summary>
    private static PlayerDataMgr s_instance;
    const string PLAYER_NAME_TAG = "PlayerInitName";
    private int m_famePoint;
    private string m_userName;
    private string m_snName; // socialNetworkName

    private int m_userIcon;
    const string PLAYER_ICON_PREFIX = "player_icon_";
    /// <summary>
    /// Rebuilt in full by Set in the server's character order. Positions in this list are what
    /// GetCharacterWrapper, GetCharacterId and GetSlotIndex use, while slots separately maps each
    /// slot to a character id.
    /// </summary>
    private List<CharacterDataWrapper> m_characters = new List<CharacterDataWrapper>();
    private InventoryMgr m_inventory = new InventoryMgr();
    /// <summary>
    /// Indexed by (int)ResourceType and given three entries by Set, so Set must run before
    /// SoftCurrency, GetResource or UpdateResource index it.
    /// </summary>
    private int[] m_resources;
    private int m_stemGel;
    private int m_DailyFightTime;
    private int m_maxStemGel;
    private int m_score;
    private int m_totalWin;
    private int m_totalSSSScore;
    private int m_totalTimePlayed;
    private int m_consecutiveVictory;
    /// <summary>
    /// Both flag sets come from the server in Set unless the PlayerPrefs clear key is set, and they
    /// are sent back whole on save.
    /// </summary>
    private BitFlags m_eventFlags = new BitFlags();
    private BitFlags m_tutorialFlags = new BitFlags();
    /// <summary>
    /// Index into slots, not into m_characters; kept across sessions under
    /// CURRENT_CHARACTER_SLOT_INDEX_KEY.
    /// </summary>
    private int m_currentCharacterIndex;
    const string CURRENT_CHARACTER_SLOT_INDEX_KEY = "PlayerCurrentCharacterSlotIndex";
    private int m_bagSlotFlag = 0;
    /// <summary>
    /// Running spend totals read from resourceStatistic in Set and overwritten by
    /// UpdateResourceAll.
    /// </summary>
    private int softCurrencyCostAll=0;
    private int hardCurrencyCostAll=0;
    /// <summary>
    /// Load and ClearEnemyInfo reset these enemy markers to -1.
    /// </summary>
    public int lastEnemyTypeIndex = 0;
    public int enemyId = 0;
    public int enemyCharacterId = 0;
    public int opponentLoserId = 0;
    public int continuousLoginCount = 1;
    public int cumulativeLoginCount = 1;
    //For save opponent win or lose count.
    public int opponentWinCount = 0;
    public int opponentLoseCount = 0;

    FightRuntimeInfo m_runtime;
    int m_vipFlag;
    int m_paymentSid;
    /// <summary>
    /// Five character ids, one per slot, copied in Set; HasAniformInSlot treats 0 and -1 as an
    /// empty slot.
    /// </summary>
    public int[] slots;
    /// <summary>
    /// Seven daily reward entries; HandleDailyRewardClaimed writes 1 at the claimed index.
    /// </summary>
    public int[] dailyRewardTags;
    /// <summary>
    /// Twenty-four milestone entries, marked 1 when claimed in the same way.
    /// </summary>
    public int[] milestoneBonusTags;
    List<int> achievementFlags;
    List<int> achievementSyncFlags;
    List<int> achievementRewardFlags;
    public int payTotal;
    public int freeGiftGetPay;
    public int lastJockeyExp;
    public int lastJockeyLevel;
    /// <summary>
    /// Static; false at startup and set true once the first full user-data response has been
    /// applied.
    /// </summary>
    public static bool hasUserDataLoaded;

    /// <summary>
    /// Creates the player's fight runtime before InitBuffRelatedData, which needs it to reset buffs
    /// and the VIP flag.
    /// </summary>
    private PlayerDataMgr ()
    {
        m_runtime = new FightRuntimeInfo();
        InitBuffRelatedData();
    }

    /// <summary>
    /// Runs once before first use, so Instance is never null.
    /// </summary>
    static PlayerDataMgr()
    {
        s_instance = new PlayerDataMgr();
        hasUserDataLoaded = false;
    }

    public static PlayerDataMgr Instance 
    {
        get
        {
            return s_instance;
        }
    }
    public event Action onUserDataLoaded;
    public event Action onUserDataUpdated;                      //whole user data updated
    public event Action onLeaderboardChanged;
    /// <summary>
    /// Static, unlike the other events, so listeners attach without going through Instance.
    /// </summary>
    public static event Action onFamePointUpdated;
    public event Action<int, InventoryItem, ErrorCode, ItemPurchasedEventArgs> onItemPurchased; 
    public event Action<Cup,int> onCupChanged; //cup count changed
    public event Action<ResourceType, int, int> onResourceChanged;
    public event Action<int, int, bool> onSkinEquiped; //index(int), skin(int), isNewAdd(bool)
    public event Action<int> onSlotChange;
    public event Action<int, int> onSlotDelete;
    public event Action<int, int, string, string> onRewardClaimed;

    public List<DataSkin> Skins{ get { return m_skins; } }

    public event Action onCurrentCharacterChanged;
    
    public int ClassDivision { get { return m_classDivision;} }
    /// <summary>
    /// Forwards the tick to every character wrapper in list order.
    /// </summary>
    public void Update()
    {
        foreach (CharacterDataWrapper cdw in m_characters)
        {
            cdw.Update();
        }
    }

    /// <summary>
    /// Clears the enemy markers and restarts the retry count at 1 before sending the request. The
    /// result arrives later in HandleGpUserDataRsp, so true only means the request was sent.
    /// </summary>
    public bool Load()
    {
        enemyId = -1;
        lastEnemyTypeIndex = -1;
        requestUserDataCount = 1;
        RequestGpUserDataReq();
        return true;
    }

    /// <summary>
    /// Calls Save once for each character position.
    /// </summary>
    public void SaveAll()
    {
        for(int index = 0; index < m_characters.Count; index++)
        {
            Save(index);
        }
    }
    public void Save(int index)
    {
    }
    
    /// <summary>
    /// Replaces cached state from a server UserData snapshot. characterExts supplies each
    /// character's ExpMax by position; when it is null, as on update responses, earlier ExpMax
    /// values are carried over. updateMissions is true only on the full load path. The leaderboard
    /// and user-data events fire after the fields are assigned.
    /// </summary>
    public void Set(UserData data, IList<CharacterExtInfo> characterExts, bool updateMissions = false) {
        m_famePoint = data.famePoint;
        m_userName = data.user_name;
        m_snName = data.sn_name;
        m_userIcon = data.icon;
        m_stemGel = data.stem_gel;
        m_DailyFightTime = data.dailyFightTime;
        m_maxStemGel = data.max_stem_gel;
        m_score = data.leaderBoardInfo.fameScore;
        m_totalSSSScore =(int) data.leaderBoardInfo.baseLeaderBoardData.totalSssScore;
        m_totalTimePlayed =(int) data.leaderBoardInfo.baseLeaderBoardData.totalTimePlayed;
        // Both ConsecutiveVictory and LongestWinStreak are filled from the same longestWinStreak
        // field.
        m_consecutiveVictory = (int) data.leaderBoardInfo.baseLeaderBoardData.longestWinStreak;

        // A new array replaces the old one before the setters below run, so onResourceChanged
        // reports an old value of 0. For example, with 500 soft currency before and 600 in the
        // snapshot, the event carries (SOFT_CURRENCY, 0, 600).
        m_resources = new int[3];

        // Only the first entry of data.resources is read here.
        SoftCurrency = data.resources[0];

        // Goes through UpdateResource, so this also raises onResourceChanged for HARD_CURRENCY.
        HardCurrency = 0;

        m_rankSCount = data.leaderBoardInfo.baseLeaderBoardData.perfectNum;
        m_longestWinStreak = (int) data.leaderBoardInfo.baseLeaderBoardData.longestWinStreak;
        m_nextChallengeFightTime = (int) data.challangeFightTime;

        // Sized by the number of Cup values and reset to zeros on each call, so the cups stay at
        // zero when achievementData is null.
        cup = new int[GetCupTypeCount()];

        var ad = data.achievementData;
        // With no achievement data, the counters below keep their earlier values; only the cups
        // were just reset.
        if (ad != null) {
            achievementRewardFlags = ad.achievementRewardTag;
            achievementFlags = ad.achievementTag;
            achievementSyncFlags = ad.achievementSyncTag;

            m_defeatGuardian = ad.defeatGuardian;
            m_longestLoseStreak = ad.longestLoseStreak;
            m_fightFriend = ad.fightFriend;
            m_purchaseInventory = ad.purchaseInventory;
            m_playerBeHitBySpecialCount = ad.playerBeHitBySpecialCount;
            m_releaseSpecialCount = ad.releaseSpecialCount;
            m_fightWithController = ad.fightWithController;
            m_delectedCharacterCount = ad.delecteCharacterCount;
            m_changeNameCount = ad.changeNameCount;
            m_changeIconCount = ad.changeIconCount;
            m_equipAniformSkin = ad.equipAniformSkin;
            m_rarityItemCount = ad.rarityItemCount;
            GetSocialLoginCount = ad.socialLoginCount;
            m_totalWin = ad.totalWinCount;
            m_totalLose = ad.totalLoseCount;
            m_winMonsterTypeCount = ad.winMonsterTypeCount;

            // Written at positions 0, 1 and 2, which GetCupCount reads back by (int)Cup.
            cup[0] = ad.goldenCount;
            cup[1] = ad.silverCount;
            cup[2] = ad.cuprumCup;
        }

        if (data.resourceStatistic != null) {
            // resourcesAll is read as soft currency at index 0 and hard currency at index 1.
            softCurrencyCostAll = data.resourceStatistic.resourcesAll[0];
            hardCurrencyCostAll = data.resourceStatistic.resourcesAll[1];
            m_missionComplete = data.resourceStatistic.missionCompleteNumber;
        }

        m_bagSlotFlag = data.bagSlotFlag;

        // Buffs are rebuilt only when the snapshot carries them; otherwise the player runtime
        // keeps its current buffs.
        if (data.buff != null) {
            UpdateBuff(data.buff);
        }

        // An absent or empty skin list leaves the cached skins as they were.
        if(data.skins != null && data.skins.Count > 0)
        {
            UpdateSkins(data.skins);
        }

        // Strips buffs from the outgoing wrappers before the list is cleared and the wrappers are
        // dropped.
        foreach(CharacterDataWrapper cdw in m_characters)
        {
            BuffMgr.Instance.DelAll(cdw.runtime, true);
        }

        // Old ExpMax values are kept by position only when no ext list is given, so they can be
        // reused after the rebuild.
        List<int> oldExpMaxs = null;
        if(characterExts == null)
        {
            oldExpMaxs = new List<int>();
            foreach(CharacterDataWrapper cdw in m_characters)
            {
                oldExpMaxs.Add(cdw.ExpMax);
            }
        }
        
        m_characters.Clear();
        for(int count = data.characters.Count, i = 0; i < count; i++)
        {
            CharacterDataWrapper wrapper = new CharacterDataWrapper(data.characters[i]);
            // Ext entries match characters by position. If an ext list of two comes with three
            // characters, the third gets no ExpMax here, because oldExpMaxs is null whenever
            // characterExts is present.
            if(characterExts != null && i < characterExts.Count)
            {
                CharacterExtInfo characterExt = characterExts[i];
                wrapper.ExpMax = characterExt.exp_max;
            }
            else if(oldExpMaxs != null && oldExpMaxs.Count > 0 && oldExpMaxs.Count == count)
            {
                wrapper.ExpMax = oldExpMaxs[i];
            }
            m_characters.Add(wrapper);
        }
        // Buffs are set up only after the whole list is rebuilt.
        foreach(CharacterDataWrapper cdw in m_characters)
        {
            cdw.InitBuff();
        }
        
        m_inventory.Init(data.items);

        // Copies exactly five entries, so data.slot must hold at least five.
        slots = new int[5];
        for(int i = 0; i < slots.Length; ++i)
            slots[i] = data.slot[i];
        
        dailyRewardTags = new int[7];
        for(int i = 0; i < dailyRewardTags.Length; ++i)
            dailyRewardTags[i] = data.dailyRewardData.dailyRewardTag[i];

        milestoneBonusTags = new int[24];
        for(int i = 0; i < milestoneBonusTags.Length; ++i)
            milestoneBonusTags[i] = data.dailyRewardData.milestoneBonusTag[i];
        
        // Reloads the stored slot index now that slots is rebuilt; a value outside slots is later
        // reset to 0 by CurrentCharacterWrapper.
        LoadCurrentCharacterSlotIndex();
        
		string clearEventFlagKey = ScriptConst.Clear_Event_Flags;
        // When the clear key is 1, both flag sets are emptied, the key goes back to 0 and the
        // empty sets are sent to the server. Otherwise the server's flags are adopted.
        if(PlayerPrefs.GetInt(clearEventFlagKey, 0) == 1)
        {
            m_eventFlags.Clear();
			m_tutorialFlags.Clear();
			PlayerPrefs.SetInt(clearEventFlagKey, 0);
            SaveEventFlags();
			SaveTutorialFlags();
        }
        else
        {
            m_eventFlags.Set(data.eventFlags);
			m_tutorialFlags.Set(data.tutorialFlags);
        }
      if(data.payment!=null)
            m_paymentSid = data.payment.payment_sid;
        
        // Mission data is loaded only on the full load path; update responses leave missions as
        // they are.
        if(updateMissions)
            CreateMissionMgr(data);

      if(data.freeGiftInfo != null)
      {
        this.payTotal = data.freeGiftInfo.payTotal;
        this.freeGiftGetPay = data.freeGiftInfo.freeGiftGetPay;
      }

      m_classDivision = data.class_division;
      tournamentFightProgress = data.tournamentFight;
      bossFightProgress = data.bossFight;
      PitFightWinCount = data.pitFightWinCount;
      mediumPitFightWinCount = data.mediumPitFightWinCount;
      hardPitFightWinCount = data.hardPitFightWinCount;
      dailyFightWinCount = data.dailyFightWinCount;

        // Listeners run after all fields are assigned, but before the name check below.
        if (onLeaderboardChanged != null)
        {
            onLeaderboardChanged();
        }
        
        if (onUserDataUpdated != null)
        {
            onUserDataUpdated();
        }

      // On a mismatch between the cached name and the server name, including an empty cache on
      // first run, UpdateRegeditData is cleared and the new name is stored.
      string cachedTag = UnityEngine.PlayerPrefs.GetString(PLAYER_NAME_TAG, string.Empty);
      if (!cachedTag.Equals(InitialUserName))
      {
        UpdateRegeditData.ClearRegeditData();
        UnityEngine.PlayerPrefs.SetString(PLAYER_NAME_TAG, InitialUserName);
      }

    }

    public List<int> AchievementTags { 
        get { return achievementFlags; } 
        set { achievementFlags = value; }
    }

    public List<int> AchievementSyncFlags { 
        get { return achievementSyncFlags; } 
        set { achievementSyncFlags = value; }
    }

    public List<int> AchievementRewardFlags { 
        get { return achievementRewardFlags; } 
        set { achievementRewardFlags = value; }
    }

    /// <summary>
    /// Writes go through UpdateResource, so every set raises onResourceChanged.
    /// </summary>
    public int SoftCurrency { 
        get { return m_resources[(int)ResourceType.SOFT_CURRENCY];}
        set { UpdateResource(ResourceType.SOFT_CURRENCY, value); }
    }

    /// <summary>
    /// The getter does not read m_resources; use GetResource(ResourceType.HARD_CURRENCY) to get the
    /// stored value.
    /// </summary>
    public int HardCurrency 
    { 
        get { return 0;} 
        set { UpdateResource(ResourceType.HARD_CURRENCY, value); } 
    }

    public int SoftCurrencyCostAll 
    { 
        get { return softCurrencyCostAll;}
    }

    public int HardCurrencyCostAll 
    { 
        get { return hardCurrencyCostAll;}
    }

    /// <summary>
    /// Falls back to 1 rather than 0 when no current character resolves. Each read of
    /// CurrentCharacterWrapper can itself change the selected slot.
    /// </summary>
    public int CharacterMaxXp
    {
        get
        {
            if (CurrentCharacterWrapper == null)
            {
                return 1;
            }
            return CurrentCharacterWrapper.ExpMax;
        }
    }

    /// <summary>
    /// A non-empty social network name takes precedence over the account name.
    /// </summary>
    public string UserName {
        get { return (m_snName != null && m_snName != string.Empty) ? m_snName : m_userName; }
    }

    public string InitialUserName {
        get { return m_userName; }
    }

    public int UserIcon {
        get { return m_userIcon; }
    }

    public int FamePoint {
      get { return m_famePoint; }
    }

    /// <summary>
    /// Pads the id to five digits, so 42 becomes "player_icon_00042".
    /// </summary>
    public string GetUserIcon(int icon)
    {
        return PLAYER_ICON_PREFIX + icon.ToString("00000");
    }
    
    public string GetUserIcon()
    {
        return GetUserIcon(UserIcon);
    }
    
    public string DefaultUserIcon { get { return GetUserIcon(0); } }

    public int CharacterCount
    {
        get { return m_characters.Count; }
    }

    public int CurrentCharacterSlotIndex
    {
        get
        {
            return m_currentCharacterIndex;
        }
    }
    
    public InventoryMgr Inventory
    {
        get 
        {
            return m_inventory; 
        }
    }

    public FightRuntimeInfo Runtime
    {
        get
        {
            return m_runtime;
        }
    }
    
    public int VipFlag
    {
        get
        {
            return m_vipFlag;
        }
        set
        {
            m_vipFlag = value;
        }
    }
    
    public int StemGel
    {
        get 
        { 
            return m_stemGel; 
        }
        set 
        { 
            m_stemGel = value; 
        }
    }

    public int MaxStemGel
    {
        get
        {
            return m_maxStemGel;
        }
    }

    public int DailyFightTime
    {
        get
        {
            return m_DailyFightTime;
        }
    }

    /// <summary>
    /// For example, 30 of 120 gives 0.25.
    /// </summary>
    public float StemGelRate
    {
        get
        {
            return (float)m_stemGel / (float)m_maxStemGel;
        }
    }

    public int Score
    {
        get
        {
            return m_score;
        }
    }

    public int TotalWin
    {
        get
        {
            return m_totalWin;
        }
    }

    public int TotalSSSScore
    {
        get
        {
            return m_totalSSSScore;
        }
    }
    
    public int TotalTimePlayed
    {
        get
        {
            return m_totalTimePlayed;
        }
    }

    public int ConsecutiveVictory
    {
        get
        {
            return m_consecutiveVictory;
        }
    }

    public int PaymentSid {
        get { return m_paymentSid; }
    }

    public int BagSlotFlag {
        get { return m_bagSlotFlag; }
    }

    public int GoldenCup
    {
        get
        {
            return GetCupCount(Cup.Golden);
        }
    }
    public int SilverCup
    {
        get
        {
            return GetCupCount(Cup.Silver);
        }
    }
    public int CuprumCup
    {
        get
        {
            return GetCupCount(Cup.Cuprum);
        }
    }

    /// <summary>
    /// An out-of-range type returns 0 instead of throwing.
    /// </summary>
    public int GetResource(ResourceType resType)
    {
        int iResType = ((int)resType);
        if (iResType < 0 || iResType >= m_resources.Length)
        {
            return 0;
        }
        return m_resources[iResType];
    }

    int m_rankSCount;
    public int RankSCount
    {
        get
        {
            return m_rankSCount;
        }
    }

    int m_longestWinStreak;
    public int LongestWinStreak
    {
        get
        {
            return m_longestWinStreak;
        }
    }

    int m_longestLoseStreak;
    public int LongestLoserStreak
    {
        get
        {
            return m_longestLoseStreak;
        }
    }

    int m_totalLose;
    public int TotalLose
    {
        get
        {
            return m_totalLose;
        }
    }

    int m_winMonsterTypeCount;
    public int WinMonsterTypeCount
    {
        get
        {
            return m_winMonsterTypeCount;
        }
    }

    int m_defeatGuardian;
    public int DefeatGuardian
    {
        get
        {
            return m_defeatGuardian;
        }
    }

    int m_fightFriend;
    public int FightFriend
    {
        get
        {
            return m_fightFriend;
        }
    }

    int m_purchaseInventory;
    public int PurchaseInvnetory
    {
        get
        {
            return m_purchaseInventory;
        }
        set
        {
            m_purchaseInventory = value;
        }
    }

    int m_researchSpeedCount;
    public int ResearchSpeedAdd
    {
        get
        {
            return m_researchSpeedCount;
        }
        set
        {
            m_researchSpeedCount = value;
        }
    }

    int m_researchItemPurchase;
    public int ResearchItemPurchase
    {
        get
        {
            return m_researchItemPurchase;
        }
        set
        {
            m_researchItemPurchase = value;
        }
    }

    int m_playerBeHitBySpecialCount;
    public int PlayerBeHitBySpecialCount
    {
        get
        {
            return m_playerBeHitBySpecialCount;
        }
    }

    int m_releaseSpecialCount;
    public int ReleaseSpecialCount
    {
        get
        {
            return m_releaseSpecialCount;
        }
    }

    int m_fillResearchFight;
    public int FillResearchFight
    {
        get
        {
            return m_fillResearchFight;
        }
    }
    int m_fightWithController;
    public int FightWithController
    {
        get
        {
            return m_fightWithController;
        }
    }

    int m_delectedCharacterCount;
    int m_changeNameCount;
    public int ChangeNameCount
    {
        get 
        {
            return m_changeNameCount;
        }
        set
        {
            m_changeNameCount = value;
        }
    }

    int m_changeIconCount;
    public int ChangeIconCount
    {
        get 
        {
            return m_changeIconCount;
        }
        set
        {
            m_changeIconCount = value;
        }
    }

    int m_equipAniformSkin;
    public int EuqipAniformSkin
    {
        get
        {
            return m_equipAniformSkin;
        }
        set
        {
            m_equipAniformSkin = value;
        }
    }

    int m_rarityItemCount;
    public int RarityItemCount
    {
        get
        {
            return m_rarityItemCount;
        }
        set
        {
            m_rarityItemCount = value;
        }
    }
    
    int m_socialLoginCount;
    /// <summary>
    /// A write of the same value returns early without changing anything.
    /// </summary>
    public int GetSocialLoginCount
    {
        get
        {
            return m_socialLoginCount;
        }
        set 
        {
            if (m_socialLoginCount == value)
            {
                return;
            }
            m_socialLoginCount = value;
        }
    }

    int m_missionComplete;

    public int GetDelecteCharacterCount
    {
        get
        {
            return m_delectedCharacterCount;
        }
    }

    /// <summary>
    /// Returns null for any position outside the list.
    /// </summary>
    public CharacterDataWrapper GetCharacterWrapper(int index)
    {
        if (index < 0 || index >= m_characters.Count)
        {
            return null;
        }
        return m_characters[index];
    }

    /// <summary>
    /// Does nothing if the index is unchanged or outside slots. Otherwise it allows an opponent
    /// refresh, stores the index in PlayerPrefs and notifies listeners, in that order.
    /// </summary>
    public void SetCurrentCharacter(int index)
    {
        if (m_currentCharacterIndex == index)
        {
            return;
        }
        if (index < 0 || index >= slots.Length)
        {
            return;
        }
        OpponentRefresh.canRefresh = true;
        m_currentCharacterIndex = index;
        SaveCurrentCharacterSlotIndex();
        if (onCurrentCharacterChanged != null)
        {
            onCurrentCharacterChanged();
        }
    }

    /// <summary>
    /// Selects the slot whose character has the highest level, and does nothing with one slot or
    /// none. Because the comparison is strict, ties keep the earlier slot: levels [3, 7, 7] pick
    /// slot 1.
    /// </summary>
    public void SetDefaultAniform() {
        if(slots == null || slots.Length <= 1)
            return;
        int aniformId = -1;
        int maxLevel = -1;
        CharacterDataWrapper cdw = null;
        for (int i = 0; i< slots.Length; i++) {
            cdw = GetCharacterByCharacterId(slots[i]);
            if (cdw != null && cdw.Level > maxLevel) {
                aniformId = i;
                maxLevel = cdw.Level;
            }
        }

        if (aniformId >= 0 && aniformId != m_currentCharacterIndex) {
            SetCurrentCharacter(aniformId);
        }
    }

    /// <summary>
    /// Resolves the character in the selected slot. An out-of-range index is reset to 0 in memory
    /// only. An empty slot makes SetDefaultCharacter pick the first occupied slot, which is stored
    /// and announced, and the lookup is repeated.
    /// </summary>
    public CharacterDataWrapper CurrentCharacterWrapper
    {
        get
        {
            if (slots == null)
            {
                return null;
            }
            if (m_currentCharacterIndex < 0 || m_currentCharacterIndex >= slots.Length)
            {
                m_currentCharacterIndex = 0;
            }
            CharacterDataWrapper cdw = GetCharacterByCharacterId(slots[m_currentCharacterIndex]);
            if (cdw == null)
            {
                SetDefaultCharacter();
                cdw = GetCharacterByCharacterId(slots[CurrentCharacterSlotIndex]);
            }
            // During a daily fight with a daily character loaded, each read returns a new wrapper
            // around that data, so nothing set on it carries over to the next read.
            if (ScreenOpponentMgr.Instance != null && m_dailyFightCharacter != null && ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT) {
                cdw = new CharacterDataWrapper(m_dailyFightCharacter);
            }
            return cdw;
        }
    }

    public CharacterData CurrentCharacter { get { return CurrentCharacterWrapper == null ? null : CurrentCharacterWrapper.data; } }

    public CharacterData m_dailyFightCharacter;
    /// <summary>
    /// Keeps the character sent for the daily fight; CurrentCharacterWrapper uses it only while the
    /// selected fight type is DAILY_FIGHT.
    /// </summary>
    public void DailyFightResponse(Message msg)
    {
        var gpCharacterDataRsp = msg.body.gp_character_data_rsp;
        m_dailyFightCharacter  = gpCharacterDataRsp.my_character_data;
    }

    /// <summary>
    /// Sends the device's system language with the request and blocks the UI busy indicator until
    /// the reply.
    /// </summary>
    private void RequestGpUserDataReq()
    {
        GpUserDataReq req = new GpUserDataReq();
        req.loginLanguage = Application.systemLanguage.ToString();
        MessageBody body = new MessageBody();
        body.gp_user_data_rep = req;

        NetworkClient.RequestServer(MessageId.GP_USERDATA_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f);
    }

    /// <summary>
    /// Counts attempts for the current load and is reset by Load and after a successful reply.
    /// </summary>
    int requestUserDataCount = 1;//接受到的数值从1开始
    const int USERDATA_REQ_COUNT_MAX = 5;
    /// <summary>
    /// A GP_USERDATA_REQUEST_NONE reply triggers another request. Counting from Load's value of 1,
    /// replies at counts 1 to 5 each resend, raising the count to 6, and a NONE reply at count 6 is
    /// dropped, so at most five resends follow the first request.
    /// </summary>
    public void HandleGpUserDataRsp(Message msg)
    {
        #region testserver of receving many times
        if(requestUserDataCount > USERDATA_REQ_COUNT_MAX && msg.head.error_code == ErrorCode.GP_USERDATA_REQUEST_NONE)
        {
            return;
        }
        #endregion
        if (msg.head.error_code == ErrorCode.GP_USERDATA_REQUEST_NONE)
        {
            requestUserDataCount++;
            RequestGpUserDataReq();
            return;
        }
        // Any code other than NONE falls through to apply the payload.
        requestUserDataCount = 1;
        TimeUtil.ServerTime = msg.body.gp_user_data_rsp.time_server;
        // Full load: character ext data is passed and missions are rebuilt.
        PlayerDataMgr.Instance.Set(msg.body.gp_user_data_rsp.user_data, msg.body.gp_user_data_rsp.character_exts, true);
        // m_socialLoginCount was just refreshed by Set, so this check sees the server's value.
        if (LoginMgr.LoginState.CurrentLoginState != LoginType.LOGIN_COMMON
            && m_socialLoginCount > 0
            && SmartLoginMgr.enablePlatform)
        {
            GameEventMgr.Instance.OnLoginSuccess();
        }
        // The flag is set before the event, so listeners already see it as true.
        hasUserDataLoaded = true;
        if (onUserDataLoaded != null)
        {
            onUserDataLoaded();
        }
    }

    /// <summary>
    /// Ignores a missing body or user data. Set receives null exts, so ExpMax values carry over and
    /// missions are not rebuilt.
    /// </summary>
    public void HandleGpUserDataUpdateRsp(Message msg)
    {
        GpUserDataUpdateRsp gp_user_data_update_rsp = msg.body.gp_user_data_update_rsp;
        if (gp_user_data_update_rsp == null)
        {
            return;
        }
        if (gp_user_data_update_rsp.userData != null)
        {
            PlayerDataMgr.Instance.Set(gp_user_data_update_rsp.userData, null);
        }
    }
    /// <summary>
    /// Falls back to the default icon when the atlas has no sprite for the id, and stores the id
    /// only when the sprite exists.
    /// </summary>
    public void SetUserIcon(UISprite iconSprite, int iconId)
    {
        iconSprite.spriteName = GetUserIcon(iconId);
        if (iconSprite.GetAtlasSprite() == null)
        {
            iconSprite.spriteName = DefaultUserIcon;
        }
        else
        {
            m_userIcon = iconId;
        }
    }
    /// <summary>
    /// Shows the icon through UIUtil with the default as fallback and leaves m_userIcon untouched.
    /// </summary>
    public void SetIconToSprite(UISprite iconSprite, int iconId)
    {
        UIUtil.SetSprite(iconSprite, GetUserIcon(iconId), DefaultUserIcon);
    }

    /// <summary>
    /// Returns false without sending if the client state machine disallows a purchase, the tid is
    /// unknown, or an item used on purchase on an aniform has no current character. Otherwise it
    /// sends the request, logs an analytics event and returns true; the result comes through
    /// HandleGpItemBuyRsp or HandleGpItemBuyErr.
    /// </summary>
    public bool BuyItem(int tid, int count, ResourceType resType)
    {
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.BuyItemReq))
            return false;
        ItemPrototype itemRow = ItemMgr.Instance.Get(tid);
        if (itemRow == null)
        {
            return false; // No such an item!
        }

        GpItemBuyReq req = new GpItemBuyReq();
        req.tid = tid;
        req.count = count;
        req.resType = resType;
        // Only items applied at once to an aniform carry the current character id.
        if (itemRow.IsUseOnPurchase && itemRow.target == ItemTarget.ANIFORM)
        {
            // Need a character id
            int currentCharacterId = PlayerDataMgr.Instance.CurrentCharacterId;
            if (currentCharacterId <= 0)
            {
                return false;
            }
            req.character_id = currentCharacterId;
        }
        MessageBody body = new MessageBody();
        body.gp_item_buy_req = req;
        NetworkClient.RequestServer(MessageId.GP_ITEM_BUY_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f);

        string eventString = "Fight Buy Item";
        Dictionary<string, string> args = new Dictionary<string, string>();
        args.Add("Fight Item Index", tid.ToString());
        args.Add("Fight Item Count", count.ToString());
        EventLogger.logEvent(eventString, args);
        return true;
    }

    /// <summary>
    /// Fires BuyItemErr so the state machine leaves the pending-purchase state, then passes the
    /// request to the shared network error handling.
    /// </summary>
    public void HandleGpItemBuyErr(NetworkClient.RequestInfo req)
    {
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.BuyItemErr);
        GameCore.HandleNetworkClientError(req);
    }

    /// <summary>
    /// Fires BuyItemRsp before any other check, whatever the outcome. A failure code notifies
    /// listeners with tid 0, a null item and that code. A missing body returns without any event.
    /// </summary>
    public void HandleGpItemBuyRsp(Message msg)
    {
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.BuyItemRsp);
        ErrorCode errorCode = msg.head.error_code;
        ItemPurchasedEventArgs args = new ItemPurchasedEventArgs();
        if (errorCode != ErrorCode.SUCCESS)
        {
            args.Set(0, 0, 0);
            if (onItemPurchased != null)
                onItemPurchased(0, null, errorCode, args);
            return;
        }
        GpItemBuyRsp gp_item_buy_rsp = msg.body.gp_item_buy_rsp;
        if (gp_item_buy_rsp == null)
        {
            return;
        }
        
        m_rarityItemCount = gp_item_buy_rsp.rarityItemCount;
        
        // The balance is updated only when the server marks remainingRes as present.
        if (gp_item_buy_rsp.remainingResSpecified)
        {
            UpdateResource(gp_item_buy_rsp.resType, gp_item_buy_rsp.remainingRes);
        }
        InventoryItem item = null;
        if (gp_item_buy_rsp.item_data != null)
        {
            item = m_inventory.Update(gp_item_buy_rsp.item_data);
        }
        // A full snapshot goes through Set with null exts, so onUserDataUpdated fires before
        // onItemPurchased.
        if (gp_item_buy_rsp.user_data != null)
        {
            PlayerDataMgr.Instance.Set(gp_item_buy_rsp.user_data, null);
        }
        if (onItemPurchased != null)
        {
            args.Set(gp_item_buy_rsp.tid, gp_item_buy_rsp.count, gp_item_buy_rsp.resType);
            onItemPurchased(gp_item_buy_rsp.tid, item, ErrorCode.SUCCESS, args);
        }
    }

    /// <summary>
    /// Out-of-range types are ignored. The event fires even when the new value equals the old one.
    /// </summary>
    public void UpdateResource(ResourceType res, int val)
    {
        int iRes = (int)res;
        if (iRes < 0 || iRes >= m_resources.Length)
        {
            return;
        }
        int oldVal = m_resources[iRes];
        m_resources[iRes] = val;
        if (onResourceChanged != null)
        {
            onResourceChanged(res, oldVal, val);
        }
    }

    /// <summary>
    /// Only soft and hard totals are stored; other types are ignored and no event is raised.
    /// </summary>
    public void UpdateResourceAll(ResourceType res, int val)
    {
        if (res == ResourceType.HARD_CURRENCY)
        {
            hardCurrencyCostAll = val;
        }
        if (res == ResourceType.SOFT_CURRENCY)
        {
            softCurrencyCostAll = val;
        }
    }

    /// <summary>
    /// Linear scan returning the first character with this id, or null.
    /// </summary>
    public CharacterDataWrapper FindCharacterDataWrapper(int characterId)
    {
        for (int i = 0; i < this.CharacterCount; i++)
        {
            CharacterDataWrapper cdWrapper = this.GetCharacterWrapper(i);
            if (cdWrapper.CharacterId == characterId)
            {
                return cdWrapper;
            }
        }
        return null;
    }

    /// <summary>
    /// The argument is a position in m_characters, not in slots.
    /// </summary>
    public int GetCharacterId(int slotIndex)
    {
        return m_characters[slotIndex].CharacterId;
    }

    public int CurrentCharacterId
    {
        get
        {
            if (CurrentCharacterWrapper == null)
            {
                return -1;
            }
            return CurrentCharacterWrapper.CharacterId;
        }
    }

    /// <summary>
    /// Returns a position in m_characters. The result is 0 both for a match in the first position
    /// and when nothing matches.
    /// </summary>
    public int GetSlotIndex(int characterId)
    {
        for (int i = 0; i < m_characters.Count; i++)
        {
            if (m_characters[i].CharacterId == characterId)
            {
                return i;
            }
        }
        return 0;
    }

    public CharacterDataWrapper GetCharacterByCharacterId(int characterId)
    {
        foreach (CharacterDataWrapper cd in m_characters)
        {
            if (cd.CharacterId == characterId)
            {
                return cd;
            }
        }
        return null;
    }

    /// <summary>
    /// Resets the player's runtime and sets the VIP flag to 0; the constructor and UpdateBuff both
    /// call it.
    /// </summary>
    private void InitBuffRelatedData()
    {
        m_runtime.InitForPlayer();
        m_vipFlag = 0;
    }

    /// <summary>
    /// Buffs are removed first, then the runtime is reset, and only then are the server's buffs
    /// applied, so no earlier buff survives the update.
    /// </summary>
    void UpdateBuff(BuffsData buffsData)
    {
        FightRuntimeInfo runtimeData = Runtime;
        BuffMgr.Instance.DelAll(runtimeData, true);
        InitBuffRelatedData();
        CharacterDataWrapper.UpdateBuff(runtimeData, buffsData);
    }

    /// <summary>
    /// Adds the same amount to each character's HP, so a negative value lowers it, subject to
    /// whatever limits the HP setter applies.
    /// </summary>
    public void ModifyAllCharactersHp(int addVal)
    {
        foreach(CharacterDataWrapper cdWarpper in m_characters)
        {
            cdWarpper.HP = (cdWarpper.HP + addVal);
        }
    }
        
    #region Slot & Aniform

    /// <summary>
    /// On failure it shows the unlock error. On success it takes the soft currency balance from the
    /// response, sets the bought slot to 0, which HasAniformInSlot counts as holding no character,
    /// and fires onSlotChange.
    /// </summary>
    public void HandleSlotBuy(Message msg)
    {
        ErrorCode errorCode = msg.head.error_code;
        if (errorCode != ErrorCode.SUCCESS)
        {
            MessageBox.Show(Localization.Localize("MyLab_UnlockFail"));
            return;
        }

        GpSlotBuyRsp gp_slot_buy_rsp = msg.body.gp_slot_buy_rsp;
        UpdateResource(ResourceType.SOFT_CURRENCY, gp_slot_buy_rsp.resources[(int)ResourceType.SOFT_CURRENCY]);

        slots[gp_slot_buy_rsp.slotId] = 0;
        if (onSlotChange != null)
            onSlotChange(gp_slot_buy_rsp.slotId);

    }

    /// <summary>
    /// Ignores failures. The server's indices are written into both tag arrays as they are, then
    /// listeners receive the indices and reward strings.
    /// </summary>
    public void HandleDailyRewardClaimed(Message msg)
    {
        ErrorCode errorCode = msg.head.error_code;
        if(errorCode != ErrorCode.SUCCESS)
            return;

        GpDailyRewardRsp gpDailyRewardRsp= msg.body.gpDailyRewardRsp;
        dailyRewardTags[gpDailyRewardRsp.dailyRewardIndex] = 1;
        milestoneBonusTags[gpDailyRewardRsp.milestoneBonusIndex] = 1;

        if(onRewardClaimed != null)
            onRewardClaimed(gpDailyRewardRsp.dailyRewardIndex,gpDailyRewardRsp.milestoneBonusIndex,gpDailyRewardRsp.dailyRewardStr,gpDailyRewardRsp.milestoneBonusStr);
    }
    
    /// <summary>
    /// On success it empties the slot, takes the server's deleted-character count and removes the
    /// matching wrapper. If no wrapper matches, Remove gets null and the list is unchanged;
    /// onSlotDelete fires either way.
    /// </summary>
    public void HandleSlotClear(Message msg)
    {
        ErrorCode errorCode = msg.head.error_code;
        if (errorCode != ErrorCode.SUCCESS)
        {
            MessageBox.Show(Localization.Localize("MyLab_DeleteFail"));
            return;
        }

        GpSlotClearRsp gp_slot_clear_rsp = msg.body.gp_slot_clear_rsp;

        int characterId = gp_slot_clear_rsp.deletedCharacterId;
        int slotId = gp_slot_clear_rsp.slotId;

        slots[slotId] = 0;
        m_delectedCharacterCount = gp_slot_clear_rsp.delectedCharacterCount;

        CharacterDataWrapper deletedCharacter = null;

        foreach (CharacterDataWrapper cd in m_characters)
        {
            if (cd.CharacterId == characterId)
            {
                deletedCharacter = cd;
                break;
            }
        }
        m_characters.Remove(deletedCharacter);
        
        if (onSlotDelete != null)
            onSlotDelete(slotId, characterId);
    }


    /// <summary>
    /// Uses the current index as the default, so a missing key changes nothing; a value that fails
    /// to parse is logged and the index is left as it was.
    /// </summary>
    private void LoadCurrentCharacterSlotIndex()
    {
        try
        {
            m_currentCharacterIndex = int.Parse(PlayerPrefs.GetString(CURRENT_CHARACTER_SLOT_INDEX_KEY,m_currentCharacterIndex.ToString()));
        }
        catch (Exception ex)
        {
            CLog.LogWarning("Load PlayerCurrentCharacterSlotIndex failed: " + ex.Message);
        }
    }
    
    private void SaveCurrentCharacterSlotIndex()
    {
        PlayerPrefs.SetString(CURRENT_CHARACTER_SLOT_INDEX_KEY, m_currentCharacterIndex.ToString());
    }

    public void ClearEnemyInfo() {
        enemyId = -1;
        opponentLoserId = -1;
        lastEnemyTypeIndex = -1;
    }

    /// <summary>
    /// Out-of-range indices return false, as do slots holding 0 or -1.
    /// </summary>
    public bool HasAniformInSlot(int slotIndex)
    {
        if(slotIndex < 0 || slotIndex > slots.Length-1)
            return false;
        int characterId = slots[slotIndex];
        if(characterId == 0 || characterId == -1)
            return false;
        else 
            return true;
    }
    
    /// <summary>
    /// True for zero or one characters.
    /// </summary>
    public bool OnlyOneAniformInSlot()
    {
        if(CharacterCount > 1)
            return false;
        return true;
    }

    /// <summary>
    /// Selects the first slot that holds a character, or 0 if none does; slots [0, -1, 17, 0, 0]
    /// selects 2. SetCurrentCharacter does nothing if that index is already current.
    /// </summary>
    private void SetDefaultCharacter()
    {
        int characterCount = 0;
        for (int i = 0; i < slots.Length; i++)
        {
            if (slots[i] != -1 && slots[i] != 0)
            {
                characterCount = i;
                break;
            }
        }
        SetCurrentCharacter(characterCount);
    }

    #endregion

    #region inventory purchase

    public void HandleBagSlotUnlockRsp(Message msg)
    {
        bool isSucceeded = msg.head.error_code == ErrorCode.SUCCESS;
        if (isSucceeded && msg.body.gpBagUnlockRsp != null)//Update Bag Flag and resources
        {
            m_bagSlotFlag = msg.body.gpBagUnlockRsp.newBagFlag;
            UpdateResource(msg.body.gpBagUnlockRsp.updateResType, msg.body.gpBagUnlockRsp.newResource);
            m_purchaseInventory = msg.body.gpBagUnlockRsp.inventoryPurchaseCount;
        }
        UIScreenBag.Instance.HandleUnlockedInventory(isSucceeded);
    }

    #endregion

    #region Skin

    List<DataSkin> m_skins;
    /// <summary>
    /// A null or empty list is ignored, so existing skins remain; otherwise the cache is replaced
    /// with one DataSkin per index.
    /// </summary>
    public void UpdateSkins(List<int> skins)
    {
        if(skins == null || skins.Count <= 0)
        {
            return;
        }
        if(m_skins == null)
        {
            m_skins = new List<DataSkin>();
        }

        m_skins.Clear();
        foreach(int skinIndex in skins)
        {
            m_skins.Add(new DataSkin(skinIndex));
        }
    }
    
    /// <summary>
    /// True only if a cached skin matches both the character index and the skin index.
    /// </summary>
    public bool HasSkin(int characterIndex, int skinIndex)
    {
        if(m_skins == null || m_skins.Count <= 0)
        {
            return false;
        }
        foreach(DataSkin dataSkin in m_skins)
        {
            if(dataSkin.characterIndex == characterIndex && dataSkin.skinIndex == skinIndex)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Reports whether the character with this id currently wears the given skin; an unknown id
    /// gives false.
    /// </summary>
    public bool SelectSkin(int characterId, int skin)
    {
        CharacterDataWrapper dw = GetCharacterByCharacterId(characterId);
        if(dw == null)
            return false;
        
        return dw.Skin == skin;
    }

    /// <summary>
    /// On success it updates the balance, equips the bought skin, stores the purchase count,
    /// replaces the skin list and applies each returned item to the inventory. It then fires
    /// onSkinEquiped with isNewAdd true.
    /// </summary>
    public void HandleSkinBuyRsp(Message msg)
    {
        if (msg.head.error_code == ErrorCode.SUCCESS)
        {
            GpSkinBuyRsp rsp = msg.body.gpSkinBuyRsp;
            CharacterDataWrapper data = GetCharacterByCharacterId(rsp.characterId);
            
            UpdateResource(rsp.updateResType, rsp.newResource);
            data.data.skin = rsp.skinIndex;
            m_equipAniformSkin = rsp.buySkinCount;
            UpdateSkins(rsp.skins);
            List<ItemData> itemDatas = rsp.item_data;
            foreach (ItemData id in itemDatas)
            {
                Instance.Inventory.Update(id);
            }
            if (onSkinEquiped != null)
            {
                onSkinEquiped(data.TypeIndex, rsp.skinIndex, true);
            }
        }
        else
        {
            MessageBox.Show(Localization.Localize("ScreenSkin_SkinBuyFail"));
        }
    }

    /// <summary>
    /// Same path as a purchase but only sets the skin, and onSkinEquiped gets isNewAdd false.
    /// </summary>
    public void HandleSkinEquipRsp(Message msg)
    {
        if (msg.head.error_code == ErrorCode.SUCCESS)
        {
            GpSkinEquipRsp rsp = msg.body.gpSkinEquipRsp;
            CharacterDataWrapper data = GetCharacterByCharacterId(rsp.characterId);
            data.data.skin = rsp.skin;
            if (onSkinEquiped != null)
            {
                onSkinEquiped(data.TypeIndex, rsp.skin, false);
            }
        }
        else
        {
            MessageBox.Show(Localization.Localize("ScreenSkin_SkinEquipFail"));
        }
    }

    #endregion

    #region Cup

    int[] cup;
    /// <summary>
    /// Creates the array on first use, ignores an unchanged count and fires onCupChanged only on an
    /// actual change.
    /// </summary>
    public void UpdateCup(Cup type, int count)
    {
        if (cup == null)
        {
            cup = new int[GetCupTypeCount()];
        }
        int typeIdx = (int)type;
        if (cup[typeIdx] == count)
        {
            return;
        }
        cup[typeIdx] = count;
        if (onCupChanged != null)
        {
            onCupChanged(type, count);
        }
    }
    
    /// <summary>
    /// Returns 0 while the array is missing or too short for the type.
    /// </summary>
    private int GetCupCount(Cup type)
    {
        int idx = (int)type;
        if (cup == null || cup.Length == 0 || cup.Length <= idx)
        {
            return 0;
        }
        return cup[idx];
    }
    
    /// <summary>
    /// Number of values declared in Cup, which sets the cup array length.
    /// </summary>
    private int GetCupTypeCount()
    {
        return Enum.GetValues(typeof(Cup)).Length;
    }

    #endregion

    MissionMgr m_missionMgr;
    /// <summary>
    /// The manager is created and linked to the game event pool once; later calls only load new
    /// mission data into it.
    /// </summary>
    private void CreateMissionMgr(UserData userData){
        if (m_missionMgr == null){
            m_missionMgr = new MissionMgr();
            m_missionMgr.SetEventPool(GameEventMgr.Instance);
        }
        m_missionMgr.Set(userData.mission_datas);
    }

    public MissionMgr GetMissionMgr() {
        return m_missionMgr;
    }

    public int MissionCompleteNumber {
        get { return m_missionComplete; }
    }

    public List<CharacterDataWrapper> Characters
    {
        get
        {
            return this.m_characters;
        }
    }

    #region ClassDivision

    public List<int> tournamentFightProgress = new List<int>();
    public List<int> bossFightProgress = new List<int>();

    /// <summary>
    /// Returns 0 for a negative division or one past the end of the list. For example, with [4, 2],
    /// division 1 gives 2 and division 2 gives 0.
    /// </summary>
    public int GetTournamentFightProgress(int classDivision)
    {
        if(tournamentFightProgress.Count == 0)
        {
            return 0;
        }
        if(classDivision < 0 || classDivision + 1 > tournamentFightProgress.Count)
        {
            return 0;
        }
        return tournamentFightProgress[classDivision];
    }

    public int GetBossFightProgress(int classDivision)
    {
        if(bossFightProgress.Count == 0)
        {
            return 0;
        }
        if(classDivision < 0 || classDivision + 1 > bossFightProgress.Count)
        {
            return 0;
        }
        return bossFightProgress[classDivision];
    }

    #endregion

    #region PitFight

    int PitFightWinCount;

    public int GetPitFightWinCount() 
    {
        return PitFightWinCount;
    }
    #endregion

    #region medium class
    int mediumPitFightWinCount;
    public int GetMediumPitFightWinCount()
    {
        return mediumPitFightWinCount;
    }
    #endregion

    #region event flag
    
    /// <summary>
    /// A public delegate field, not an event, so any caller can replace or invoke it.
    /// </summary>
    public Action<TutorialEventFlag, bool> onSetEventFlag;

    /// <summary>
    /// An unchanged flag is a no-op. With smartSave false the change stays local until a later save
    /// sends the whole set, and listeners are notified either way.
    /// </summary>
    public void SetEventFlag(TutorialEventFlag eventFlag, bool on, bool smartSave = true)
    {
        int flag = (int)eventFlag;
        bool oldOn = m_eventFlags.GetFlag(flag);
        if(oldOn == on)
            return;
        
        m_eventFlags.SetFlag(flag, on);
        if(smartSave)
            SaveEventFlags();
        
        if(onSetEventFlag != null)
        {
            onSetEventFlag(eventFlag, on);
        }
    }
    
    public bool GetEventFlag(TutorialEventFlag eventFlag)
    {
        int flag = (int)eventFlag;
        return m_eventFlags.GetFlag(flag);
    }

    /// <summary>
    /// Sends the full event flag set, not just the flag that changed.
    /// </summary>
    public void SaveEventFlags()
    {
        SendUserEventFlagReq();
    }

    private void SendUserEventFlagReq()
    {
        GpUserEventFlagReq req = new GpUserEventFlagReq();
        req.flags.AddRange(m_eventFlags.Get());
        MessageBody body = new MessageBody();
        body.gp_user_event_flag_req = req;
        // Uses BusyIndicator.Mode.None, so flag saves do not block the UI.
        NetworkClient.RequestServer(MessageId.GP_USER_EVENT_FLAG_REQ, body, BusyIndicator.Mode.None, 1, 15f);
    }
    #endregion

    #region tutorial flag
    /// <summary>
    /// Works like SetEventFlag on the tutorial set but notifies no listeners.
    /// </summary>
    public void SetTutorialFlag(ScriptMark mark, bool on, bool smartSave = true) {
        int flag = (int) mark;
        bool oldOn = m_tutorialFlags.GetFlag(flag);
        if(oldOn == on)
            return;
        
        m_tutorialFlags.SetFlag(flag, on);
        if(smartSave)
            SaveTutorialFlags();
    }
    
    public bool GetTutorialFlag(ScriptMark mark) {
        int flag = (int) mark;
        return m_tutorialFlags.GetFlag(flag);
    }
    
    public void SaveTutorialFlags()
    {
        SendUserTutorialFlagReq();
    }
    
    private void SendUserTutorialFlagReq()
    {
        GpUserTutorialFlagReq req = new GpUserTutorialFlagReq();
        req.flags.AddRange(m_tutorialFlags.Get());
        MessageBody body = new MessageBody();
        body.gp_user_tutorial_flag_req = req;
        NetworkClient.RequestServer(MessageId.GP_USER_TUTORIAL_FLAG_REQ, body, BusyIndicator.Mode.None, 1, 15f);
    }
    #endregion
    
    #region HardPitFight
    int hardPitFightWinCount;

    public int GetHardPitFightWinCount()
    {
        return hardPitFightWinCount;
    }
    #endregion

    #region daily fight
    int dailyFightWinCount;
    public int GetDailyFightWinCount()
    {
        return dailyFightWinCount;
    }
    int m_classDivision;
    int m_nextChallengeFightTime;

    public int NextChallengeFightTime
    {
        get
        {
            return m_nextChallengeFightTime;
        }
    }
    #endregion

    #region For CBT3
    //SNUpdate
    public void UpdateSnName() {
        // Copies the social network name from the platform for the current login type, if one is
        // found, so UserName prefers it from now on.
        if (PlatformMgr.GetPlatformByLoginType() != null) {
            m_snName = PlatformMgr.GetPlatformByLoginType().snName;
        }
    }

    /// <summary>
    /// Stores the new value and raises the static onFamePointUpdated event.
    /// </summary>
    public void UpdateFamePoint(int famepoint)
    {
        m_famePoint = famepoint;
        if (PlayerDataMgr.onFamePointUpdated != null)
        {
            PlayerDataMgr.onFamePointUpdated();
        }
        return;
    }
    #endregion
}
