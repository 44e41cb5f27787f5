/*
 * Drives the character-creation screen: it shows a 3D preview of the chosen monster with its
 * stats, element, price and a random nickname, and handles the server's reply to the create
 * request. Picking a card calls ChangeMonster, which slides the info widgets off to the right.
 * When the last slide-out tween ends, OnMoveComplete fills them for the new pick, reloads the
 * preview and slides them back in. Start and OnEnable lay the text out per language. Nicknames
 * travel as one int, family index in the high 16 bits and given index in the low 16, and the
 * static FormatToName helpers turn such an int back into localized text.
 */
using System.Collections.Generic;
using ErrorCode = com.belnera.smash.proto.ErrorCode;
using Message = com.belnera.smash.proto.Message;
using MessageId = com.belnera.smash.proto.MessageId;
using ResourceType = com.belnera.smash.proto.ResourceType;
using UnityEngine;

public class InitMonsterObject : MonoBehaviour
{
    public delegate void SelectedItemObjChangedHandler(int objIndex);

    /// <summary>
    /// Set in Awake, so it refers to the latest instance to wake.
    /// </summary>
    private static InitMonsterObject s_instance;
    public UISlider strength;
    public UISlider defense;
    public UISlider agility;
    public UILabel monsterName;
    public UILabel monsterDesc;
    public UILabel monterIntroduce;
    public UINavigableScreen screen;
    /// <summary>
    /// Passed with previewCameraRect to PreviewStage.Show each time the screen is enabled.
    /// </summary>
    public float previewScale = 1.25f;
    public float previewAngle = 0.03f;
    public Rect previewCameraRect;
    public GameObject monsterInfoDialog;
    public GameObject propertys;
    public GameObject propertyLabels;
    public event SelectedItemObjChangedHandler OnSelectedItemObjChanged;
    public GameObject element;
    public UISprite elementSprite;
    public GameObject conformButton;
    public UIInput nickName;
    private int m_currentSelectOnjIndex;
    public float continuousInterval = 0.1f;
    public float continuousTriggerTime = 0.5f;
    /// <summary>
    /// Packed result of the last RandomNickName call (family index &lt;&lt; 16 | given index);
    /// being static, it outlives this component.
    /// </summary>
    public static int nickNameInteger = 0;
    /// <summary>
    /// Resting position of propertyLabels captured in Start; RightMoveOut pushes the labels to x
    /// 1000 and RightMoveIn tweens them back here.
    /// </summary>
    private Vector3 propertyLabelPos;

    public UIMoneys uiMoneys;
    public GameObject objPrices;
    public UILabel uiSoftCurrency;
    public UILabel uiHardCurrency;
    public UIGrid uiPriceGrid;
    public GameObject objBackButton;
    /// <summary>
    /// Set at the end of Start. On the first activation Unity runs OnEnable before Start, and Start
    /// does the language layout itself, so OnEnable repeats it only on later activations.
    /// </summary>
    private bool m_isStarted = false;
    /// <summary>
    /// True between OnEnable and OnDisable; ChangeCharacter loads models into the preview only
    /// while it is set.
    /// </summary>
    private bool stageIsShow;
    /// <summary>
    /// Raised by MonsterSelectCallBack after the server has accepted the new character.
    /// </summary>
    public static event System.Action onCharacterCreatSuccess;
    public System.Action onCharacterNameFresh;

    public static InitMonsterObject Instance
    {
        get
        {
            return s_instance;
        }
    }

    private void Awake()
    {
        s_instance = this;
    }

    /// <summary>
    /// Runs on every activation: it opens the preview stage and loads a default model before any
    /// card is picked, refreshes money, shows the back button only when
    /// InitMonsterMgr.jumpFromViewCharacter is set, and rolls a nickname.
    /// </summary>
    private void OnEnable()
    {
        SkinTutorial.SkinTutorialProgress = 3;
        PreviewStage.Instance.Show(previewCameraRect, previewScale, GameQualities.LargeModelResolution);
        PreviewStage.Instance.LoadCharacter(2, 2);
        stageIsShow = true;
        if (m_isStarted)
        {
            if (Localization.instance.currentLanguage == "English")
            {
                monsterDesc.transform.localPosition = new Vector3(-80f, -49, 0);
                monsterDesc.lineWidth = 300;
            }
            else
            {
                monsterDesc.transform.localPosition = new Vector3(-30f, -49, 0);
                monsterDesc.lineWidth = 250;
            }
        }
        RefreshMoneys();
        objBackButton.SetActive(InitMonsterMgr.jumpFromViewCharacter);
        // Called here for its side effect of setting nickNameInteger; the returned text is not
        // written into nickName.
        RandomNickName();
    }

    private void Start()
    {
        // Controller input stays filtered until OnMoveComplete schedules CloseKeyFilter.
        ControllerMgr.SetKeyFilterExcludeAll();
        // Saved before any tween moves the labels, so RightMoveIn has a position to return them
        // to.
        propertyLabelPos = propertyLabels.transform.localPosition;
        UILabel agilityLabel = propertyLabels.transform.FindChild("AGILITY").GetComponent<UILabel>();
        UILabel defenseLabel = propertyLabels.transform.FindChild("DEFENSE").GetComponent<UILabel>();
        UILabel strengthLabel = propertyLabels.transform.FindChild("STRENGTH").GetComponent<UILabel>();
        // English gets a wider description (300 instead of 250) placed further left, and
        // stat-label offsets of -110,-8 instead of -60,-6.
        if (Localization.instance.currentLanguage == "English")
        {
            monsterDesc.transform.localPosition = new Vector3(-80f, -49, 0);
            monsterDesc.lineWidth = 300;
            agilityLabel.GetComponent<UIAnchor>().pixelOffset.x = -110;
            agilityLabel.GetComponent<UIAnchor>().pixelOffset.y = -8;
            defenseLabel.GetComponent<UIAnchor>().pixelOffset.x = -110;
            defenseLabel.GetComponent<UIAnchor>().pixelOffset.y = -8;
            strengthLabel.GetComponent<UIAnchor>().pixelOffset.x = -110;
            strengthLabel.GetComponent<UIAnchor>().pixelOffset.y = -8;
        }
        else
        {
            monsterDesc.transform.localPosition = new Vector3(-30f, -49, 0);
            monsterDesc.lineWidth = 250;
            agilityLabel.GetComponent<UIAnchor>().pixelOffset.x = -60;
            agilityLabel.GetComponent<UIAnchor>().pixelOffset.y = -6;
            defenseLabel.GetComponent<UIAnchor>().pixelOffset.x = -60;
            defenseLabel.GetComponent<UIAnchor>().pixelOffset.y = -6;
            strengthLabel.GetComponent<UIAnchor>().pixelOffset.x = -60;
            strengthLabel.GetComponent<UIAnchor>().pixelOffset.y = -6;
        }
        m_isStarted = true;
    }
    
    /// <summary>
    /// Rolls a new name into the nickName input, logs the event and notifies onCharacterNameFresh
    /// listeners; OnMoveComplete calls it on every selection change.
    /// </summary>
    public void RefrushNickName()
    {
        nickName.text = RandomNickName();
        EventLogger.logEvent("Refresh Character Name");
        if (onCharacterNameFresh != null)
        {
            onCharacterNameFresh();
        }
    }

    private string RandomNickName()
    {
        // Integer Random.Range excludes its upper bound, so the family index is 1 to 57 and the
        // given index 1 to 59; both feed the Family_Name_N and Given_Name_N keys.
        int familyIndex = Random.Range(1, 58);
        int givenIndex = Random.Range(1, 60);
        nickNameInteger = FormatUserNameInteger(familyIndex, givenIndex);
        FormatToNameIds(nickNameInteger);
        // The localized Name_Complete string is used as a format, with the family name as {0} and
        // the given name as {1}.
        return string.Format(Localization.Localize("Name_Complete"),
            Localization.Localize("Family_Name_" + familyIndex), 
            Localization.Localize("Given_Name_" + givenIndex));
    }

    /// <summary>
    /// Packs two indices into one int, family in the high 16 bits and given in the low 16. Example:
    /// family 5 and given 12 give 5 &lt;&lt; 16 | 12 = 327692. A given index of 65536 or more would
    /// run into the family bits.
    /// </summary>
    public static int FormatUserNameInteger(int familyNameIndex, int givenNameIndex)
    {
        return (familyNameIndex << 16 | givenNameIndex);
    }

    /// <summary>
    /// Inverse of FormatUserNameInteger. For 327692, masking with 0xFFFF0000 and shifting right 16
    /// yields 5, and masking with 0xFFFF yields 12. The array always has two elements.
    /// </summary>
    private static int[] FormatToNameIds(int userNameInteger)
    {
        int mask = (int)ushort.MaxValue;
        int[] nameIds = new int[2];
        nameIds[0] = ((userNameInteger & (mask << 16)) >> 16);
        nameIds[1] = (userNameInteger & mask);
        return nameIds;
    }

    public static string FormatToName(int userNameInteger)
    {
        return FormatToName(userNameInteger, "Name_Complete");
    }

    /// <summary>
    /// Returns the "*****" placeholder when formatKey localizes to itself; otherwise it fills the
    /// format with the localized family and given names.
    /// </summary>
    public static string FormatToName(int userNameInteger, string formatKey)
    {
        string[] nameComponents = FormatToNames(userNameInteger);
        if (nameComponents == null ||
                nameComponents.Length != 2 ||
                Localization.Localize(formatKey) == formatKey)
        {
            return "*****";
        }
        return string.Format(Localization.Localize(formatKey), nameComponents[0], nameComponents[1]);
    }

    /// <summary>
    /// Each half is looked up under the same Family_Name_N and Given_Name_N keys that
    /// RandomNickName uses.
    /// </summary>
    public static string[] FormatToNames(int userNameInteger)
    {
        int[] nameIds = FormatToNameIds(userNameInteger);
        if (nameIds == null || nameIds.Length != 2)
        {
            return null;
        }
        string[] nameStrs = new string[2];
        nameStrs[0] = Localization.Localize("Family_Name_" + nameIds[0]);
        nameStrs[1] = Localization.Localize("Given_Name_" + nameIds[1]);
        return nameStrs;
    }

    /// <summary>
    /// Tears the screen down: it hides and unloads the preview, resets the selection to index 0
    /// with skin 1, drops the create-request error handler and destroys the parent object, so
    /// disabling this panel removes the whole screen hierarchy.
    /// </summary>
    private void OnDisable()
    {
        PreviewStage.Instance.Hide();
        PreviewStage.Instance.UnloadCharacter(true);
        stageIsShow = false;
        selectedMonsterIndex = 0;
        selectedMonsterSkin = 1;
        NetworkClient.Instance.UnregisterErrorHandler(
            MessageId.GP_CHARACTER_CREATE_REQ, HandleCharacterCreateErr);

        Destroy(transform.parent.gameObject);
        CharacterInfoPanel.comeIntoAniform = false;
    }

    public int selectedMonsterIndex;
    public int selectedMonsterSkin = 1;

    /// <summary>
    /// Records the new pick and starts the slide-out. The displayed data changes only when
    /// OnMoveComplete runs, 0.5 s later.
    /// </summary>
    public void ChangeMonster(int index, int objectIndex, int skin)
    {
        m_currentSelectOnjIndex = objectIndex;
        selectedMonsterIndex = index;
        selectedMonsterSkin = skin;
        RightMoveOut();
    }

    /// <summary>
    /// Accepts every index, so CurrentCanbeSelected is always true.
    /// </summary>
    public bool CanbeSelected(int index)
    {
        return true;
    }

    public bool CurrentCanbeSelected()
    {
        return CanbeSelected(m_currentSelectOnjIndex);
    }

    /// <summary>
    /// Slides each info widget off to the right with staggered delays. The confirm button moves
    /// last and finishes at 0.5 s (0.3 s delay plus 0.2 s), after every other tween here (at most
    /// 0.4 s). Its oncomplete, sent to this GameObject, therefore calls OnMoveComplete only once
    /// every widget is off screen.
    /// </summary>
    private void RightMoveOut()
    {
        iTween.MoveTo(monsterName.gameObject, iTween.Hash(
            "position", new Vector3(600, monsterName.transform.localPosition.y, 0),
            "islocal", true, "time", 0.2f));
        iTween.MoveTo(monsterDesc.gameObject, iTween.Hash(
            "position", new Vector3(600f, monsterDesc.transform.localPosition.y, 0),
            "islocal", true, "time", 0.2f, "delay", 0.1f));
        iTween.MoveTo(propertys.gameObject, iTween.Hash(
            "position", new Vector3(600, propertys.transform.localPosition.y, 0),
            "islocal", true, "time", 0.2f, "delay", 0.2f));
        iTween.MoveTo(propertyLabels.gameObject, iTween.Hash(
            "position", new Vector3(1000,propertyLabels.transform.localPosition.y,0),
            "islocal", true, "time", 0.2f, "delay", 0.2f));
        iTween.MoveTo(element, iTween.Hash(
            "position", new Vector3(600, element.transform.localPosition.y, 0),
            "islocal", true, "time", 0.2f));

        iTween.MoveTo(conformButton.gameObject, iTween.Hash(
            "position", new Vector3(600, conformButton.transform.localPosition.y, 0),
            "islocal", true, "time", 0.2f, "delay", 0.3f,
            "oncomplete", "OnMoveComplete", "oncompletetarget", gameObject));
        iTween.MoveTo(objPrices, iTween.Hash(
            "position", new Vector3(1000f, objPrices.transform.localPosition.y, 0),
            "islocal", true, "time", 0.2f, "delay", 0.2f));
        // The intro text's parent eases up to y 700 here and back down to y 460 in RightMoveIn.
        var tp = TweenPosition.Begin(monterIntroduce.gameObject.transform.parent.gameObject, 0.4f, new Vector3(-320f, 700f, 0));
        tp.method = UITweener.Method.EaseOut;

    }

    /// <summary>
    /// Fills the hidden panel for selectedMonsterIndex, then slides it back in. Each slider is the
    /// config stat divided by the configured maximum; for example, InitialStrength 30 over
    /// maxInitStrength 60 gives 0.5. A missing stat reads as 0. All text keys are built from
    /// cfg.name.
    /// </summary>
    private void OnMoveComplete()
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(selectedMonsterIndex);
        strength.sliderValue = cfg.configCache.GetFloat("InitialStrength", 0) / MonsterMgr.Instance.configuration.maxInitStrength;
        defense.sliderValue = cfg.configCache.GetFloat("InitialHP", 0) / MonsterMgr.Instance.configuration.maxInitHP;
        agility.sliderValue = cfg.configCache.GetFloat("InitialAgility", 0) / MonsterMgr.Instance.configuration.maxInitAgility;
        monterIntroduce.text = Localization.Localize("MonsterIntro_" + cfg.name);
        monsterName.GetComponent<UILocalize>().key = "MonsterName_" + cfg.name;
        monsterDesc.GetComponent<UILocalize>().key = "MonsterDesc_" + cfg.name;
        // Localize runs right after the keys change, so the labels show the new monster's text at
        // once.
        monsterName.GetComponent<UILocalize>().Localize();
        monsterDesc.GetComponent<UILocalize>().Localize();
        elementSprite.spriteName = cfg.element;
        // Does nothing to the model if the stage has been hidden in the meantime.
        ChangeCharacter(selectedMonsterIndex, selectedMonsterSkin);
        RefreshPrices();
        if (OnSelectedItemObjChanged != null)
        {
            OnSelectedItemObjChanged(m_currentSelectOnjIndex);
        }
        RightMoveIn();
        RefrushNickName();
        // Reopens controller input 0.5 s later, which matches the longest slide-in tween (0.3 s
        // delay plus 0.2 s).
        Invoke("CloseKeyFilter", 0.5f);
    }

    private void CloseKeyFilter()
    {
        ControllerMgr.CloseKeyFilter();
    }

    NewTypeWriterEffect m_typeWriter = new NewTypeWriterEffect();
    public float duration = 0.025f;
    private void Print(string message)
    {
        if (IsInvoking("Printing"))
        {
            CancelInvoke("Printing");
        }
        m_typeWriter.SetText(message);
        InvokeRepeating("Printing", 0.2f, duration);
    }

    private void Printing()
    {
        if (m_typeWriter.IsOver())
        {
            CancelInvoke("Printing");
            return;
        }
        monterIntroduce.text = m_typeWriter.GetNextText();
    }

    /// <summary>
    /// Moves the widgets to positions hard-coded per language. Only propertyLabels returns to the
    /// position saved in Start.
    /// </summary>
    private void RightMoveIn()
    {
        iTween.MoveTo(propertyLabels.gameObject, iTween.Hash(
            "position", propertyLabelPos, "islocal", true, "time", 0.2f,
            "delay", 0.2f));
        var tp = TweenPosition.Begin(monterIntroduce.gameObject.transform.parent.gameObject, 0.4f, new Vector3(-320f, 460f, 0));

        tp.method = UITweener.Method.EaseIn;
        if (Localization.instance.currentLanguage == "English")
        {
            iTween.MoveTo(monsterName.gameObject, iTween.Hash(
                "position", new Vector3(-80f, 45f, 0f), "islocal", true,
                "time", 0.1f));

            iTween.MoveTo(monsterDesc.gameObject, iTween.Hash(
               "position", new Vector3(-80f, -49, 0f), "islocal", true,
               "time", 0.2f, "delay", 0.1f));
            iTween.MoveTo(propertys.gameObject, iTween.Hash(
                "position", new Vector3(-5f, -90, 0f), "islocal", true,
                "time", 0.2f, "delay", 0.2f));
            iTween.MoveTo(objPrices, iTween.Hash(
                "position", new Vector3(-60, -315f, 0f), "islocal", true,
                "time", 0.2f, "delay", 0.2f));
            iTween.MoveTo(conformButton.gameObject, iTween.Hash(
                "position", new Vector3(-25, -284, 0), "islocal", true,
                "time", 0.2f, "delay", 0.3f));
            iTween.MoveTo(element.gameObject, iTween.Hash(
                "position", new Vector3(0, -250, 0), "islocal", true,
                "time", 0.1f));

        }
        else
        {
            iTween.MoveTo(monsterName.gameObject, iTween.Hash(
                "position", new Vector3(-70f, 45f, 0f),"islocal", true,
                "time", 0.1f));

            iTween.MoveTo(monsterDesc.gameObject, iTween.Hash(
                "position", new Vector3(-70f, -49, 0f), "islocal", true,
                "time", 0.2f, "delay", 0.1f));
            iTween.MoveTo(propertys.gameObject, iTween.Hash(
                "position", new Vector3(-43, -90f, 0f), "islocal", true,
                "time", 0.2f, "delay", 0.2f));
            iTween.MoveTo(objPrices, iTween.Hash(
                "position", new Vector3(-50, -315f, 0f), "islocal", true,
                "time", 0.2f, "delay", 0.2f));
            iTween.MoveTo(conformButton.gameObject, iTween.Hash(
                "position", new Vector3(-15, -284, 0), "islocal", true,
                "time", 0.2f, "delay", 0.3f));
            iTween.MoveTo(element.gameObject, iTween.Hash(
                "position", new Vector3(0, -250, 0), "islocal", true,
                "time", 0.1f));
        }
    }

    public void NextSection()
    {

    }

    public void ResetSection()
    {
    }

    private void Update()
    {
    }

    private bool ButtonChangedTrueToFasle(string button, ref bool lastButtonDown)
    {
        bool isPress = ControllerMgr.GetButton(button);
        if (!isPress)
        {
            if (lastButtonDown)
            {
                lastButtonDown = isPress;
                return true;
            }
        }
        lastButtonDown = isPress;
        return false;
    }

    /// <summary>
    /// Skipped while the stage is hidden. Otherwise it loads the model and resets its rotation, so
    /// each new pick starts facing the same way.
    /// </summary>
    public void ChangeCharacter(int index,int skin)
    {
        if (stageIsShow)
        {
            PreviewStage.Instance.LoadCharacter(index,skin);
            PreviewStage.Instance.ResetRotation();
        }
    }

    public void Rotate(float angle)
    {
    }

    /// <summary>
    /// Network error hook for the create request: it offers a retry prompt and passes the failed
    /// request through as passby.
    /// </summary>
    private void HandleCharacterCreateErr(NetworkClient.RequestInfo req)
    {
        MessageBox.NetworkPrompt(Localization.Localize("Network_Fail_Common"), OnCharacterCreateReqErrorRetryPrompt, req);
    }

    /// <summary>
    /// Confirming resends the same RequestInfo; cancelling fires CreateCharacterErr on the client
    /// state machine.
    /// </summary>
    private void OnCharacterCreateReqErrorRetryPrompt(bool confirm, object passby)
    {
        if (!confirm)
        {
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.CreateCharacterErr);
            return;
        }

        NetworkClient.RequestInfo req = passby as NetworkClient.RequestInfo;
        NetworkClient.RequestServer(req);
    }

    /// <summary>
    /// Handles the server's reply to character creation. On failure it still fires
    /// CreateCharacterRsp, shows an error and sets ButtonMonsterConfirm.s_canClick again. On
    /// success it marks the practice fight as started. Unless Practice_Fight_Over is already set,
    /// it shows three trainer lines and then calls MonsterSelectCallBack; otherwise it calls
    /// MonsterSelectCallBack at once.
    /// </summary>
    public void HandleMonsterSelectRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS)
        {
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.CreateCharacterRsp);
            MessageBox.Show(Localization.Localize("InitMonster_Fail_Unknown_Error"));
            ButtonMonsterConfirm.s_canClick = true;
            return;
        }
        PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Practice_Fight_Start, true, true);
        if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over))
        {
            List<string> lines = new List<string>();
            lines.Add(Localization.Localize("Tutorial_NewWelcomeText3"));
            lines.Add(Localization.Localize("Tutorial_NewWelcomeText4"));
            lines.Add(Localization.Localize("Tutorial_NewWelcomeText5"));
            EventLogger.logEvent("Choose Aniform");
            ShowTutorialDialogMgr.CreateTrainerDialog(lines, false, 0, 0, 0, MonsterSelectCallBack);
        }
        else
        {
            MonsterSelectCallBack();
        }
    }

    /// <summary>
    /// Finishes creation: it advances the state machine, sets JumpToOpponent, reloads player data
    /// and raises onCharacterCreatSuccess.
    /// </summary>
    private void MonsterSelectCallBack()
    {
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.CreateCharacterRsp);
        InitMonsterMgr.Instance.JumpToOpponent = true;
        PlayerDataMgr.Instance.Load();
        if (onCharacterCreatSuccess != null) 
        {
            onCharacterCreatSuccess();
        }
    }

    /// <summary>
    /// InitMonsterPoolNew.Start passes its card sections here, replacing the navigation targets of
    /// the first section group.
    /// </summary>
    public void UpdateLeft(UINavigableSection[] mySections)
    {
        screen.sectionGroups[0].sections = mySections;
    }

    public void RefreshMoneys()
    {
        uiMoneys.Refresh();
    }

    /// <summary>
    /// Asks AniformShopMgr for the selected monster's prices and currency, shows pastPrice under
    /// that currency and hides the other currency's object. Any type other than SOFT_CURRENCY takes
    /// the hard-currency branch. repositionNow makes the grid lay itself out again after an entry
    /// is hidden.
    /// </summary>
    public void RefreshPrices()
    {
        int nowPrice = 0, pastPrice = 0;
        ResourceType currencyType = new ResourceType();
        AniformShopMgr.Instance.CheckPrices(this.selectedMonsterIndex, ref nowPrice, ref pastPrice, ref currencyType);
        GameObject softCurrencyObj = uiSoftCurrency.transform.parent.gameObject;
        GameObject hardCurrencyObj = uiHardCurrency.transform.parent.gameObject;
        if (currencyType == ResourceType.SOFT_CURRENCY)
        {
            ResearchUtil.RefreshSoftCurrency(uiSoftCurrency, pastPrice, softCurrencyObj);
            hardCurrencyObj.SetActive(false);
        }
        else
        {
            ResearchUtil.RefreshHardCurrency(uiHardCurrency, pastPrice, hardCurrencyObj);
            softCurrencyObj.SetActive(false);
        }
        uiPriceGrid.repositionNow = true;
    }

    /// <summary>
    /// Sets CharacterInfoPanel.FromScreenCharacterSelect before switching to the ViewCharacter
    /// screen.
    /// </summary>
    private void BackToParent()
    {
        CLog.Log("back to ViewCharacter");
        CharacterInfoPanel.FromScreenCharacterSelect = true;
        TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.ViewCharacter, false);
    }

    /// <summary>
    /// Static handler for tutorial data that ignores failed responses. It hands the tutorial
    /// opponent to FightMgr and re-enables TUIScreenMgr operations if that load returns false.
    /// Sponsor prizes are set in either case.
    /// </summary>
    public static void HandleTutorialDataRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS)
        {
            return;
        }

        var rsp = msg.body.gpToturialDataRsp;
        var charData = rsp.tutorialData;

        bool ret = FightMgr.Instance.OnOpponentCharacterDataLoaded(charData,
            OpponentMgr.Instance.CharacterDescToOpponentInfo(rsp.tutorialDesc));
        if (!ret)
        {
            TUIScreenMgr.EnableOperation();
        }

        RewardMgr.Instance.SetSponsorPrizes(rsp.sponsor_prizes);
    }
}
