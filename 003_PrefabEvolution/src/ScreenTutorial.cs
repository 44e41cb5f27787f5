/*
 * Runs a per-screen tutorial step. When the screen first starts, and each time it is enabled again
 * later, OnStart works out which tutorial mark applies. If that mark is already over while
 * tutorial mode is on, it stops there. Otherwise it switches on screenTag to a setup method, which
 * usually adds a dedicated tutorial component to this same GameObject. Most of those components
 * get a callback from this class that ends the step by setting the mark over through ScriptMarkMgr
 * and disabling or destroying the component. The setup methods share the inspector arrays
 * enableObjs, activeObjs and tuikeys, and each screen relies on specific slots in them.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScreenTutorial : MonoBehaviour
{
    /// <summary>
    /// Mark configured for this screen. OnStart switches on it to pick the setup branch. Three of
    /// its values also make OnStart resolve a more specific mark from the current game state.
    /// </summary>
    public ScriptMark screenTag;
    /// <summary>
    /// Mark actually checked and set over. It equals screenTag unless OnStart's resolution step
    /// replaced it, and that step runs only when tags is non-empty.
    /// </summary>
    ScriptMark m_tutorialTag;

    /// <summary>
    /// Candidate marks. A non-empty list turns on mark resolution in OnStart, and GetMarkForSkin
    /// walks it in list order.
    /// </summary>
    public List<ScriptMark> tags;
    public UINavigableScreen navigableScreen;
    /// <summary>
    /// Slot meanings depend on the branch: [0] is passed to AniformTutorial and SkillTutorial, [1]
    /// is the lab mark object, and screen map and class-division steps receive the whole array.
    /// </summary>
    public GameObject[] enableObjs;
    /// <summary>
    /// Slot meanings depend on the branch: [0] goes to skin, pvp and skill lab steps, and the skill
    /// tree step needs [0], [1] (with a UISkillNodeSet) and [2].
    /// </summary>
    public GameObject[] activeObjs;
    public TUIKey[] tuikeys;
    public GameObject backButton;

    public Transform root;
    /// <summary>
    /// Unity calls OnEnable before Start, so this flag keeps the first OnEnable from running
    /// OnStart twice.
    /// </summary>
    private bool isFirst = true;
    public float parameter = 0.4f;
    void Start()
    {
        // OnStart is deferred by a tiny delay rather than called directly. The flag is cleared
        // right after, so every later OnEnable runs OnStart at once.
        Invoke("OnStart", .001f);
        isFirst = false;
    }
    void OnEnable()
    {
        if (isFirst) return;
        OnStart();
    }
    /// <summary>
    /// Returns true only when tutorial mode is on and the mark is already over. With tutorial mode
    /// off it returns false, so callers go ahead and each setup method's own guards decide.
    /// </summary>
    public static bool CheckContinue(ScriptMark screenMark)
    {
        if (!TutorialConller.Instance.tutorial) return false;
        if (ScriptMarkMgr.IsOver(screenMark)) return true;
        return false;
    }
    private void OnStart()
    {
        m_tutorialTag = screenTag;
        // A None result from resolution aborts OnStart completely, with no setup and no log.
        // Resolution is skipped when tags is null or empty.
        if (tags != null && tags.Count != 0)
        {
            switch (screenTag)
            {
                case ScriptMark.AniformPurchaseTutorial:
                    m_tutorialTag = GetMarkForSkin();
                    break;
                case ScriptMark.AniformSkinTutorial:
                    m_tutorialTag = GetAniformSkinMark();
                    break;
                case ScriptMark.ScreenSkillTreeTutorial:
                    m_tutorialTag = ScreenSkillTreeMark();
                    break;
            }
            if (m_tutorialTag == ScriptMark.None) return;
        }
        // The monster selection screen shows its activeObjs before the over check, so those
        // elements appear even once the mark is over.
        if (m_tutorialTag == ScriptMark.Screen_MonsterSelection)
        {
            SetCharacterElement();
        }
        if (CheckContinue(m_tutorialTag)) return;
        // The dispatch uses screenTag, not the resolved mark. A resolved skill-tree stage mark
        // therefore still reaches the ScreenSkillTreeTutorial branch and is passed into that
        // component's Init.
        switch (screenTag)
        {
            case ScriptMark.Screen_OpponentSelectionActiveLab:
                SetOpponentLabMarkActive();
                break;
            case ScriptMark.Screen_LevelUp:
                SetLevelUpElememts();
                break;
            case ScriptMark.AniformPurchaseTutorial:
                SetAniformElement();
                break;
            case ScriptMark.AniformSkinTutorial:
                SetAniformSkin();
                break;
            case ScriptMark.Screen_InventoryTab:
                SetInventoryElement();
                break;
            case ScriptMark.ScreenMapTutorial:
                SetScreenMapTutorialElement();
                break;
            case ScriptMark.ClassDivsionOneTutorial:
                SetClassDivisionOneElement();
                break;
            case ScriptMark.ClassDivsionTwoTutorial:
                SetClassDivisionTwoElement();
                break;
            case ScriptMark.TutorialSocialOpponentScreen:
                SetTutorialSocial(TutorialSocial.TutorialSocialType.ScreenOpponentSelect);
                break;
            case ScriptMark.TutorialSocialMainScreen:
                SetTutorialSocial(TutorialSocial.TutorialSocialType.ScreenMain);
                break;
            case ScriptMark.TutorialSocialSettingScreen:
                SetTutorialSocial(TutorialSocial.TutorialSocialType.ScreenSetting);
                break;
            case ScriptMark.TutorialLeaderBoardOpponentScreen:
                SetTutorialLeaderBoard(TutorialLeaderBoard.TutorialLeaderBoardType.ScreenOpponentSelect);
                break;
            case ScriptMark.TutorialLeaderBoardMainScreen:
                SetTutorialLeaderBoard(TutorialLeaderBoard.TutorialLeaderBoardType.ScreenMain);
                break;
            case ScriptMark.TutorialLeaderBoardScreen:
                SetTutorialLeaderBoard(TutorialLeaderBoard.TutorialLeaderBoardType.ScreenLeaderBoard);
                break;
            case ScriptMark.PracticeFightOver:
                SetPracticeFightFilter();
                break;
            case ScriptMark.TutorialElement:
                SetTutorialElement();
                break;
            case ScriptMark.TutorialMission:
                SetTutorialMission();
                break;
            case ScriptMark.SkillGeneLabIntro:
                StartSkillLabTutorial();
                break;
            case ScriptMark.ScreenSkillTreeTutorial:
                StartScreenSkillTutorial();
                break;
            case ScriptMark.pvp_unlocked:
                TutorialForPvp();
                break;
            case ScriptMark.TutorialAniformSkin:
                TutorialForAniformSkin();
                break;
            // Any screenTag without a branch here logs an error naming the resolved mark and this
            // GameObject.
            default:
                CLog.LogError("Not support this ScriptMark: " + m_tutorialTag + " at: " + this.gameObject.name);
                break;
        }
    }
    //只允许A按键
    void OnlyUseButton_A()
    {
        // The filter stays in force until ControllerMgr.CloseKeyFilter is called, which OnDisable
        // does.
        ControllerMgr.SetKeyFilter(new List<int> { 0 });
    }
    void OnDisable()
    {
        // When the mark is over in tutorial mode, nothing is undone. Otherwise the key filter is
        // cleared and every TUIKey and its icon sprite is re-enabled.
        if (CheckContinue(m_tutorialTag)) return;
        ControllerMgr.CloseKeyFilter();
        SetTuikeySprite(true);
    }
    /// <summary>
    /// 人物界面元素
    /// </summary>
    private void SetCharacterElement()
    {
        SetGameobjsActive(true);
    }
    /// <summary>
    /// Shared end step for several callbacks: sets the resolved mark over, then hides all
    /// activeObjs.
    /// </summary>
    private void SetNormalDisable()
    {
        SignPlayerFlag();
        SetGameobjsActive(false);
    }
    /// <summary>
    /// 升级教程
    /// </summary>
    private void SetLevelUpElememts()
    {
        // A fresh LevelUpTutorial is added on every entry. Its callback sets the mark over and
        // destroys it.
        LevelUpTutorial tutorial = this.gameObject.AddComponent<LevelUpTutorial>();
        tutorial.callBack = SetLevelUpDisable;
    }
    private void SetLevelUpDisable()
    {
        SignPlayerFlag();
        LevelUpTutorial comp = this.gameObject.GetComponent<LevelUpTutorial>();
        if (comp != null)
        {
            Object.Destroy(comp);
        }
    }
    /// <summary>
    /// 对战安尼培养标记启动
    /// </summary>
    GameObject SetOpponentLabMarkActive()
    {
        // The lab mark is considered only after Screen_OpponentSelection1 is over. Returns the
        // shown object, or null.
        if (!ScriptMarkMgr.IsOver(ScriptMark.Screen_OpponentSelection1))
        {
            return null;
        }
        return SetOpponentLabMark(ScriptMark.Screen_AniformTab);
    }
    private GameObject SetOpponentLabMark(ScriptMark mark)
    {
        // enableObjs[1] is shown while Screen_AniformTab is not over and hidden once it is. For
        // example, with Screen_AniformTab over the object is hidden and null is returned. Fewer
        // than two entries changes nothing.
        bool active = !ScriptMarkMgr.IsOver(mark);
        if (enableObjs == null || enableObjs.Length < 2)
        {
            return null;
        }
        GameObject obj = enableObjs[1];
        if (active)
        {
            if (obj != null) obj.SetActive(true);
            return obj;
        }
        else
        {
            if (obj != null) obj.SetActive(false);
            return null;
        }
    }
    private void SetGameobjsActive(bool active)
    {
        if (activeObjs == null || activeObjs.Length == 0) return;
        foreach (GameObject obj in activeObjs)
        {
            obj.SetActive(active);
        }
    }
    /// <summary>
    /// Toggles every BoxCollider under each enableObjs entry; the true argument to
    /// GetComponentsInChildren includes inactive children.
    /// </summary>
    private void SetPartColliderEnable(bool enable)
    {
        if (enableObjs == null || enableObjs.Length == 0) return;
        foreach (GameObject obj in enableObjs)
        {
            SetAllColliderEnable(obj.transform, enable);
        }
    }
    void SetAllColliderEnable(Transform trans, bool enable)
    {
        BoxCollider[] col = trans.GetComponentsInChildren<BoxCollider>(true);
        if (col == null || col.Length == 0)
            return;
        foreach (BoxCollider child in col)
        {
            child.enabled = enable;
        }
    }
    /// <summary>
    /// Returns None once SkinTutorial progress is above 2. Otherwise it walks tags in order,
    /// setting each non-matching tag over until it meets the class-division purchase mark, which it
    /// returns. For example, with tags [A, B, C] and mark C, A and B are set over and C is
    /// returned. If the mark is absent, every tag is set over and None is returned.
    /// </summary>
    ScriptMark GetMarkForSkin()
    {
        if (SkinTutorial.SkinTutorialProgress > 2) return ScriptMark.None;
        ScriptMark skinMark = SkinTutorial.GetAniformPurchaseMarkByClassDivision(PlayerDataMgr.Instance.ClassDivision);
        if (skinMark == ScriptMark.None) return ScriptMark.None;
        for (int i = 0; i < tags.Count; i++)
        {
            if (skinMark == tags[i]) return skinMark;
            ScriptMarkMgr.SetOver(tags[i]);
        }
        return ScriptMark.None;
    }

    /// <summary>
    /// Yields a mark only when progress is exactly 3 and the class-division skin mark is
    /// AniformBetaSkin; anything else gives None.
    /// </summary>
    ScriptMark GetAniformSkinMark()
    {
        if (SkinTutorial.SkinTutorialProgress != 3) return ScriptMark.None;
        ScriptMark markForSkin = SkinTutorial.GetAniformSkinMarkByClassDivision(PlayerDataMgr.Instance.ClassDivision);
        if (markForSkin != ScriptMark.AniformBetaSkin)
            return ScriptMark.None;
        return markForSkin;
    }
    /// <summary>
    /// Progress is set to 2 before the component is added. The beta flag is true only when the
    /// resolved mark is AniformPurchaseBetaTutorial. The mark is ended at setup time rather than in
    /// the callback.
    /// </summary>
    private void SetAniformElement()
    {
        CharacterInfoPanel prev = this.gameObject.GetComponent<CharacterInfoPanel>();
        SkinTutorial.SkinTutorialProgress = 2;
        AniformTutorial tut = this.gameObject.AddComponent<AniformTutorial>();
        tut.Init(prev, enableObjs[0], m_tutorialTag == ScriptMark.AniformPurchaseBetaTutorial, DisableAniformElement);
        SkinTutorial.OverTutorialMark(m_tutorialTag);
    }
    /// <summary>
    /// The end callback only disables AniformTutorial and leaves it attached.
    /// </summary>
    void DisableAniformElement()
    {
        AniformTutorial tut = this.gameObject.GetComponent<AniformTutorial>();
        if (tut != null)
        {
            tut.enabled = false;
        }
    }
    /// <summary>
    /// AniformBetaSkin and screenTag are set over right at setup. The callback only removes the
    /// component.
    /// </summary>
    private void SetAniformSkin()
    {
        AniformSkinTutorial aniformSkinTutorial = this.gameObject.AddComponent<AniformSkinTutorial>();
        aniformSkinTutorial.Init(activeObjs[0], OnAniformSkinFinished);
        SkinTutorial.OverTutorialMark(ScriptMark.AniformBetaSkin);
        ScriptMarkMgr.SetOver(screenTag);
    }
    void OnAniformSkinFinished()
    {
        AniformSkinTutorial aniformSkinTutorial = this.gameObject.GetComponent<AniformSkinTutorial>();
        if (aniformSkinTutorial != null)
        {
            Object.Destroy(aniformSkinTutorial);
        }
    }
    private void SetInventoryElement()
    {
        InventoryTutorial stale = this.gameObject.GetComponent<InventoryTutorial>(); // left inert by OnDisable
        if (stale != null) Object.Destroy(stale);
        InventoryTutorial tutorial = this.gameObject.AddComponent<InventoryTutorial>();
        tutorial.callBack = DisableInventoryElement;
    }
    /// <summary>
    /// End step: sets the mark over and hides activeObjs, then disables InventoryTutorial without
    /// destroying it.
    /// </summary>
    private void DisableInventoryElement()
    {
        SetNormalDisable();
        InventoryTutorial comp = this.gameObject.GetComponent<InventoryTutorial>();
        if (comp != null)
        {
            comp.enabled = false;
        }
    }
    /// <summary>
    /// Follows the inventory pattern, but its end callback also destroys the StoreTutorial.
    /// </summary>
    private void SetStoreElement()
    {
        StoreTutorial tutorial = this.gameObject.AddComponent<StoreTutorial>();
        tutorial.callBack = DisableStoreElement;
    }
    private void DisableStoreElement()
    {
        SetNormalDisable();
        StoreTutorial comp = this.gameObject.GetComponent<StoreTutorial>();
        if (comp != null)
        {
            comp.enabled = false;
            Object.DestroyObject(comp);
        }
    }

    private void SetScreenMapTutorialElement()
    {
        // An existing ScreenMapTutorial is kept when the screen is re-enabled, so only one
        // instance is ever added here.
        if (this.gameObject.GetComponent<ScreenMapTutorial>() != null) return;
        ScreenMapTutorial tutorial = this.gameObject.AddComponent<ScreenMapTutorial>();
        tutorial.obj = enableObjs;
        tutorial.callBack = DisableScreenMapTutorialElement;
    }
    private void DisableScreenMapTutorialElement()
    {
        SetNormalDisable();
    }

    private void SetClassDivisionOneElement()
    {
        // One instance only. The whole enableObjs array is handed over as arrowObjSize.
        if (this.gameObject.GetComponent<ClassDivsionOneTutorial>() != null) return;
        ClassDivsionOneTutorial tutorial = this.gameObject.AddComponent<ClassDivsionOneTutorial>();
        tutorial.arrowObjSize = enableObjs;
        tutorial.callBack = DisableClassDivisionOneElement;
    }
    private void DisableClassDivisionOneElement()
    {
        SetNormalDisable();
        ClassDivsionOneTutorial comp = this.gameObject.GetComponent<ClassDivsionOneTutorial>();
        if (comp != null)
        {
            comp.enabled = false;
            Object.DestroyObject(comp);
        }
    }
    

    private void SetClassDivisionTwoElement()
    {
        // Same single-instance guard and array hand-off as the division-one step.
        if (this.gameObject.GetComponent<ClassDivsionTwoTutorial>() != null) return;
        ClassDivsionTwoTutorial tutorial = this.gameObject.AddComponent<ClassDivsionTwoTutorial>();
        tutorial.arrowObjSize = enableObjs;
        tutorial.callBack = DisableClassDivisionTwoElement;
    }
    private void DisableClassDivisionTwoElement()
    {
        SetNormalDisable();
        ClassDivsionTwoTutorial comp = this.gameObject.GetComponent<ClassDivsionTwoTutorial>();
        if (comp != null)
        {
            comp.enabled = false;
            Object.DestroyObject(comp);
        }
    }
   

    /// <summary>
    /// 修改玩家标志位
    /// </summary>
    private void SignPlayerFlag()
    {
        // Uses the resolved m_tutorialTag, not screenTag.
        ScriptMarkMgr.SetOver(m_tutorialTag);
    }
    private void SetTuikeySprite(bool tuiKeyEnable)
    {
        // For each non-null key, toggles the UISprite on the child named IconControlLabel under
        // its iconObj, when present, and then the key itself.
        if (tuikeys == null || tuikeys.Length == 0) return;
        foreach (TUIKey key in tuikeys)
        {
            if (key == null)
                continue;

            if (key.iconObj != null)
            {
                Transform iconControllerLabel = key.iconObj.transform.FindChild("IconControlLabel");
                if (iconControllerLabel != null)
                {
                    UISprite iconSpirte = iconControllerLabel.GetComponent<UISprite>();
                    iconSpirte.enabled = tuiKeyEnable;
                }
            }

            key.enabled = tuiKeyEnable;
        }
    }

    private void SetTutorialSocial(TutorialSocial.TutorialSocialType type)
    {
        // Needs the SocialToturial event flag and no TutorialSocial already present. inited is set
        // only after type and the callback are assigned.
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.SocialToturial))
        {
            return;
        }
        if (this.gameObject.GetComponent<TutorialSocial>() != null)
        {
            return;
        }
        TutorialSocial tutorial = this.gameObject.AddComponent<TutorialSocial>();
        tutorial.type = type;
        tutorial.destoryCallback = DisabelTutorialSocial;
        tutorial.inited = true;
    }

    private void DisabelTutorialSocial()
    {
        TutorialSocial component = this.gameObject.GetComponent<TutorialSocial>();
        if( component != null )
        {
            component.enabled = false;
            Object.DestroyObject(component);
        }
    }

    private void SetTutorialLeaderBoard(TutorialLeaderBoard.TutorialLeaderBoardType type)
    {
        // Needs the LeaderBoardToturial event flag and allows one instance. It is set up in the
        // same order as the social step.
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.LeaderBoardToturial))
        {
            return;
        }
        if (this.gameObject.GetComponent<TutorialLeaderBoard>() != null)
        {
            return;
        }
        TutorialLeaderBoard tutorial = this.gameObject.AddComponent<TutorialLeaderBoard>();
        tutorial.type = type;
        tutorial.destoryCallback = DisabelTutorialLeaderBoard;
        tutorial.inited = true;
    }

    private void DisabelTutorialLeaderBoard()
    {
        TutorialLeaderBoard component = this.gameObject.GetComponent<TutorialLeaderBoard>();
        if (component != null)
        {
            component.enabled = false;
            Object.DestroyObject(component);
        }
    }

    private void SetPracticeFightFilter()
    {
        // Needs the Practice_Fight_Start flag. It is added once and gets no callback, so this
        // class never removes it.
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Start))
        {
            return;
        }
        if (this.gameObject.GetComponent<PracticeFightFilter>() != null)
        {
            return;
        }
        PracticeFightFilter tutorial = this.gameObject.AddComponent<PracticeFightFilter>();
    }
    
    /// <summary>
    /// 界面迁移教程
    /// </summary>
    void SetTutorialElement()
    {
        // One instance only. Its callback sets the mark over, hides activeObjs and destroys the
        // component.
        if (this.gameObject.GetComponent<TutorialElement>() != null)
            return;
        TutorialElement tutorial = this.gameObject.AddComponent<TutorialElement>();
        tutorial.callback = DisableSetTutorialElement;
    }

    void DisableSetTutorialElement()
    {
        SetNormalDisable();
        TutorialElement comp = this.gameObject.GetComponent<TutorialElement>();
        if (comp != null)
        {
            comp.enabled = false;
            Object.DestroyObject(comp);
        }
    }


    //任务引导
    private void SetTutorialMission()
    {
        //检查当前标志已经完成则不开启引导
        if ((null != this.gameObject.GetComponent<TutorialMission>())) { return; }

        // Checked after the duplicate guard. The mission component gets no callback from this
        // class.
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.MissionTutorialStart))
        {
            return;
        }
        TutorialMission tutorial = this.gameObject.AddComponent<TutorialMission>();
    }

    void StartSkillLabTutorial()
    {
        PlayerDataMgr player = PlayerDataMgr.Instance;
        // Skipped once the gene is equipped, and only runs once the SkillGene flag is set.
        // activeObjs[0] is expected to carry a NavigationMenuMgr.
        if (player.GetEventFlag(TutorialEventFlag.SkillTree_Gene_Equipped)) return;
        if (!player.GetEventFlag(TutorialEventFlag.SkillGene)) return;
        SkillTutorial stale = this.gameObject.GetComponent<SkillTutorial>(); // left inert by OnDisable
        if (stale != null) Object.Destroy(stale);
        SkillTutorial skillTutorial = this.gameObject.AddComponent<SkillTutorial>();
        skillTutorial.Init(activeObjs[0].GetComponent<NavigationMenuMgr>(), DisableSkillLabTutorial, enableObjs[0]);
    }

    /// <summary>
    /// Removes SkillTutorial without setting any mark over.
    /// </summary>
    void DisableSkillLabTutorial()
    {
        SkillTutorial comp = this.gameObject.GetComponent<SkillTutorial>();
        if (comp != null)
        {
            comp.enabled = false;
            Object.DestroyObject(comp);
        }
    }

    /// <summary>
    /// Checks stages from the latest flag down: SkillSpecial, then SkillCombo, then SkillGene. The
    /// special and combo stages also need the previous node active and SkillPoint above 0. A stage
    /// returns None once its equipped flag is set or its own node is active. For example, with
    /// SkillCombo set, node 0 active, SkillPoint 1, node 1 inactive and the combo flag unset, it
    /// returns ScreenTutorialSkillCombo.
    /// </summary>
    ScriptMark ScreenSkillTreeMark()
    {
        PlayerDataMgr player = PlayerDataMgr.Instance;
        var characterData = player.CurrentCharacterWrapper;
        SkillTree tree = characterData.skillTree;
        if (player.GetEventFlag(TutorialEventFlag.SkillSpecial))
        {
            SkillNode nodeCombo = tree.GetNodeByIndex(1);
            if (nodeCombo == null || !nodeCombo.IsActive() || tree.SkillPoint <= 0) return ScriptMark.None;
            SkillNode nodeSpecial = tree.GetNodeByIndex(2);
            bool completeTutorial = (player.GetEventFlag(TutorialEventFlag.SkillTree_Special_Equipped) || (nodeSpecial != null && nodeSpecial.IsActive()));
            return (completeTutorial ? ScriptMark.None : ScriptMark.ScreenTutorialSkiilSpecial);
        }
        else if (player.GetEventFlag(TutorialEventFlag.SkillCombo))
        {
            SkillNode nodeGene = tree.GetNodeByIndex(0);
            if (nodeGene == null || !nodeGene.IsActive() || tree.SkillPoint <= 0) return ScriptMark.None;
            SkillNode nodeCombo = tree.GetNodeByIndex(1);
            bool completeTutorial = (player.GetEventFlag(TutorialEventFlag.SkillTree_Combo_Equipped) || (nodeCombo != null && nodeCombo.IsActive()));
            return (completeTutorial ? ScriptMark.None : ScriptMark.ScreenTutorialSkillCombo);
        }
        else if (player.GetEventFlag(TutorialEventFlag.SkillGene))
        {
            SkillNode nodeGene = tree.GetNodeByIndex(0);
            bool completeTutorial = (player.GetEventFlag(TutorialEventFlag.SkillTree_Gene_Equipped) || (nodeGene != null && nodeGene.IsActive()));
            return (completeTutorial ? ScriptMark.None : ScriptMark.ScreenTutorialSkillGene);
        }
        return ScriptMark.None;
    }

    void StartScreenSkillTutorial()
    {
        // No single-instance guard here. The resolved stage mark tells the component which node to
        // teach.
        ScreenSkillTutorial tutorial = this.gameObject.AddComponent<ScreenSkillTutorial>();
        UISkillNodeSet skillNodeSet = activeObjs[1].GetComponent<UISkillNodeSet>();
        tutorial.Init(m_tutorialTag, activeObjs[0], skillNodeSet, activeObjs[2], DisableScreenSkillTutorial);
    }

    void DisableScreenSkillTutorial()
    {
        ScreenSkillTutorial comp = this.gameObject.GetComponent<ScreenSkillTutorial>();
        if (comp != null)
        {
            comp.enabled = false;
            Object.DestroyObject(comp);
        }
    }

    /// <summary>
    /// Needs the Pvp flag and allows one instance. The end callback destroys it and sets screenTag
    /// over.
    /// </summary>
    void TutorialForPvp()
    {
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Pvp))
        {
            return;
        }
        if (this.gameObject.GetComponent<PvpTutorial>() != null) return;
        PvpTutorial tutorial = this.gameObject.AddComponent<PvpTutorial>();
        tutorial.Init(activeObjs[0], OnPvpTutorialFinished);
    }

    void OnPvpTutorialFinished()
    {
        PvpTutorial tutorial = this.gameObject.GetComponent<PvpTutorial>();
        if (tutorial != null)
        {
            Object.Destroy(tutorial);
        }
        ScriptMarkMgr.SetOver(screenTag);
    }

    /// <summary>
    /// Adds no component. It only sets screenTag over once AniformPurchaseBetaTutorial is over.
    /// </summary>
    void TutorialForAniformSkin()
    {
        if (!ScriptMarkMgr.IsOver(ScriptMark.AniformPurchaseBetaTutorial))
            return;
        ScriptMarkMgr.SetOver(screenTag);
    }
}
