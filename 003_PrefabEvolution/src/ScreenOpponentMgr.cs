/*
 * Runs the arena selection screen: a horizontal strip of scene items kept in step with a scroll
 * bar, a navigation controller and a map overlay. The scroll bar's value picks the current scene.
 * Setting the scene updates the marks and labels, enters that scene's navigation group and starts
 * the tutorial chain. OnDisable saves the scene, fight type and difficulty, and OnEnable uses them
 * to restore the same selection after a fight. The first OnEnable runs before Start, so the scroll
 * handler is not yet subscribed and InitPanel lays out the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScreenOpponentMgr : MonoBehaviour
{
    /// <summary>
    /// Values are explicit, so they stay the same if members are reordered; None makes
    /// GetLastFightElementIndex restore nothing.
    /// </summary>
    public enum FightType
    {
        TOURNAMENT = 2,
        PIT_FIGHT = 0,
        DAILY_FIGHT = 1,
        BOSS_FIGHT = 3,
        Pvp_Fight = 4,
        Tutorial = 5,
        None = 6,
    }

    /// <summary>
    /// Raised by the CurrentScene setter before the new scene is stored, so handlers still see the
    /// old scene as current.
    /// </summary>
    public delegate void onCurrentSceneChangedHandler(SceneItem fromScene, SceneItem toScene);

    public event onCurrentSceneChangedHandler onCurrentSceneChanged;

    private UnityEngine.Camera uiCamera;

    public UIPanel panel;
    public UIGridForBuff grid;

    public GameObject mapScreen;
    public ScreenMap screenMap;
    public UISprite toLabBackground;
    public UISprite mapButtonBackground;

    public List<SceneItem> scenes;
    public UIScrollBar scrollBar;
    public GameObject[] sceneMarks;
    public UILabel sceneIndex;
    public UILabel sceneName;
    public string[] sceneNames;
    public ControlObjInCenter centerController;
    public ButtonStartFight startFight;
    public ButtonSwitchToNavigationScreen screenLabSwitch;
    public TUIKey[] sceneControlTuikey;

    /// <summary>
    /// Holds a scroll bar value saved in GoToFight, not a division number; -1 means there is
    /// nothing to restore.
    /// </summary>
    private float m_targetClassDivision = -1;
    /// <summary>
    /// While canbeChangedInProgress is false, OnScrollBarChange accepts only this scene as the
    /// current one.
    /// </summary>
    private SceneItem targetScene;
    /// <summary>
    /// Set false by OnEnable when no scroll value was saved, and true again by EnterDefaultElement.
    /// </summary>
    private bool canbeChangedInProgress = true;
    /// <summary>
    /// Set by ScreenOpponentTutorial; while true, ShowMapScreen opens the player's own division
    /// instead of the current scene's.
    /// </summary>
    private bool isTutorial = false;

    /// <summary>
    /// Starts true, so the first OnEnable asks OpponentMgr for a character list; GoToFight sets it
    /// true again.
    /// </summary>
    private bool m_isFightBack = true;
    public bool currentSceneChanged
    {
        get
        {
            return m_currentSceneChanged;
        }
    }

    /// <summary>
    /// Static, so it can be set before the screen is enabled; OnEnable uses it once and resets it
    /// to none.
    /// </summary>
    private static DirectToMap m_targetMapScene = DirectToMap.none;

    public UINavigableScreen uinavigableScreen;
    public UIDragOpponentScene dragOpponent;

    private bool executeStart = false;
    /// <summary>
    /// The scene that was current when the screen was last disabled; it drives restoring the
    /// selection after a fight.
    /// </summary>
    private SceneItem m_sceneItemTag = null;
    private bool isFightBack
    {
        get
        {
            return m_isFightBack;
        }
        set
        {
            m_isFightBack = value;
        }
    }
    private bool requestOpponents
    {
        get
        {
            return m_requestOpponents;
        }
        set
        {
            m_requestOpponents = value;
        }
    }

    /// <summary>
    /// These statics outlive disabling the screen and are reset only in OnDestroy.
    /// </summary>
    private static FightType m_fightOpponentType = FightType.TOURNAMENT;
    private static PitFightDifficultyController.Difficulty m_fightDifficulty = PitFightDifficultyController.Difficulty.Easy;
    private bool m_currentSceneChanged = false;
    /// <summary>
    /// When true, OnScrollBarChange no longer calls ForceTriggerDeleteOpponentLoaded.
    /// </summary>
    private bool m_requestOpponents = false;
    /// <summary>
    /// True while a SetCurrentScreneScroll call is pending; it stops scroll changes from reloading
    /// opponents meanwhile.
    /// </summary>
    private bool parameter = false;

    public SceneItem m_currentScene = null;
    /// <summary>
    /// Writing the public m_currentScene field directly skips this setter, so no event, marks or
    /// tutorials run.
    /// </summary>
    public SceneItem CurrentScene
    {
        get
        {
            return m_currentScene;
        }
        set
        {
            // Assigning the same scene again does nothing, so tutorials are not restarted.
            if (m_currentScene == value)
                return;

            m_currentSceneChanged = true;
            if (onCurrentSceneChanged != null)
            {
                onCurrentSceneChanged(m_currentScene, value);
            }
            m_currentScene = value;
            SetSceneMarks(m_currentScene);

            ScreenOpponentTutorial();
        }
    }
    /// <summary>
    /// Assigned in OnEnable and never cleared.
    /// </summary>
    private static ScreenOpponentMgr m_instance;
    public static ScreenOpponentMgr Instance
    {
        get
        {
            return ScreenOpponentMgr.m_instance;
        }
    }

    void Awake()
    {
        // Requires scenes to have at least one entry.
        m_currentScene = scenes[0];
    }

    void Start()
    {
        executeStart = true;

        // Subscribed here, after the first OnEnable, so the scroll value set during that first
        // OnEnable does not reach OnScrollBarChange.
        scrollBar.onChange += OnScrollBarChange;

        OpponentBuffMgr.Instance.Load();
    }

    void OnEnable()
    {
        // Removed again in OnDisable, so each enable adds exactly one handler.
        centerController.onFinished += OnSpanelSpringFinished;    
        m_instance = this;

        if (screenLabSwitch != null)
        {
            screenLabSwitch.screen = UIObjects.UIScreen.ViewCharacter;
            screenLabSwitch.force = false;
        }

        if (mapScreen.activeSelf)
        {
            mapScreen.SetActive(false);
        }

        SetTuiKey(true);

        if (m_targetMapScene != DirectToMap.none)
        {
            if(m_targetMapScene == DirectToMap.CurrentScene)
            {
                if(m_currentScene != null)
                {
                    // Invoke with zero delay runs the map opening later instead of inside
                    // OnEnable.
                    Invoke("ShowCurrentMapSCreen", 0);
                }
            }
            else if(m_targetMapScene == DirectToMap.LastScene)
            {
                Invoke("ShowLastMapSCreen", 0);
            }
        }
        m_targetMapScene = DirectToMap.none;

        // Cleared without the setter, so the next scene chosen by scrolling counts as a change
        // even when it is the same scene.
        m_currentScene = null;

        // Runs only once, because uiCamera is cached. Each grid cell gets one screen width in UI
        // units: a 1920x1080 camera with activeHeight 720 gives scale 720/1080 and a cell width of
        // 1280.
        if (uiCamera == null)
        {
            float pixelSizeAdjustment = 1f;
            uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
            UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
            if (root != null)
            {
                pixelSizeAdjustment = root.pixelSizeAdjustment;
            }

            UnityEngine.Rect rect = uiCamera.pixelRect;
            float pixelWidth = rect.width;
            float pixelHeight = rect.height;

            if (pixelSizeAdjustment != 1f && pixelHeight > 1f)
            {
                float scale = root.activeHeight / pixelHeight;
                pixelWidth *= scale;
            }

             grid.cellWidth = pixelWidth; 
             grid.Reposition();
            //adjust the size and spacing of the grid
        }

        SetSceneState();

        if (!executeStart)
        {
            InitPanel();
        }

        // A list is requested only right after a fight (or on the first enable); otherwise the
        // flag is cleared so scrolling may trigger ForceTriggerDeleteOpponentLoaded.
        if (isFightBack)
        {
            requestOpponents = OpponentMgr.Instance.ReadyRequestCharacterList(m_fightOpponentType);
        }
        else
        {
            requestOpponents = false;
        }
        isFightBack = false;

        scrollBar.scrollValue = -1; //trigerking the OnScrollBarChange()
        // A scroll value saved before a fight is restored after a short delay; parameter blocks
        // opponent reloads until then.
        if (m_targetClassDivision != -1)
        {
            parameter = true;
            Invoke("SetCurrentScreneScroll", 0.001f);
        }
        else
        {
            canbeChangedInProgress = false;
            // With no saved value, the strip is locked onto the scene last left, or onto the
            // player's division, and recentered at once.
            int targetScreenClassDivison = m_sceneItemTag == null ? PlayerDataMgr.Instance.ClassDivision : m_sceneItemTag.relatedClassDivision;

            int targetIndex = GetIndexOfScene(targetScreenClassDivison);

            if (targetIndex == -1)
            {
                // When no scene matches the division, only the last scene is accepted and no
                // recenter happens.
                targetScene = scenes[scenes.Count - 1];
            }
            else
            {
                targetScene = scenes[targetIndex];
            }
            // After targetScene, which the recenter's scroll bar change at once accepts alone.
            SkipToTargetScreen(targetScreenClassDivison, true);
        }
    }

    void OnDestroy()
    {
        // Resets the saved fight type and difficulty so a newly created screen starts with
        // tournament and easy.
        m_fightOpponentType = FightType.TOURNAMENT;
        m_fightDifficulty = PitFightDifficultyController.Difficulty.Easy;
    }

    /// <summary>
    /// Keys are turned off while the map is open and on again when it closes; null entries are
    /// skipped.
    /// </summary>
    void SetTuiKey(bool enable)
    {
        if (sceneControlTuikey == null || sceneControlTuikey.Length == 0)
        {
            return;
        }

        for (int i = 0; i < sceneControlTuikey.Length; i++)
        {
            if (sceneControlTuikey[i] == null)
            {
                continue;
            }

            sceneControlTuikey[i].enabled = enable;
        }
    }

    void SetCurrentScreneScroll()
    {
        // Cleared before the value is set, so a scroll change raised by that assignment is no
        // longer suppressed.
        parameter = false;
        scrollBar.scrollValue = m_targetClassDivision; //跳转到战斗完后choice的界面
        // Called directly so the restored scene shows its character without waiting for a spring
        // to finish.
        OnSpanelSpringFinished();
        m_targetClassDivision = -1;
    }

    /// <summary>
    /// Compares the list index with the player's division: with ClassDivision 2, scenes 0 to 2 are
    /// set unlocked and the rest locked.
    /// </summary>
    void SetSceneState()
    {
        int maxDivision = PlayerDataMgr.Instance.ClassDivision;
        for (int i = 0; i < scenes.Count; i++)
        {
            scenes[i].SetState(maxDivision >= i);
        }
    }

    void SetSceneMarks(SceneItem currentScene)
    {
        // Scenes that are not in the list (including null) change nothing.
        if (sceneMarks == null || sceneMarks.Length == 0 || !scenes.Contains(currentScene))
        {
            return;
        }

        int groupIndex = scenes.IndexOf(currentScene);
        int selectSectionIndex = -1;
        int selectElementIndex = -1;

        GetDefaultNavigable(out selectSectionIndex, out selectElementIndex);

        // While the map (the last group) holds the pad, the list's group waits for it to close.
        if (uinavigableScreen != null && uinavigableScreen.CurrentGroupIndex != uinavigableScreen.sectionGroups.Length - 1)
        {
            // The fourth argument is false only when returning to the scene saved in
            // m_sceneItemTag.
            uinavigableScreen.EnterGroup(groupIndex, selectSectionIndex, selectElementIndex, currentScene != m_sceneItemTag, true);
            uinavigableScreen.initialGroup = groupIndex;
        }

        for (int i = 0; i < sceneMarks.Length; i++)
        {
            sceneMarks[i].SetActive(i == groupIndex);
        }

        // The label number is 1-based: group index 0 shows as 1.
        sceneIndex.text = Localization.Localize("Opponents_Coliseum") + " " + (groupIndex + 1);
        sceneName.text = Localization.Localize(sceneNames[groupIndex]);

        if (!currentScene.unLocked)
        {
            PreviewStage.Instance.Hide();
        }
    }

    /// <summary>
    /// When the group's current section index is out of range, null or disabled, it moves to the
    /// first enabled section; it stays unchanged if none is enabled.
    /// </summary>
    private void CheckSectionIndex(int groupIndex)
    {
        UINavigableSectionGroup[] groups = uinavigableScreen.sectionGroups;
        if (groups == null || groups.Length == 0)
        {
            return;
        }

        UINavigableSection[] sections = groups[groupIndex].sections;
        int selectedIndex = groups[groupIndex].CurrentSectionIndex;
        if (selectedIndex < 0 || selectedIndex >= sections.Length || sections[selectedIndex] == null || !sections[selectedIndex].IsEnabled())
        {
            for (int i = 0; i < sections.Length; i++)
            {
                if (sections[i] != null && sections[i].IsEnabled())
                {
                    groups[groupIndex].currentSectionIndex = i;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Splits 0..1 into equal bands, one per scene: with 4 scenes a value of 0.3 selects scene 1.
    /// The bounds are strict, so values exactly 0, 0.25, 0.5, 0.75 or 1 select nothing.
    /// </summary>
    public void OnScrollBarChange(UIScrollBar scroll)
    {
        float intervals = 1.0f / scenes.Count;

        for (int i = 0; i < scenes.Count; i++)
        {
            if (scroll.scrollValue > i * intervals && scroll.scrollValue < (i + 1) * intervals)
            {
                if (!canbeChangedInProgress)
                {
                    if (targetScene == scenes[i])
                    {
                        CurrentScene = scenes[i];
                    }
                }
                else
                {
                    CurrentScene = scenes[i];
                }
                // Runs on every scroll change inside a band, but requestOpponents blocks repeats
                // after the first call.
                if (CurrentScene != null && !requestOpponents && !parameter)
                {
                    ForceTriggerDeleteOpponentLoaded();
                }
                break;
            }
        }
    }

    /// <summary>
    /// ContextMenu also lets this run from the inspector.
    /// </summary>
    [ContextMenu("Trigger")]
    void ForceTriggerDeleteOpponentLoaded()
    {
        OpponentMgr.Instance.OnOpponentLoaded();
        // Marks opponents as requested, so later scrolls do not call OpponentMgr again until
        // OnEnable resets the flag.
        requestOpponents = true;
        isFightBack = false;//isFightBack should be false
    }

    /// <summary>
    /// Saves the current scene, fight type and difficulty, which the next OnEnable,
    /// GetLastFightElementIndex and ScreenOpponentTutorial read back.
    /// </summary>
    void OnDisable()
    {
        centerController.onFinished -= OnSpanelSpringFinished;
        
        if (CurrentScene != null)
        {
            // The saved fight type stays as it was when nothing is selected, but the difficulty is
            // always saved.
            if (CurrentScene.SelectedFightType != null)
            {
                m_fightOpponentType = CurrentScene.SelectedFightType.fightType;
            }

            m_fightDifficulty = CurrentScene.difficultyController.SelectedDifficulty;
        }
        m_sceneItemTag = m_currentScene;
        UIGreyOut.Hide();

        uinavigableScreen.initialGroup = 0;

        PreviewStage.Instance.Hide();

        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// The setter runs before the recenter; on the last scene nothing happens. If there is no
    /// current scene, IndexOf gives -1 and the first scene is chosen.
    /// </summary>
    public void NextScene()
    {
        int index = scenes.IndexOf(m_currentScene);
        index++;
        if (index >= scenes.Count)
        {
            return;
        }
        CurrentScene = scenes[index];

        centerController.Recenter(m_currentScene.transform);
    }

    /// <summary>
    /// With no current scene, IndexOf gives -1, the index becomes -2 and nothing happens.
    /// </summary>
    public void PreviousScene()
    {
        int index = scenes.IndexOf(m_currentScene);
        index--;
        if (index < 0)
        {
            return;
        }
        CurrentScene = scenes[index];

        centerController.Recenter(m_currentScene.transform);
    }

    /// <summary>
    /// Sets only the controller's target transform; the current scene and the recenter are left
    /// unchanged.
    /// </summary>
    public void SetTargetCenter(bool next)
    {
        int index = scenes.IndexOf(m_currentScene);
        if (next)
        {
            index++;
        }
        else
        {
            index--;
        }

        if (index >= scenes.Count || index < 0)
        {
            return;
        }

        centerController.TargtTransform = scenes[index].transform;
    }

    /// <summary>
    /// Runs when the centering spring finishes and acts once per scene change, showing the
    /// character unless no fight type is selected or a pit fight is.
    /// </summary>
    void OnSpanelSpringFinished()
    {
        if (!m_currentSceneChanged)
            return;

        m_currentSceneChanged = false;
        if(CurrentScene.SelectedFightType != null && CurrentScene.SelectedFightType.fightType != FightType.PIT_FIGHT)
            m_currentScene.opponentDetailPanel.ShowCharacter();
    }

    int SkipToTargetScreen(int classDivision)
    {
        return SkipToTargetScreen(classDivision, false);
    }
    /// <summary>
    /// Returns the scene index for the division, or -1; the recenter is animated unless
    /// immediatelly is true.
    /// </summary>
    int SkipToTargetScreen(int classDivision, bool immediatelly)
    {
        int index = GetIndexOfScene(classDivision);
        if (index < 0)
        {
            return -1;
        }

        int initialGroup = index;
        uinavigableScreen.initialGroup = initialGroup;

        centerController.Recenter(scenes[index].transform, immediatelly);

        return index;
    }

    /// <summary>
    /// Closes the tutorial key filter and hides the map before the animated recenter to the map's
    /// division.
    /// </summary>
    public int SkipToTargetScreen(SceneMap scene)
    {
        TutorialOpponentDivision.CloseKeyFilter();

        DisappearMapScreen();
        return SkipToTargetScreen(scene.relativeClassDivision);
    }

    /// <summary>
    /// Linear search that returns the first scene with this division.
    /// </summary>
    int GetIndexOfScene(int classDivision)
    {
        for (int index = 0; index < scenes.Count; index++)
        {
            if (scenes[index].relatedClassDivision == classDivision)
            {
                return index;
            }
        }
        return -1;
    }

    public void StartFight()
    {
        PrepareForFight();
    }

    /// <summary>
    /// During the tutorial the dialog is closed first and the player's own division is opened.
    /// </summary>
    public void ShowMapScreen()
    {
        if (isTutorial)
        {
            if(DialogTutorialIntroduce.Instance != null)
            {
                DialogTutorialIntroduce.Instance.ForceInactiveDialog();
            }
            int classDivision = PlayerDataMgr.Instance.ClassDivision;
            ShowMapScreen(classDivision);
        }
        else
        {
            ShowMapScreen(CurrentScene.relatedClassDivision);
        }
    }

    // 显示当前赛场的地图（比如刚打完擂台赛）
    private void ShowCurrentMapSCreen()
    {
        ShowMapScreen(m_currentScene.relatedClassDivision);
    }

    private void ShowLastMapSCreen()
    {
        ShowMapScreen(PlayerDataMgr.Instance.ClassDivision, false);
    }

    public void ShowMapScreen(int classDivision)//go to map
    {
        ShowMapScreen(classDivision, true);
    }

    /// <summary>
    /// Keys stay off until OnMapScreenScaleFinished. With Effect, the map's appear hook runs as the
    /// pop effect's callback; otherwise it runs at once.
    /// </summary>
    public void ShowMapScreen(int classDivision,bool Effect)
    {
        SetTuiKey(false);
        NGUITools.SetActive(mapScreen, true);
        screenMap.m_currentMap = null;
        screenMap.isTutorial = isTutorial;
        screenMap.classDivision = classDivision;

        if (Effect)
        {
            DialogPopEffect.Instnce.PopupEffect(mapScreen, OnMapScreenAppearFinished);
        }
        else
        {
            OnMapScreenAppearFinished();
        }
    }

    private void OnMapScreenAppearFinished()
    {
        screenMap.OnMapScreenAppearFinished();
    }

    [ContextMenu("DisappearMapScreen")]
    public void DisappearMapScreen()
    {
        if (uinavigableScreen != null)
        {
            // The last group is screenMap, so don't need EnterGroup to call it
            // Cancel is OK
            uinavigableScreen.sectionGroups[uinavigableScreen.sectionGroups.Length - 1].Cancel();
        }
        // Keys come back and the map is deactivated only when the disappear effect calls
        // OnMapScreenScaleFinished.
        DialogPopEffect.Instnce.DisappearEffect(mapScreen, OnMapScreenScaleFinished);
    }

    public void OnMapScreenScaleFinished()
    {
        NGUITools.SetActive(mapScreen, false);
        SetTuiKey(true);
    }

    /// <summary>
    /// Back first closes the map when it is open; only otherwise does it return to the parent
    /// screen. ScreenOpponentBack below behaves the same.
    /// </summary>
    public void TouchScreenOpponentBack()
    {
        if (mapScreen.activeSelf)
        {
            DisappearMapScreen();
            return;
        }

        TUIScreenMgr.Instance.ReturnToParentScreen();
    }

    public void ScreenOpponentBack()
    {
        if (mapScreen.activeSelf)
        {
            DisappearMapScreen();
            return;
        }

        TUIScreenMgr.Instance.ReturnToParentScreen();
    }

    /// <summary>
    /// Returns -1 when the controller's current target is none of the section groups.
    /// </summary>
    public int GetSelectedSectionGroupIndex()
    {
        for (int i = 0; i < uinavigableScreen.GroupCount; i++)
        {
            if (uinavigableScreen.GetSectionGroup(i) == ControllerMgr.Instance.currentTarget)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Moves the panel to the origin and shifts the clip range by the opposite offset, then sets
    /// clip x to 0, so the first scene is shown; the labels show scene 1.
    /// </summary>
    public void InitPanel()
    {
        sceneIndex.text = Localization.Localize("Opponents_Coliseum") + " " + 1;
        sceneName.text = Localization.Localize(sceneNames[0]);

        Vector3 lastPos = panel.transform.localPosition;
        Vector3 curPos = Vector3.zero;
        panel.transform.localPosition = curPos;


        Vector3 offset = curPos - lastPos;
        Vector4 temp = panel.clipRange;
        temp.x -= offset.x;
        temp.y -= offset.y;
        temp.x = 0;
        panel.clipRange = temp;

        UIDraggablePanel drag = panel.GetComponent<UIDraggablePanel>();
        if (drag != null)
        {
            drag.UpdateScrollbars(false);
        }
    }

    /// <summary>
    /// Checks in order: a fight type must be selected, the boss fight tutorial step must be
    /// finished, and for daily fights the fight button must be showing.
    /// </summary>
    public void PrepareForFight()
    {
        if (m_currentScene == null || m_currentScene.SelectedFightType == null)
        {
            return;
        }

        if (ClassDivsionOneTutorial.selectBossFight && !ScriptMarkMgr.IsOver(ScriptMark.UnlockBossFight))
        {
            return;
        }

        FightType type = CurrentScene.SelectedFightType.fightType;
        if(type == FightType.DAILY_FIGHT && !OpponentDetailPanel.isShowDailyFightButtonFight)
        {
            return;
        }
        //如果是boss战，显示对话
        if (type == FightType.BOSS_FIGHT)
        {
            // For boss fights the tutorial dialog runs first and then calls StartFightNow.
            TutorialOpponentDivision.BossFightTutorial(CurrentScene, StartFightNow);
        }
        else
        {
            StartFightNow();
        }
    }
    public void StartFightNow()
    {
        GoToFight();
    }
    /// <summary>
    /// Nothing is saved when loading is refused. The scroll value saved here lets OnEnable reopen
    /// the same scene, and isFightBack makes it request a fresh list.
    /// </summary>
    public void GoToFight()
    {
        if (m_currentScene == null || m_currentScene.SelectedFightType == null)
        {
            return;
        }

        if (!FightMgr.Instance.StartLoading())
        {
            return;
        }

        m_targetClassDivision = scrollBar.scrollValue;

        SoundMgr.PlayClickSmashSound();

        {
            OpponentInfo opponent = OpponentMgr.Instance.selectedOpponent;
            isFightBack = true;
            string eventName = "Fight Opponent Selection";
            Dictionary<string, string> eventBody = new Dictionary<string, string>();
            eventBody.Add("Opponent Come From", OpponentMgr.Instance.opponentType.ToString());
            // Uses the selected opponent's typeIndex as an index into the configured characters
            // for the logged name.
            eventBody.Add("Opponent Character Index", "[" + opponent.monster.typeIndex + "]" + MonsterMgr.Instance.configuration.characters[opponent.monster.typeIndex].name);
            eventBody.Add("Opponent Character Point", opponent.monster.level + string.Empty);
            EventLogger.logEvent(eventName, eventBody);
        }
    }

    /// <summary>
    /// Acts only when the division is the current scene's. It clears the selected fight type and
    /// enters the group at the first match of: the boss tutorial's section 3, the last fight's
    /// element, the default element, or the first enabled section. It always unlocks scrolling and
    /// clears any saved scroll value.
    /// </summary>
    public void EnterDefaultElement(int classDivision)
    {
        canbeChangedInProgress = true;
        if (m_currentScene != null && classDivision == m_currentScene.relatedClassDivision)//class division change
        {
            if (uinavigableScreen != null)
            {
                m_currentScene.SelectedFightType = null;

                int groupIndex = scenes.IndexOf(m_currentScene);
                if (uinavigableScreen != null)
                {
                    int selectSectionIndex = -1;
                    int selectElementIndex = -1;
                    GetLastFightElementIndex(out selectSectionIndex, out selectElementIndex);

                    if(!mapScreen.activeSelf)
                    {
                        // While the map is hidden, the current group is reset before EnterGroup.
                        uinavigableScreen.CurrentGroupIndex = -1;
                    }

                    if (ClassDivsionOneTutorial.selectBossFight)
                    {
                        uinavigableScreen.EnterGroup(groupIndex, 3, 0, true, false);
                    }
                    else if (selectSectionIndex != -1 && selectElementIndex != -1)
                    {
                        uinavigableScreen.EnterGroup(groupIndex, selectSectionIndex, selectElementIndex, true, false);
                    }
                    else
                    {
                        GetDefaultNavigable(out selectSectionIndex, out selectElementIndex);

                        if (selectSectionIndex != -1 && selectElementIndex != -1)
                        {
                            uinavigableScreen.EnterGroup(groupIndex, selectSectionIndex, selectElementIndex, true, false);
                        }
                        else
                        {
                            UINavigableSection[] sections = uinavigableScreen.sectionGroups[groupIndex].sections;
                            selectSectionIndex = 0;
                            for (int index = 0; index < sections.Length; index++)
                            {
                                if (sections[index] != null && sections[index].IsEnabled())
                                {
                                    selectSectionIndex = index;
                                    break;
                                }
                            }
                            uinavigableScreen.EnterGroup(groupIndex, selectSectionIndex, 0, true, false);
                        }
                    }
                }
            }
            // Cleared so the last fight's selection is restored only once.
            m_sceneItemTag = null;
        }

        m_targetClassDivision = -1;
    }

    /// <summary>
    /// Pops up the boss screen, then fills it with the boss for the player's progress, the last
    /// boss in the list, the scene's background and its labels; it stops quietly when any part is
    /// missing.
    /// </summary>
    public void EnterScreenBossFight()
    {
        TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.ScreenBossFight, true);

        GameObject bossFightObj = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.ScreenBossFight, true);
        if (bossFightObj == null)
            return;

        ScreenBossFight screenBossFight = bossFightObj.GetComponent<ScreenBossFight>();
        if (screenBossFight == null)
            return;

        int classDivision = m_currentScene.relatedClassDivision;
        List<OpponentInfo> opponents = OpponentMgr.Instance.GetBossOpponentList(classDivision);
        if (opponents == null)
            return;

        int bossProgress = PlayerDataMgr.Instance.GetBossFightProgress(classDivision);
        BossFightDialogTagMgr.SetFightBossDialogTag(classDivision, bossProgress);

        int groupIndex = scenes.IndexOf(m_currentScene);
        OpponentInfo lastOpponent = opponents[opponents.Count - 1];
        OpponentInfo targetOpponent = OpponentMgr.Instance.GetOpponentByClassDivision(classDivision, FightType.BOSS_FIGHT, bossProgress);
        string indexText = Localization.Localize("Opponents_Coliseum") + " " + (groupIndex + 1);
        string scheneNameText = Localization.Localize(sceneNames[groupIndex]);
        Texture background = m_currentScene.texture.mainTexture;
        screenBossFight.SetInfo(targetOpponent, lastOpponent, background, scheneNameText, indexText);
    }

    /// <summary>
    /// Read and cleared by the next OnEnable.
    /// </summary>
    public static void SkipToMapScreen(DirectToMap map)
    {
        m_targetMapScene  = map;
    }

    /// <summary>
    /// Runs on every scene change. A boss tutorial replaces the division view tutorial, whose end
    /// leads to the lab tutorial. Returning from a tournament in the saved scene with progress
    /// above 1000 shows the tournament-finished tutorial first; every other path goes straight to
    /// the skill tutorial.
    /// </summary>
    public void ScreenOpponentTutorial()
    {
        isTutorial = TutorialOpponentDivision.BeatBossFightTutorial(m_currentScene, null);
        if (!isTutorial)
        {
            TutorialOpponentDivision.DivisionViewTutorial(m_currentScene, OnDivisionViewTutorialFinished);
        }

        if (m_sceneItemTag != null && m_sceneItemTag == m_currentScene && m_fightOpponentType == FightType.TOURNAMENT)
        {
            if (PlayerDataMgr.Instance.GetTournamentFightProgress(m_currentScene.relatedClassDivision) > 1000)
            {
                TutorialTournamentFinished.StartTutorial(m_sceneItemTag, OnTouramentFinishedTournamentFinished);
            }
            else
            {
                OnTouramentFinishedTournamentFinished();
            }
        }
        else
        {
            OnTouramentFinishedTournamentFinished();
        }
    }

    private void OnTouramentFinishedTournamentFinished()
    {
        SkillOpponentTutorial.Instance.StartOpponentSkillTutorial();
    }

    private void OnDivisionViewTutorialFinished()
    {
        SkinTutorial.ShowLabTutorial(m_currentScene, null);
    }

    /*
     *after divisionflciht battle,initial navigablescreen
    */
    void GetLastFightElementIndex(out int sectionIndex, out int elementIndex)
    {
        sectionIndex = -1;
        elementIndex = -1;

        if (m_fightOpponentType == FightType.None)
        {
            return;
        }

        if (m_currentScene != m_sceneItemTag || m_sceneItemTag == null)
        {
            return;
        }

        UINavigableSectionGroup group = m_sceneItemTag.GetComponent<UINavigableSectionGroup>();

        GetFightTypeNavigable(out sectionIndex, out elementIndex, m_fightOpponentType, m_fightDifficulty, group);
    }

    /// <summary>
    /// Picks section 1, then section 2, then the first enabled section, always at element 0;
    /// sections 1 and 2 must exist and must not be null.
    /// </summary>
    public void GetDefaultNavigable(out int sectionIndex, out int elementIndex)
    {
        sectionIndex = -1;
        elementIndex = -1;
        if (CurrentScene == null)
        {
            return;
        }

        UINavigableSectionGroup group = m_currentScene.gameObject.GetComponent<UINavigableSectionGroup>();

        if (group.sections[1].IsEnabled())
        {
            sectionIndex = 1;
            elementIndex = 0;
            return;
        }

        if (group.sections[2].IsEnabled())
        {
            sectionIndex = 2;
            elementIndex = 0;
            return;
        }

        for (int i = 0; i < group.sections.Length; i++)
        {
            if (group.sections[i].IsEnabled())
            {
                sectionIndex = i;
                elementIndex = 0;
                return;
            }
        }
    }
    /// <summary>
    /// For pit fights, the first PitFightFocuse element with the saved difficulty wins at once. For
    /// other types, the first element of that type ends the scan of its section and is recorded
    /// only if it is enabled, so a later section can overwrite an earlier match.
    /// </summary>
    public void GetFightTypeNavigable(out int sectionIndex, out int elementIndex, FightType type, PitFightDifficultyController.Difficulty selectedDifficulty, UINavigableSectionGroup group)
    {
        sectionIndex = -1;
        elementIndex = -1;

        if (group == null)
        {
            return;
        }

        UINavigableSection[] sections = group.sections;
        if (sections == null)
        {
            return;
        }

        for (int i = 0; i < sections.Length; i++)
        {
            UINavigableSection section = sections[i];
            if (section == null)
            {
                continue;
            }

            UINavigableElement[] elements = section.elements;
            if (elements == null)
            {
                continue;
            }

            for (int j = 0; j < elements.Length; j++)
            {
                if (elements[j] == null)
                {
                    continue;
                }

                FightOpponent fightOpponent = elements[j].GetComponent<FightOpponent>();
                if (fightOpponent == null && type == FightType.PIT_FIGHT)
                {
                    PitFightFocuse pitFightTarget = elements[j].GetComponent<PitFightFocuse>();
                    if (pitFightTarget != null && pitFightTarget.pitFightControl.difficulty == selectedDifficulty)
                    {
                        sectionIndex = i;
                        elementIndex = j;
                        return;
                    }
                }
                if (fightOpponent != null)
                {
                    if (fightOpponent.fightType == type)
                    {
                        if (fightOpponent.fightEnable)
                        {
                            sectionIndex = i;
                            elementIndex = j;
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// True when an enabled section comes before the selected one; reaching the selected one gives
    /// false. If the selected section is not in the array, any enabled section gives true.
    /// </summary>
    public static bool ExistPrevious(UINavigableSection[] sections, UINavigableSection selectedSection)
    {
        if (sections == null || sections.Length == 0)
        {
            return false;
        }

        for (int i = 0; i < sections.Length; i++)
        {
            if (sections[i] == selectedSection)
            {
                return false;
            }

            if (sections[i] == null || !sections[i].IsEnabled())
            {
                continue;
            }

            if (sections[i].IsEnabled())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The mirror of ExistPrevious, scanning from the end to find an enabled section after the
    /// selected one.
    /// </summary>
    public static bool ExistNext(UINavigableSection[] sections, UINavigableSection selectedSection)
    {
        if (sections == null || sections.Length == 0)
        {
            return false;
        }

        for (int i = sections.Length - 1; i >= 0; i--)
        {
            if (sections[i] == selectedSection)
            {
                return false;
            }

            if (sections[i] == null || !sections[i].IsEnabled())
            {
                continue;
            }

            if (sections[i].IsEnabled())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Keeps the current saved difficulty.
    /// </summary>
    public static  void SetDefaultOpponentType(FightType type)
    {
        SetDefaultOpponentType(type, m_fightDifficulty);
    }
    public static void SetDefaultOpponentType(FightType type, PitFightDifficultyController.Difficulty difficulty)
    {
        m_fightOpponentType = type;
        // The difficulty is stored only for pit fights; other types leave the saved difficulty
        // unchanged.
        if (type == FightType.PIT_FIGHT)
        {
            m_fightDifficulty = difficulty;
        }
    }
}
