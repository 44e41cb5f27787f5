/*
 * Drives the chamber screen. It reads PlayerDataMgr.slots, where -1 marks a locked chamber, 0 an
 * empty one and any other value a character id. It builds one CharacterItem per chamber under
 * itemRoot and shows stats, resistances, leaderboard figures and a 3D preview for the selected
 * slot. Changing SelectedCharactedIndex rotates the chambers and calls FreshAniform, which slides
 * the right panel out; its tween callback OnMoveComplete fills the panel for the new slot and
 * slides it back in, and OnMoveInComplete then loads the model. Buying or clearing a slot sends a
 * server request whose result comes back through the onSlotChange and onSlotDelete handlers
 * subscribed in OnEnable.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using com.belnera.smash.proto;
using d = System.Diagnostics;

#region ClassDefine
/// <summary>
/// control the CharacterInfoPanel and PreviewImage
/// In the File List UI, you can view aniforms' names and slot index
/// In the Character Info Panel, you can veiw aniforms' details,
/// such as defence,speed and endurance etc.
/// We provide plenty of operations which include clear an slot and more
/// </summary>
public class CharacterInfoPanel : MonoBehaviour
{
    //Invoked when the panel has moved in for an empty chamber
    public Action onOpenedChamberMoveFinished;
    public double coldDownTime = 0.2f;
    //store all of the Property items, such as HP,Strength
    public GameObject[] infoItems;
    /// <summary>
    /// Indexes 0 to 3 hold HP, strength, element damage and agility, and 4 to 8 the resist sliders,
    /// as set by the static Init/Set helpers below.
    /// </summary>
    public StatusSlider[] statusSliders;
    public UITable statusTable;
    public SpecialIconArea specialIconArea;

    //The parent gameObj of CharacterItem
    public GameObject itemRoot;
    public GameObject itemTemplate;

    //The label shows account's name
    public UILabel ownerNameLabel;
    //The account's photo in the position of top right corner
    public UserPlate userPlate;
    //The label shows account's level
    public UILabel ownerLevelLabel;
    public UISlider owerLevel;
    //The account's Crystal number which shows in the top left corner
    public UILabel ownerCrystal;
    //The account's PA number which shows in the top left corner
    public UILabel ownerPa;

    public UISlider monsterLevelSlider;
    public UILabel monsterLevelSliderLable;
    //exp and level
    public UILabel monterLevelLabel;
    //The labbel shows current slot's index
    public UILabel chamberIdLabel;
    //two buttons(delete, select) on the left side of the UI in default
    public GameObject buttons;
    public GameObject leftArrow;
    public GameObject rightArrow;
    public AniformInfo monsterInfo;

    public UISprite skinUnlockedMark;
    /// <summary>
    /// Read in the order bashing, burning, caustic, frost, shock; SetMonsterDamageProperties leaves
    /// them untouched when fewer than five are assigned.
    /// </summary>
    public ResistItem[] resistItems;

    public UISprite elementIcon;
    public UILabel elementNumber;

    /// <summary>
    /// Starts true, so the index setter ignores changes until RotateCallBack clears it; Init first
    /// schedules that callback 0.2 s after enable.
    /// </summary>
    public bool isRotateing = true;
    /// <summary>
    /// Scales how far ShowPreviewStage shifts the loading indicator as screen height moves away
    /// from 987 pixels.
    /// </summary>
    public float parameter = .1f;

    //moves the info panel on the right side in and out
    public UIInOut2 inOutRight;
    public Vector2 loadingIndicatorPosition = Vector2.zero;
    public Vector3 stagePosition;
    public Rect previewCameraRect;
    /// <summary>
    /// Yaw in degrees that ResetPreviewStage applies to the preview model after every load or show.
    /// </summary>
    public float PreviewStageRotate = -60f;
    public float previewScale = 1.25f;
    public bool isFromCombo = false;
    public UIButtonImprove bottonImprove;
    /// <summary>
    /// Caches the last state so ShieldHotKey only touches the HotKeys components when the state
    /// actually flips.
    /// </summary>
    private bool m_hotkeyEnable = true;

    /// <summary>
    /// Scratch list refilled on every load and compared with characters before the item list is
    /// rebuilt.
    /// </summary>
    private List<CharacterDataWrapper> tempCharacters = new List<CharacterDataWrapper>();
    private List<CharacterDataWrapper> characters = new List<CharacterDataWrapper>();
    public HotKeys[] hotKeys;

    public SpecialPreview specialPreview;
    public GameObject aniformInfoObj;
    public GameObject lockedInfoObj;
    public GameObject nullChamber;
    public UILabel score;
    public UILabel totalWin;
    public UILabel totalSSSScore;
    public UILabel totalTimePlayed;
    public UILabel consecutiveVictory;
    public UILabel type;

    public LockedChamberInfo lockedChamber;
    #endregion ClassDefine

    #region Control

    /// <summary>
    /// Child indices of chambers that were active when HidePreviewStage ran; ShowChamber
    /// reactivates them and does nothing while this is still null.
    /// </summary>
    List<int> m_activeChamberList;
    public UINavigableSectionGroup sectionGroup;
    ControllerMgr m_instance;

    public enum ControlCategory
    {
        ChangeIcon,
        SelectedMonster,
    }

    /// <summary>
    /// Unlock entries taken in CreateChatacterItems; OnMoveComplete indexes this array by slot for
    /// locked chambers, so items must be created first.
    /// </summary>
    JockeyEntry[] entries;
    private static bool m_fromScreenCharacterSelect;

    /// <summary>
    /// Raised after a slot is cleared, with true when the current character id differs from the one
    /// recorded before the delete prompt.
    /// </summary>
    public static event Action<bool> OnAniformEjected;
    public static bool comeIntoAniform = false;

    private static bool m_fromSkinScreen=false;

    /// <summary>
    /// Static, so the selection survives disable and enable cycles and is what GetSlotId returns.
    /// </summary>
    private static int _selectedCharacterIndex
            = 0;

    public delegate void SelectedCharacterIndexChangedHandler(int index);
    public event SelectedCharacterIndexChangedHandler SelectedCharacterIndexChanged;

    public static bool FromSkinScreen { set { m_fromSkinScreen = value; } }
    public static bool FromScreenCharacterSelect { set { m_fromScreenCharacterSelect = value; } }

    public int SelectedCharactedIndex
    {
        get { return _selectedCharacterIndex; }
        set
        {
            // Changes are dropped while a rotation runs or when the value is unchanged; value must
            // be a valid slot index because slots[value] is read next.
            if (isRotateing) { return; }
            if (_selectedCharacterIndex == value) { return; }
            int[] slots = PlayerDataMgr.Instance.slots;
            bool isLocked = slots[value] == -1;
            PreviewStage.Instance.HideStage();
            isRotateing = true;
            // The first argument gives the direction: moving from 3 to 2 passes true, from 3 to 5
            // passes false.
            ChamberManager.Instance.Rotate(value <= _selectedCharacterIndex, isLocked, RotateCallBack, value);
            // Stored before the rotation finishes, so RotateCallBack and the OnMoveComplete
            // triggered by FreshAniform both see the new slot.
            _selectedCharacterIndex = value;
            PlayerDataMgr.Instance.ClearEnemyInfo();

            if (SelectedCharacterIndexChanged != null)
            {
                SelectedCharacterIndexChanged(_selectedCharacterIndex);
            }
            FreshAniform();
            SetUIState();
        }
    }

    private static CharacterInfoPanel _instance;
    public static CharacterInfoPanel Instance
    {
        get { return _instance; }
    }

    public INavigable MyLabControllerTraget
    {
        get { return this.sectionGroup; }
    }

    /// <summary>
    /// Runs when ChamberManager finishes a rotation and, by name, from Init; the null check relies
    /// on Unity's overloaded equality, so a destroyed panel returns early.
    /// </summary>
    void RotateCallBack()
    {
        if (this == null)
        {
            return;
        }
        this.isRotateing = false;
        if (this.sectionGroup == null)
        {
            this.sectionGroup = this.GetComponent<UINavigableSectionGroup>();
        }
        // Keeps controller navigation focused on the chamber that is now in front.
        this.sectionGroup.currentSectionIndex = _selectedCharacterIndex;
    }

    void Awake()
    {
        // Each Awake overwrites the static instance, so the most recently awakened panel is the
        // one Instance returns.
        _instance = this;
        if (sectionGroup == null)
        {
            this.sectionGroup = this.GetComponent<UINavigableSectionGroup>();
        }
        this.m_instance = ControllerMgr.Instance;
    }

    /// <summary>
    /// Last step of OnEnable. It calls OnMoveComplete directly so the panel is filled without
    /// waiting for a tween, while the delayed RotateCallBack unlocks the index setter.
    /// </summary>
    void Init()
    {
        base.Invoke("RotateCallBack", 0.2f);
        ChamberManager.Instance.CreatCurrentChamberEffect(ChameberEffectType.opentEffect);
        SetUIState();
        OnMoveComplete(null);
    }

    void OnEnable()
    {
        UIAudioMgr.SetClipNull();
        ChamberManager.Instance.CreatCurrentChamberEffect(ChameberEffectType.closeEffect);
        PlayerDataMgr.Instance.onResourceChanged += OnResourceChanged;
        PlayerDataMgr.Instance.onSlotChange += OnSlotChange;
        PlayerDataMgr.Instance.onSlotDelete += OnSlotDelete;

        AddListenersForScreenTransition(UIObjects.UIScreen.ViewCharacter);
        UpdateOwnerInfo();

        // Copied before the branches below clear the flag, because the later set-current-slot
        // check still needs the original value.
        bool _fromSkinScreen = CharacterInfoPanel.m_fromSkinScreen;
        bool isSetCurrentSlot = true;
        int[] slots = PlayerDataMgr.Instance.slots;
        // When the skin tutorial check returns false, ClassDivision is used as the slot index.
        if (!SkinTutorial.CheckTutorial(PlayerDataMgr.Instance.ClassDivision))
        {
            _selectedCharacterIndex = PlayerDataMgr.Instance.ClassDivision;
            this.sectionGroup.currentSectionIndex = _selectedCharacterIndex;
        }
        else if (m_fromSkinScreen)
        {
            // Returning from the skin screen keeps the previous static index; only the one-shot
            // flag is reset.
            m_fromSkinScreen = false;
        }
        else
        {
            if (m_fromScreenCharacterSelect)
            {
                m_fromScreenCharacterSelect = false;
                // Coming back from character selection onto an unlocked empty slot falls back to
                // the last filled slot. With slots {5, 0, -1} and index 1 the fallback is 0, and
                // the current character is left unchanged.
                if (_selectedCharacterIndex > 0 && _selectedCharacterIndex < slots.Length)
                {
                    bool isLocked = slots[_selectedCharacterIndex] == -1;
                    bool isNull = slots[_selectedCharacterIndex] == 0;
                    if (!isLocked && isNull)
                    {
                        _selectedCharacterIndex = GetLastAniformIndex();
                        this.sectionGroup.currentSectionIndex = _selectedCharacterIndex;
                        isSetCurrentSlot = false;
                    }
                }
            }
            else
            {
                // Any other entry starts on the slot of the current character.
                _selectedCharacterIndex = PlayerDataMgr.Instance.CurrentCharacterSlotIndex;
                this.sectionGroup.currentSectionIndex = _selectedCharacterIndex;
            }
        }

        // Needs the index chosen above, because item creation marks the selected item and
        // positions the chambers from it.
        LoadPlayerCharacterInfo();

        // The lower bound is exclusive, so slot 0 never unloads the preview or changes the current
        // character here.
        if (_selectedCharacterIndex > 0 && _selectedCharacterIndex < slots.Length)
        {
            bool isLocked = slots[_selectedCharacterIndex] == -1;
            bool isNull = slots[_selectedCharacterIndex] == 0;
            if (isLocked || isNull)
            {
                PreviewStage.Instance.UnloadCharacter(true);
            }


            // A filled slot becomes the current character, except after the skin screen or the
            // empty-slot fallback.
            if (!_fromSkinScreen && !isLocked && !isNull
                && _selectedCharacterIndex != PlayerDataMgr.Instance.CurrentCharacterSlotIndex
                && isSetCurrentSlot)
            {
                SetCurrentCharacterSlotIndex(_selectedCharacterIndex);
            }
        }
        TouchScreenController.Instance.Enable(TouchScreenController.SwipeToButtonType.ForSection);

        Init();
    }

    void Update()
    {
        // Hotkeys stay live only while the controller manager targets this panel's section group.
        ShieldHotKey(m_instance.currentTarget == sectionGroup);
    }




    /// <summary>
    /// Mirrors OnEnable: removes the same subscriptions, and HidePreviewStage records which
    /// chambers were visible so ShowChamber can restore them.
    /// </summary>
    void OnDisable()
    {
        ChamberManager.Instance.CreatCurrentChamberEffect(ChameberEffectType.closeEffect);
        TouchScreenController.Instance.Disable();

        if (inOutRight != null)
        { inOutRight.HideAll(); }
        PlayerDataMgr.Instance.onResourceChanged -= OnResourceChanged;
        PlayerDataMgr.Instance.onSlotChange -= OnSlotChange;
        PlayerDataMgr.Instance.onSlotDelete -= OnSlotDelete;
        RemoveListenersForScreenTransition(UIObjects.UIScreen.ViewCharacter);
        
        HidePreviewStage();
        UIAudioMgr.PlayDefaultMoveClip();
    }

    /// <summary>
    /// Scans from the end and returns the highest filled slot. It returns 0 when there is none,
    /// which cannot be told apart from a filled slot 0.
    /// </summary>
    int GetLastAniformIndex()
    {
        int[] slots = PlayerDataMgr.Instance.slots;
        if (slots == null || slots.Length == 0)
        {
            return 0;
        }
        for (int n = slots.Length - 1; n >= 0; n--)
        {
            bool isLocked = slots[n] == -1;
            bool isNull = slots[n] == 0;
            if (!isLocked && !isNull)
            {
                return n;
            }
        }
        return 0;
    }

    void ShieldHotKey(bool isEnable)
    {
        if (m_hotkeyEnable == isEnable)
            return;

        m_hotkeyEnable = isEnable;
        // With no hotkeys the new state is still cached, so the same state is not processed again.
        if (hotKeys.Length == 0)
            return;

        foreach (HotKeys hot in hotKeys)
            hot.enabled = isEnable;
    }

    /// <summary>
    /// Gathers the non-null wrappers for indexes 0 to CharacterCount - 1, then either only
    /// refreshes the first character's attributes or copies the list and rebuilds every chamber
    /// item.
    /// </summary>
    void LoadPlayerCharacterInfo()
    {
        PlayerDataMgr dataMgr = PlayerDataMgr.Instance;
        if (dataMgr == null)
        {
            return;
        }

        UpdateOwnerInfo();

        tempCharacters.Clear();

        int count = dataMgr.CharacterCount;
        for (int i = 0; i < count; i++)
        {
            CharacterDataWrapper wrapper = dataMgr.GetCharacterWrapper(i);

            if (wrapper == null)
            {
                continue;
            }

            tempCharacters.Add(wrapper);
        }

        if (tempCharacters.Equals(characters))
        {
            SetMonsterAttribute(characters[0]);
            return;
        }

        characters.Clear();
        for (int n = 0; n < tempCharacters.Count; n++)
        {
            characters.Add(tempCharacters[n]);
        }

        // Passing true lets chamber models be created unless the screen was entered from character
        // selection.
        CreateChatacterItems(true);

        FreshAniform();
    }



    //set slect index to 0 whe reseting the charactersInfo
    void SetToDefaultElement()
    {
        // Removes focus from the current element of the first navigation group, then focuses
        // element 0 of section 0.
        UINavigableSectionGroup group = TUIScreenMgr.Instance.CurrentNaviMgr.sectionGroups[0];
        UINavigableSection section = group.sections[group.currentSectionIndex];
        section.SetFocus(section.currentSelectionIndex, false);
        UINavigableSection current = group.sections[0];
        group.sections[0].SelectionIndex = 0;
        current.SetFocus(0, true);
    }


    #endregion Control

    #region To move to MyLabControllerTarget

    void UpdateOwnerInfo()
    {
        PlayerDataMgr dataMgr = PlayerDataMgr.Instance;
        if (dataMgr == null)
        {
            return;
        }

        // update level
        if (ownerLevelLabel != null)
        {
            // Only the localized prefix and a trailing space are written; no level number is
            // appended here.
            ownerLevelLabel.text = Localization.Localize("MyLab_Level") + " ";
        }

        // update cash
        if (ownerCrystal != null)
        {
            ownerCrystal.text = dataMgr.SoftCurrency.ToString();
        }

        // update pa
        if (ownerPa != null)
        {
            ownerPa.text = PlayerDataMgr.Instance.HardCurrency.ToString();
        }

        // Unlike the labels above, userPlate is not null-checked and must be assigned.
        userPlate.SetUserInfo(dataMgr.UserName, dataMgr.UserIcon);
    }
    #endregion To move to MyLabControllerTarget

    #region UI

    /// <summary>
    /// Tween callback named by FreshAniform and also called directly from Init. The selected index
    /// must already be in range. Exactly one of the three info objects is shown for locked, empty
    /// or filled slots.
    /// </summary>
    public void OnMoveComplete(UITweener tween)
    {
        int[] slots = PlayerDataMgr.Instance.slots;
        bool isLocked = slots[_selectedCharacterIndex] == -1;
        bool isNull = slots[_selectedCharacterIndex] == 0;

        aniformInfoObj.SetActive(!isLocked && !isNull);
        lockedInfoObj.SetActive(isLocked);
        nullChamber.SetActive(isNull);

        if (isLocked)
        {
            this.rightArrow.SetActive(false);
            inOutRight.MoveIn(null, null, 1);
            // entries is indexed by slot, so CreateChatacterItems must have run since the last
            // enable.
            lockedChamber.ShowLockedChamberInfo(entries[_selectedCharacterIndex], _selectedCharacterIndex);
        }
        else
        {
            this.rightArrow.SetActive(_selectedCharacterIndex < slots.Length - 1);

            if (isNull)
            {
                // Empty chambers skip the stats refresh; the move-in ends in
                // OnOpenedChamberMoveFinished, which forwards to the public action.
                inOutRight.MoveIn(base.gameObject, "OnOpenedChamberMoveFinished", 1);
                return;
            }

            CharacterDataWrapper character = PlayerDataMgr.Instance.GetCharacterByCharacterId(slots[_selectedCharacterIndex]);
            SetMonsterAttribute(character);
            CreatSpecialUI(character);
            Refresh(character);
            // Filled chambers finish in OnMoveInComplete, which loads the 3D model only after the
            // panel is in place.
            inOutRight.MoveIn(base.gameObject, "OnMoveInComplete");
        }
    }

    void OnOpenedChamberMoveFinished()
    {
        if (onOpenedChamberMoveFinished != null)
        {
            onOpenedChamberMoveFinished.Invoke();
        }
    }

    /// <summary>
    /// Rechecks range and slot state because it runs at the end of a tween, and only a filled slot
    /// gets a model.
    /// </summary>
    void OnMoveInComplete()
    {
        int[] slots = PlayerDataMgr.Instance.slots;
        if (_selectedCharacterIndex < 0 || _selectedCharacterIndex >= slots.Length)
        {
            return;
        }

        //when the slot is locked or empty just show chamber not monster
        bool isLocked = slots[_selectedCharacterIndex] == -1;
        bool isNull = slots[_selectedCharacterIndex] == 0;
        if (isLocked || isNull)
        {
            return;
        }

        PlayerDataMgr dataMgr = PlayerDataMgr.Instance;

        CharacterDataWrapper character = dataMgr.GetCharacterByCharacterId(slots[_selectedCharacterIndex]);

        PreviewStage.Instance.ShowStage(false);
        // The model is chosen by data.index with the character's skin; ResetPreviewStage then
        // turns it to PreviewStageRotate.
        PreviewStage.Instance.LoadCharacter(character.data.index, CharacterDataWrapper.GetSkin(character.data));
        ResetPreviewStage();
    }

    void Refresh(CharacterDataWrapper wrapper)
    {
        var leadBoarmgr = wrapper.data.leaderBoardInfo;
        score.text = leadBoarmgr.score.ToString();
        totalWin.text = leadBoarmgr.baseLeaderBoardData.totalWin.ToString();
        totalSSSScore.text = leadBoarmgr.baseLeaderBoardData.totalSssScore.ToString();
        // Play time is divided by 3600 before display, so 7200 shows as 2 followed by the
        // localized hour suffix.
        totalTimePlayed.text = (leadBoarmgr.baseLeaderBoardData.totalTimePlayed / 3600).ToString() + Localization.Localize("LB_Hour");
        consecutiveVictory.text = leadBoarmgr.baseLeaderBoardData.longestWinStreak.ToString();
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(wrapper.TypeIndex);
        // The display name comes from the localization key "MonsterName_" plus the config name of
        // the character's type.
        type.text = Localization.Localize("MonsterName_" + cfg.name);
    }

    void SetUIState()
    {
        int[] slots = PlayerDataMgr.Instance.slots;
        if (_selectedCharacterIndex < 0 || _selectedCharacterIndex >= slots.Length)
        {
            return;
        }

        bool isLocked = slots[_selectedCharacterIndex] == -1;
        bool isNull = slots[_selectedCharacterIndex] == 0;

        // Chamber numbers are one-based with two digits: index 4 shows as "05".
        chamberIdLabel.text = Localization.Localize("MyLab_Chamber") + " " + (_selectedCharacterIndex + 1).ToString("00");

        // Delete and select buttons exist only for filled chambers.
        buttons.SetActive(!isLocked && !isNull);

        leftArrow.SetActive(_selectedCharacterIndex > 0);
        rightArrow.SetActive(_selectedCharacterIndex < slots.Length - 1);
    }

    /// <summary>
    /// Out-of-range indexes are ignored; each info item needs children named Title and Value that
    /// carry a UILabel.
    /// </summary>
    void SetInfo(int index, string title, string val)
    {
        if (index < 0 || index >= infoItems.Length)
        {
            return;
        }

        infoItems[index].transform.Find("Title").GetComponent<UILabel>().text = title;
        infoItems[index].transform.Find("Value").GetComponent<UILabel>().text = val;
    }
    //init the sliders that related to aniforms' attack level,speed and endurance etc.
    public static void InitMonsterProperties(StatusSlider[] sliders,int aniformLevel)
    {
        MonsterConfiguration cfg = MonsterMgr.Instance.configuration;
        if (cfg == null)
        {
            return;
        }
        // The HP maximum grows with level through Formular.CaculateTotalHP, so the same HP fills
        // less of the bar at a higher level.
        int totalHp = Formular.CaculateTotalHP(cfg.maxDefense, aniformLevel);
        // Fewer than four sliders leaves all of them untouched; titles and maxima are set and
        // values reset to zero.
        if (sliders != null && sliders.Length >= 4)
        {
            sliders[0].title = "HP";
            sliders[0].maxValue = totalHp;
            sliders[0].sliderValue = 0f;

            sliders[1].title = "STRENGTH";
            sliders[1].maxValue = cfg.maxStrength;
            sliders[1].sliderValue = 0f;

            sliders[2].title = "ElementDamage";
            sliders[2].maxValue = cfg.maxDefense;
            sliders[2].sliderValue = 0f;

            sliders[3].title = "AGILITY";
            sliders[3].maxValue = cfg.maxAgility;
            sliders[3].sliderValue = 0f;
        }
    }
    //init the slider of endurance
    public static void InitMonsterDamageProperties(StatusSlider[] sliders)
    {
        MonsterConfiguration cfg = MonsterMgr.Instance.configuration;
        if (cfg == null)
        {
            return;
        }

        // Needs at least nine sliders, because it writes indexes 4 to 8 after the four base stats.
        if (sliders != null && sliders.Length >= 9)
        {
            sliders[4].title = "BASHING_RESIST";
            sliders[4].maxValue = cfg.maxBashingResist;
            sliders[4].sliderValue = 0f;

            sliders[5].title = "BURING_RESIST";
            sliders[5].maxValue = cfg.maxBuringResist;
            sliders[5].sliderValue = 0f;

            sliders[6].title = "CAUSTIC_RESIST";
            sliders[6].maxValue = cfg.maxCausticResist;
            sliders[6].sliderValue = 0f;

            sliders[7].title = "FROST_RESIST";
            sliders[7].maxValue = cfg.maxFrostResist;
            sliders[7].sliderValue = 0f;
            
            sliders[8].title = "SHOCK_RESIST";
            sliders[8].maxValue = cfg.maxShockResist;
            sliders[8].sliderValue = 0f;
        }
    }
    //init all the sliders of aniforms' properties
    public static void SetMonsterProperties(StatusSlider[] sliders, MonsterProperties properties, int aniformLevel)
    {
        MonsterConfiguration cfg = MonsterMgr.Instance.configuration;
        if (cfg == null)
        {
            return;
        }
        int totalHp = Formular.CaculateTotalHP(cfg.maxDefense, aniformLevel);
        if (sliders != null && sliders.Length >= 4)
        {
            // Values are fractions of the configured maxima: a totalHP of 450 against a computed
            // maximum of 600 gives 0.75.
            sliders[0].sliderValue = properties.totalHP / (float)totalHp;
            sliders[1].sliderValue = properties.strength / cfg.maxStrength;
            sliders[2].sliderValue = properties.defense / cfg.maxDefense;
            sliders[3].sliderValue = properties.agility / cfg.maxAgility;
        }
    }
    //the init of endurance slider
    public static void SetMonsterDamageProperties(ResistItem[] resistItems, MonsterProperties properties)
    {
        MonsterConfiguration cfg = MonsterMgr.Instance.configuration;
        if (cfg == null)
        {
            return;
        }
        //5 endurace
        if (resistItems != null && resistItems.Length >= 5)
        {
            resistItems[0].SetResistLabel(properties.restBashing);
            resistItems[1].SetResistLabel(properties.restBurning);
            resistItems[2].SetResistLabel(properties.restCaustic);
            resistItems[3].SetResistLabel(properties.restFrost);
            resistItems[4].SetResistLabel(properties.restShock);
        }
    }

    void CreateChatacterItems(bool creatFbx)
    {
        // Clear destroys the old items immediately, so the children created below start at index
        // 0.
        Clear();
        entries = MonsterUnlockMgr.Instance.Entries;
        int[] slots = PlayerDataMgr.Instance.slots;
        // The chamber count is the reward field of the last unlock entry; slots must hold at least
        // that many entries, because each item reads slots[index].
        int count = entries[entries.Length - 1].reward;

        // Chamber models are created only when requested and not coming from character selection;
        // otherwise the chambers recorded as visible are shown again.
        if (!m_fromScreenCharacterSelect && creatFbx == true)
        {
            ChamberManager.Instance.CreatChamberFbx(count, _selectedCharacterIndex);
        }
        else
        {
            ShowChamber();
        }


        //add charactersItemd
        for (int j = 0; j <= count - 1; j++)
        {
            CreatChatacterItem(j, j == this.SelectedCharactedIndex);
        }

        // Item i is destroyed when slot i - 1 is locked, so only the first locked chamber after
        // the open ones keeps an item. With slots {5, 0, -1, -1} item 3 goes. Destroy is deferred,
        // so GetChild indexes stay valid during this loop.
        for (int i = 0; i <= count - 1; i++)
        {
            GameObject go = itemRoot.transform.GetChild(i).gameObject;
            if (i == 0)
            {
                go.SetActive(true);
                continue;
            }

            if (slots[i - 1] == -1)
            {
                GameObject.Destroy(go);
                continue;
            }
        }
    }
    //Set the status when the item is selected
    void CreatChatacterItem(int index, bool selected)
    {
        // Instantiates the template under itemRoot, marks it locked, empty or filled from its slot
        // value, and plugs it into the navigation section with the same index.
        CharacterData character = null;
        int[] slots = PlayerDataMgr.Instance.slots;
        //create CharacterItem every time when this panel turn on it
        Transform parent = itemRoot.transform;
        GameObject go = GameObject.Instantiate(itemTemplate) as GameObject;
        if (go == null)
        {
            return;
        }

        //set object's pivoit
        go.name = "CharaterItem_" + index.ToString("000");
        Transform t = go.transform;
        // Setting Transform.parent keeps world scale, so the template's local scale is saved and
        // restored after reparenting.
        Vector3 scale = t.localScale;
        t.parent = parent;
        t.localScale = scale;
        t.localPosition = Vector3.zero;

        CharacterItem item = go.GetComponent<CharacterItem>();
        item.index = index;

        //judge the the slot that wether has the monster,for character,judge the status of monster
        //and empty or lock slot
        if (slots[index] != 0 && slots[index] != -1)
        {
            character = PlayerDataMgr.Instance.GetCharacterByCharacterId(slots[index]).data;
            LockChamber(item, false);
            item.isEmpty = false;
        }
        else if (slots[index] == 0)
        {
            LockChamber(item, false);
            item.isEmpty = true;
        }
        else if (slots[index] == -1)
        {
            LockChamber(item, true);
            item.isEmpty = false;
        }

        // sectionGroup needs one section per chamber, because the new item replaces element 0 of
        // section index.
        sectionGroup.sections[index].elements[0] = go.GetComponent<UINavigableElement>();

        // Only a filled slot can start focused; locked or empty selected chambers get no focus
        // here.
        if (selected && character != null)
        {
            item.OnFocus(true);
            item.selected = true;
        }
    }

    public void LockChamber(CharacterItem characterItem, bool locked)
    {
        characterItem.isLocked = locked;
    }
    //whether the aniform has any active research skill
    bool isShowElement(CharacterDataWrapper character)
    {
        // True when the character has one or more active SPECIALS research skills; decides whether
        // the element icon and number are shown.
        SkillTree st = character.skillTree;
        int skillNumber = st.GetActiveSkillCount(ResearchType.SPECIALS);
        if (skillNumber > 0)
        {
            return true;
        }
        return false;
    }

    void SetMonsterAttribute(CharacterDataWrapper character)
    {
        if (character == null)
        {
            return;
        }
        CharacterData data = character.data;
        // The properties combine stored attributes, the type's config and the level, and feed both
        // the stat bars and the resist labels.
        MonsterProperties properties = new MonsterProperties(data.attributes, MonsterMgr.Instance.GetCfg(character.TypeIndex), data.level);

        InitMonsterProperties(statusSliders, data.level);
        SetMonsterProperties(statusSliders, properties, data.level);

        //special skill icon
        if (isShowElement(character))
        {
            elementIcon.gameObject.SetActive(true);
            elementIcon.spriteName = character.ElementIcon;
            elementNumber.text = ((int)character.ElementNumber) + "";
        }
        else
        {
            elementIcon.gameObject.SetActive(false);
            elementNumber.text = Localization.Localize("ElementNone");
        }

        if (statusTable != null)
        {
            statusTable.repositionNow = true;
        }

        SetMonsterDamageProperties(resistItems, properties);

        //about exp,the upper axis
        int max = character.ExpMax;
        // ExpMax of 0 marks max level: the bar is full and the label shows the max-level text. Exp
        // 30 of 120 gives 0.25 and "90" to next.
        monsterLevelSlider.sliderValue = max == 0 ? 1f : (float)data.exp / (float)max;
        monsterLevelSliderLable.text = max == 0 ? Localization.Localize("FightResult_MAXLevel") : string.Format(Localization.Localize("FightResult_XPToNext"), max - data.exp);
        monterLevelLabel.text = Localization.Localize("MyLab_Level") + " " + data.level;
        //use for showing the unlockedmark when skin is brand new because of upgrade
        NGUITools.SetActive(skinUnlockedMark.gameObject,character.Level>1 && !SkinUnlockedMark.GetMarkValue(character));
        if (monsterInfo != null)
        {
            monsterInfo.Refresh(character);
        }
    }
    //the array icons in the middle of the screen 
    void CreatSpecialUI(CharacterDataWrapper wrapper)
    {
        List<Skill> tempSkills = wrapper.skillTree.GetActiveSkills(ResearchType.SPECIALS);

        if (specialIconArea != null)
        {
            specialIconArea.CreateSpecialIcons(tempSkills);

        }
    }
    //destroy monster slot,but the value of player data is not changed
    void Clear()
    {
        // Iterates backwards and uses DestroyImmediate so childCount is already zero when
        // CreateChatacterItems adds new items.
        Transform parent = itemRoot.transform;
        int num = parent.childCount;
        for (int i = num - 1; i >= 0; i--)
        {
            DestroyImmediate(parent.GetChild(i).gameObject);
        }
    }
    //This method is called when user click the entrance of the chamber 
    public void DoSomeForCurrentChamber()
    {
        // Filled chambers forward to the select button's OnClick, empty ones open character
        // selection, and locked ones do nothing.
        int[] slots = PlayerDataMgr.Instance.slots;
        if (_selectedCharacterIndex < 0 || _selectedCharacterIndex >= slots.Length)
        {
            return;
        }

        bool isLocked = slots[_selectedCharacterIndex] == -1;
        bool isNull = slots[_selectedCharacterIndex] == 0;

        if (!isNull && !isLocked)
        {
            Transform temp = buttons.transform.FindChild("ButtonSelect");
            temp.SendMessage("OnClick");
            return;
        }

        if (isNull && !isLocked)
        {
            this.SelectAniformForCurrentChamber();
        }
    }


    public void SelectAniformForCurrentChamber()
    {
        // Sets the static flags that tell the other screens the jump came from this view before
        // switching to character selection.
        SoundMgr.PlayClickButtonSound();
        InitMonsterMgr.jumpFromViewCharacter = true;
        comeIntoAniform = true;
        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.CharacterSelection, true);
    }

    public void UnlockedChamber()
    {
        int playerCrystal = PlayerDataMgr.Instance.SoftCurrency;
        JockeyEntry[] cfgs = MonsterUnlockMgr.Instance.Entries;
        // Too little soft currency opens the lack-of-crystals prompt after 0.1 s instead of
        // sending a request.
        if (playerCrystal < cfgs[_selectedCharacterIndex].cost)
        {
            base.Invoke("GoShop", 0.1f);
            return;
        }
        BuySlot(cfgs[_selectedCharacterIndex * 2].reward - 1);
    }

    void OnPrompt(bool yes)
    {
    }

    /// <summary>
    /// Invoked by name from UnlockedChamber; the prompt's answer goes to the shop screen's
    /// callback.
    /// </summary>
    void GoShop()
    {
        MessageBox.Prompt(Localization.Localize("LackCrystals_Message"), new System.Action<bool>(UIScreenShop.LackMoneyMessageCallBack));
    }

    //CallBack: if yes, enter the crystal shop, otherwise do nothing
    void MessageCallBack(bool yesOrNo)
    {
        if (!yesOrNo)
        {
            return;
        }
        UIScreenShop.Enter(ConstValue.ITEM_CRYSTAL_PACKAGE_1, UIObjects.UIScreen.Main);
    }


    //asks the server to buy the slot; the result arrives through onSlotChange
    void BuySlot(int slotId)
    {
        GpSlotBuyReq slotBuyReq = new GpSlotBuyReq();
        slotBuyReq.slotId = slotId;

        MessageBody body = new MessageBody();
        body.gp_slot_buy_req = slotBuyReq;

        NetworkClient.RequestServer(MessageId.GP_SLOT_BUY_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
    }
    void DeleteAniform()
    {
        // The last remaining character cannot be removed, so the prompt is never shown in that
        // case.
        if (PlayerDataMgr.Instance.CharacterCount == 1)
        {
            MessageBox.Show(Localization.Localize("MyLab_CantDelChamerMsg"));
            return;
        }
        ControllerButtonType[] buttonAssignedFunction = {
            ControllerButtonType.A,
            ControllerButtonType.X
        };
        // A and X are assigned to the prompt's buttons; the answer arrives in OnDeletePrompt.
        MessageBox.Prompt(Localization.Localize("prompt_DelChamber_Msg"), string.Empty, null, false, DialogPrompt.ButtonType.Empty, OnDeletePrompt, null, buttonAssignedFunction);
    }
    //click icon to move to the selected charactersItem 
    void SelectCharacterAsCurrent()
    {
        SetCurrentCharacterSlotIndex(_selectedCharacterIndex);
    }

    void SetDefaultCharacter()
    {
        // Picks the first filled slot from the start, or 0 when none is filled. Slots {0, -1, 7}
        // give 2.
        int[] slots = PlayerDataMgr.Instance.slots;
        int index = 0;
        for (int i = 0; i < slots.Length; i++)
        {
            if (slots[i] != -1 && slots[i] != 0)
            {
                index = i;
                break;
            }
        }
        SetCurrentCharacterSlotIndex(index);
    }


    //callback of the delete prompt: yes -> clear the current chamber, no -> nothing
    void OnDeletePrompt(bool yes)
    {
        if (yes)
        {
            // A second guard at confirm time, through OnlyOneAniformInSlot, so the request is not
            // sent if the data changed while the prompt was open.
            if (PlayerDataMgr.Instance.OnlyOneAniformInSlot())
            {
                MessageBox.Show(Localization.Localize("MyLab_CannotDelete"));
                return;
            }
            // Saved so OnSlotDelete can tell whether removing this slot changed the current
            // character.
            m_curCharacterIdBeforeAniformEjected = PlayerDataMgr.Instance.CurrentCharacterId;
            int index = GetSlotId();
            DeleteChamber(index);
            // Buttons hide at once, before the server replies, so the slot cannot be acted on
            // twice.
            buttons.SetActive(false);
        }
    }
    //move to next monsteritem in the list
    public void NextCharacter()
    {
        // Moves through the navigation group rather than the index setter, so selection follows
        // the group's section change.
        UINavigableSectionGroup group = TUIScreenMgr.Instance.CurrentNaviMgr.sectionGroups[0];
        group.NextSection();
    }
    //move to previos monsteritem in the list

    public void PreviousCharacter()
    {
        UINavigableSectionGroup group = TUIScreenMgr.Instance.CurrentNaviMgr.sectionGroups[0];
        group.PerviousSection();
    }


    //asks the server to clear the slot; the result arrives through onSlotDelete
    public void DeleteChamber(int slotId)
    {
        // No request is sent for an empty slot.
        if (!PlayerDataMgr.Instance.HasAniformInSlot(slotId))
        {
            return;
        }

        GpSlotClearReq req = new GpSlotClearReq();
        req.slotId = slotId;

        MessageBody body = new MessageBody();
        body.gp_slot_clear_req = req;
        NetworkClient.RequestServer(MessageId.GP_SLOT_CLEAR_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
    }



    //local method
    public static int GetSlotId()
    {
        //return index
        return _selectedCharacterIndex;
    }
    #endregion UI

    #region CallBack

    //callback the total number of the gold coin and cash
    void OnResourceChanged(ResourceType resType, int oldValue, int newValue)
    {
        // Only soft and hard currency update labels; every other resource type is ignored.
        switch (resType)
        {
            case ResourceType.SOFT_CURRENCY:
                ownerCrystal.text = newValue.ToString();
                break;

            case ResourceType.HARD_CURRENCY:
                ownerPa.text = newValue.ToString();
                break;

            default:
                break;
        }
    }

    private int m_curCharacterIdBeforeAniformEjected;

    //when a new item slot is added
    void OnSlotChange(int slotId)
    {
        // The bought slot's item is marked open and empty, then the items are rebuilt without new
        // chamber models, the unlock effect plays and the screen jumps straight to character
        // selection.
        CharacterItem item = itemRoot.transform.GetChild(slotId).GetComponent<CharacterItem>();
        LockChamber(item, false);
        item.isEmpty = true;
        CreateChatacterItems(false);
        FreshAniform();
        ChamberManager.Instance.UnlockedCurrentChamber();
        SelectAniformForCurrentChamber();
    }

    void OnSlotDelete(int slotId, int deletedCharacterId)
    {
        // After the server clears the slot, the current character falls back to the first filled
        // slot and the preview model is unloaded before the panel refreshes.
        CharacterItem item = itemRoot.transform.GetChild(slotId).GetComponent<CharacterItem>();
        item.isEmpty = true;
       
        SetDefaultCharacter();
        PreviewStage.Instance.UnloadCharacter(true);
        FreshAniform();

        if (OnAniformEjected != null)
        {
            // Subscribers get true when the current character id changed as a result of the
            // delete.
            bool needToChangeArena = !(m_curCharacterIdBeforeAniformEjected == PlayerDataMgr.Instance.CurrentCharacterId);
            OnAniformEjected(needToChangeArena);
        }
    }

    //moves the info panel out, OnMoveComplete refreshes it afterwards
    void FreshAniform()
    {
        // The move-out's end callback, OnMoveComplete, rebuilds the panel for whatever slot is
        // selected at that time.
        inOutRight.MoveOut(base.gameObject, "OnMoveComplete");
    }

    public void SetCurrentCharacterSlotIndex(int characterIndex)
    {
        //the index of monster
        PlayerDataMgr.Instance.SetCurrentCharacter(characterIndex);
    }

    /// <summary>
    /// Hooks the ViewCharacter screen transition so the preview appears after move-in and hides at
    /// move-out start; without a navigation bar nothing is subscribed.
    /// </summary>
    void AddListenersForScreenTransition(UIObjects.UIScreen screen)
    {
        NavigationBar naviBar = TUIScreenMgr.Instance.GetNavigationBarComponent(UIObjects.UIScreen.LabNavigationBar);
        if (naviBar == null)
        {
            return;
        }

        NewSwitchScreen screenTransition = naviBar.GetScreenTransition(screen);
        screenTransition.OnMoveInFinish += OnMoveInFinish;
        screenTransition.OnMoveOutStart += OnMoveOutStart;
    }

    void RemoveListenersForScreenTransition(UIObjects.UIScreen screen)
    {
        NavigationBar naviBar = TUIScreenMgr.Instance.GetNavigationBarComponent(UIObjects.UIScreen.LabNavigationBar);
        if (naviBar == null)
        {
            return;
        }

        NewSwitchScreen screenTransition = naviBar.GetScreenTransition(screen);
        screenTransition.OnMoveInFinish -= OnMoveInFinish;
        screenTransition.OnMoveOutStart -= OnMoveOutStart;
    }

    #endregion CallBack

    #region PreviewStage Control

    public void ShowPreviewStage()
    {
        ChamberManager.Instance.ShowChamber(true, 1.0f);
        PreviewStage stage = PreviewStage.Instance;
        // The offset scales with screen height: at 987 pixels it equals loadingIndicatorPosition,
        // and at 1974 with parameter 0.1 it becomes 0.9 times it.
        Vector2 adjustValue = loadingIndicatorPosition + (1f - UnityEngine.Screen.height / 987.0f) * parameter * loadingIndicatorPosition;
        stage.Show(previewCameraRect, previewScale, GameQualities.LargeModelResolution, 1, AnimationScenario.Chamber, false, stagePosition, adjustValue);
        ResetPreviewStage();
        
    }

    void ResetPreviewStage()
    {
        PreviewStage.Instance.SetRotation( Quaternion.Euler(0,PreviewStageRotate,0));
    }

    void HidePreviewStage()
    {
        // A fresh list each time, so it records only the chambers visible at this hide.
        m_activeChamberList = new List<int>();
        ChamberManager chamberManager = ChamberManager.Instance;
        Transform parent = chamberManager.root;
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                m_activeChamberList.Add(i);
            }
        }
        chamberManager.HideChamber();
        PreviewStage.Instance.Hide();
    }

    void ShowChamber()
    {
        if (m_activeChamberList == null)
        {
            return;
        }

        ChamberManager chamberManager = ChamberManager.Instance;
        Transform parent = chamberManager.root;
        int count = parent.childCount;
        if (count == 0)
        {
            return;
        }
        for (int n = 0; n < m_activeChamberList.Count; n++)
        {
            // Recorded indices beyond the current chamber count are skipped, since the chamber set
            // may have been rebuilt smaller.
            if (m_activeChamberList[n] >= count)
            {
                continue;
            }
            Transform child = parent.GetChild(m_activeChamberList[n]);
            child.gameObject.SetActive(true);
        }
    }

    void OnMoveInFinish()
    {
        ShowPreviewStage();
    }

    void OnMoveOutStart()
    {
        HidePreviewStage();
    }

    #endregion PreviewStage Control
}
