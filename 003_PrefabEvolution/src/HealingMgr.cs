/*
 * Shows the current character's HP tank and stem gel count on the opponent selection screen, and
 * lets the player refill HP by holding X. While X is held, RecoverHpProcess adds 100 HP per tick
 * locally and counts one gel per tick in m_consume. On release, RecoverDeviationHp adds one more
 * step, then RecoverHpRequest sends the gel count to the server. HandleGpTankUseRsp replaces the
 * local values with the server's HP and remaining gel, and starts the fight after a short wait
 * when the request was made with fightNow.
 */
using UnityEngine;

public class HealingMgr : MonoBehaviour
{
    public UIAtlas gameItemAtlas;
    public UIAtlas gameNoneFightAtlas;
    public UISprite HpSliderAni;
    public UISprite recoverHpAni;
    public UISprite hpSlider;
    public UISprite hpBackground;
    public UISprite fightIcon;
    public UILabel hpLabel;
    public UILabel medpackLabel;
    public UILabel medpackOverLabel;

    /// <summary>
    /// Seconds between healing ticks. delay is the wait before the first tick, and
    /// CheckControlState switches it between press and release.
    /// </summary>
    private float repeat = 0.5f;
    private float delay = 0.2f;

    /// <summary>
    /// -1 means the last press did not start healing, so the release has nothing to finish.
    /// </summary>
    private int m_oldHp;
    private int m_newHp;
    /// <summary>
    /// Number of healing ticks, each counted as one stem gel; it is sent to the server as the
    /// amount used.
    /// </summary>
    private int m_consume;
    /// <summary>
    /// HP still to add after release so healing ends on a whole gel.
    /// </summary>
    private int m_deviation;
    /// <summary>
    /// HP restored per stem gel, set to 100 in OnEnable; it is also the divisor in the release and
    /// medpack-count arithmetic.
    /// </summary>
    private int m_medpackValue;
    private float m_speed;
    /// <summary>
    /// True while the player's healing drives the slider and label through tweens, so UpdateTank
    /// stops overwriting them until the server answers.
    /// </summary>
    private bool m_manually;
    private bool m_fightNow;
    /// <summary>
    /// Set when X is pressed at full HP, so the release only hides the animation and
    /// RecoverHpRequest sends nothing.
    /// </summary>
    private bool m_isfull;

    public bool inUse = true;
    public bool checkOnOff = true;

    private const float RECOVERSPEED = 100.0f;
    private const string REDHP = "hp_opponent_selection_tankhalf";
    private const string DEFAULTHP = "hp_opponent_selection_tank";
    private const string FIST = "mainscreen_menu_icon01";
    private const string MEDPACK = "item_160_medpack1";
    private const string EMPTYHPBASE = "hp_opponent_selection_baseEmpty";
    private const string DEFAULTHPBASE = "hp_opponent_selection_base";

    private CharacterDataWrapper character;

    private bool m_isHealing;
    public bool IsHealing
    {
        get
        {
            return m_isHealing;
        }
    }

    private int m_requireHp;
    public int RequreHp
    {
        get
        {
            return m_requireHp;
        }
    }

    /// <summary>
    /// HP still available from owned gel: StemGel * 100 at enable, lowered by 100 on every tick.
    /// </summary>
    private int m_medpackCapacity;
    public int MedpackCapacity
    {
        get
        {
            return m_medpackCapacity;
        }
    }

    private int m_needCount;
    public int NeedCount
    {
        get
        {
            return m_needCount;
        }
    }

    private static HealingMgr m_instance;
    public static HealingMgr Instance
    {
        get
        {
            return m_instance;
        }
    }

    void Awake()
    {
        m_instance = this;
        inUse = true;
        character = PlayerDataMgr.Instance.CurrentCharacterWrapper;
    }

    void Update()
    {
        if (inUse)
        {
            CheckControlState();
        }
        UpdateTank();
    }

    void CheckControlState()
    {
        if (!checkOnOff || TUIScreenMgr.Instance.GetCurrentScreen() != UIObjects.UIScreen.OpponentSelection)
            return;

        if (BusyIndicator.IsShowingBlockedIndicator())
            return;

        if (ControllerMgr.GetButtonDown(ControllerMgr.ButtonEnum.X))
        {
            // The first wait is longer on press than on release; the release branch waits 0.2 s
            // before the final top-up.
            delay = 0.5f;
            RecoveringHp(true);
            SoundMgr.PlayClickButtonSound();
        }
        if (ControllerMgr.GetButtonUp(ControllerMgr.ButtonEnum.X))
        {
            delay = 0.2f;
            RecoveringHp(false);
        }
    }

    void UpdateTank()
    {
        if (character == null)
        {
            return;
        }

        // Below the configured HP rate, the fight icon becomes a medpack and the number of gel
        // needed is shown.
        if (character.HPRate < FightMgr.Instance.configuration.hpRateRequirement)
        {
            CannotFightCondition();
        }
        else
        {
            CanFightCondition();
        }

        // Only applies outside manual healing; during healing the tweens started in IncreaseHp
        // drive these widgets.
        if (!m_manually)
        {
            hpSlider.fillAmount = character.HPRate;
            HpSliderAni.fillAmount = character.HPRate;
            hpLabel.text = character.runtime.hp.ToString() + "/" + character.runtime.properties.totalHP.ToString();

        }
        // The background switches to its empty variant when no stem gel is left.
        hpBackground.spriteName = PlayerDataMgr.Instance.StemGel <= 0 ? EMPTYHPBASE : DEFAULTHPBASE;

    }
    public void RecoveringHp(bool isRecovering)
    {
        SoundEffectConfiguration see = UIObjects.Instance.soundsEffectCfg;
        if (isRecovering)
        {
            m_oldHp = -1;

            if (character == null)
            {
                return;
            }

            if (m_isHealing)
            {
                return;
            }

            // With no gel left and HP not full, the player is prompted to buy stem gel instead of
            // healing.
            if (m_medpackCapacity <= 0 && character.runtime.hp < character.runtime.properties.totalHP)
            {
                CheckMedPack();
                return;
            }

            // Full HP with gel left shows the animation and marks the tank full, so the release
            // only hides it.
            if (character.runtime.hp >= character.runtime.properties.totalHP && m_medpackCapacity > 0)
            {
                NGUITools.SetActive(recoverHpAni.gameObject, true);
                SoundMgr.StopLoopSound();
                m_isfull = true;
                return;
            }

            if (m_medpackCapacity <= 0)
            {
                return;
            }

            m_manually = true;

            m_isfull = false;

            m_oldHp = character.HP;

            m_consume = 0;

            PlayRecoverAni(true);

            // RecoverHpProcess first runs after delay and then every 0.5 s until cancelled.
            InvokeRepeating("RecoverHpProcess", delay, repeat);

            #region Play SoundEffect
            SoundMgr.PlayLoopSound(see.ValueChangeSound, 0);
            #endregion

        }
        else
        {
            if (m_oldHp < 0)
            {
                if (m_isfull)
                {
                    NGUITools.SetActive(recoverHpAni.gameObject, false);
                }
                return;
            }

            m_newHp = character.HP;

            // HP gained while X was held. Example: going from 400 to 600 gives 200, so 200 -
            // 200/100*100 = 0 and m_deviation = 100. A gain of 50, capped at total, gives
            // m_deviation = 50.
            int consume = (m_newHp - m_oldHp);

            m_deviation = m_medpackValue - (consume - consume / m_medpackValue * m_medpackValue);

            // Out of gel and still below the fight requirement, so the deviation step and the
            // server request are skipped.
            if (PlayerDataMgr.Instance.StemGel <= 0 && character.HPRate < FightMgr.Instance.configuration.hpRateRequirement)
            {
                StopRecoverHp();
                return;
            }


            CancelInvoke("RecoverHpProcess");

            InvokeRepeating("RecoverDeviationHp", delay, repeat);
        }
    }

    void RecoverHpProcess()
    {
        if (character == null)
        {
            return;
        }
        #region Check medPack surplus
        if (m_medpackCapacity <= 0)
        {
            SoundMgr.StopLoopSound();
            CancelInvoke("RecoverHpProcess");
            m_newHp = character.HP;
            return;
        }
        #endregion

        // Ticks may push hp past total; the next tick clamps it and stops the loop. E.g. 950 of
        // 1000 goes to 1050 and is then set to 1000.
        if (character.runtime.hp >= character.runtime.properties.totalHP)
        {
            CancelInvoke("RecoverHpProcess");
            #region Play SoundEffect
            SoundMgr.PlayRecoverHealSound();
            SoundMgr.StopLoopSound();
            #endregion
            character.runtime.hp = character.runtime.properties.totalHP;
        }
        else
        {
            m_isHealing = true;
            IncreaseHp(character, m_speed);
            DecreaseMedpack(character);
        }
    }

    void RecoverDeviationHp()
    {
        // Continuing the 400-to-600 example, m_deviation is 100. The first tick adds 100 (700) and
        // drops it to 0, and the next tick stops and sends m_consume = 3.
        int speed = Mathf.RoundToInt(m_speed);
        if (character.HP >= character.runtime.properties.totalHP)
        {
            character.runtime.hp = character.runtime.properties.totalHP;
            StopRecoverHp();
            RecoverHpRequest();
            return;
        }

        if (m_deviation > 0)
        {
            IncreaseHp(character, m_deviation);
            DecreaseMedpack(character);

            m_deviation -= speed;
            m_isHealing = true;
        }
        else
        {
            StopRecoverHp();
            RecoverHpRequest();
        }
    }

    void StopRecoverHp()
    {
        CancelInvoke("RecoverDeviationHp");
        PlayRecoverAni(false);
        SoundMgr.StopLoopSound();
    }

    void IncreaseHp(CharacterDataWrapper characterWrapper, float speed)
    {
        if (character == null)
        {
            return;
        }
        m_consume++;

        // Remaining gel after this tick. It is shown as 0 when negative, and in that case no HP is
        // added for this tick.
        int gems = PlayerDataMgr.Instance.StemGel - m_consume;
        medpackOverLabel.text = gems < 0 ? "0" : gems.ToString();

        if (gems < 0)
            return;


        float prevValue = character.HPRate;
        int prevHP = character.runtime.hp;

        character.runtime.hp += Mathf.RoundToInt(speed);

        float newValue = character.HPRate;
        int newHP = character.runtime.hp;

        // Tweens the slider rate and the label number over 0.5 s; iTween calls UpdateHpSlider and
        // UpdateHpLabel on this object by name with each value.
        iTween.ValueTo(gameObject, iTween.Hash("from", prevValue, "to", newValue, "time", 0.5f, "onupdate", "UpdateHpSlider"));
        iTween.ValueTo(gameObject, iTween.Hash("from", prevHP, "to", newHP, "time", 0.5f, "onupdate", "UpdateHpLabel"));
    }

    void UpdateHpSlider(float val)
    {
        hpSlider.fillAmount = val;
        HpSliderAni.fillAmount = val;
    }

    /// <summary>
    /// Caps the shown value at total HP, since ticks can overshoot before clamping.
    /// </summary>
    void UpdateHpLabel(int val)
    {
        int totalHP = character.runtime.properties.totalHP;
        if (val >= totalHP)
        {
            val = totalHP;
        }
        hpLabel.text = val.ToString() + "/" + totalHP.ToString();
    }

    void DecreaseMedpack(CharacterDataWrapper characterWrapper)
    {
        if (characterWrapper == null)
        {
            return;
        }
        // Removes per tick the same amount IncreaseHp adds, tracking remaining capacity locally
        // until the server responds.
        m_medpackCapacity -= Mathf.RoundToInt(m_speed);
    }

    void PlayRecoverAni(bool isPlay)
    {
        if (isPlay)
        {
            NGUITools.SetActive(recoverHpAni.gameObject, true);
            NGUITools.SetActive(HpSliderAni.gameObject, true);
            NGUITools.SetActive(hpSlider.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(recoverHpAni.gameObject, false);
            NGUITools.SetActive(HpSliderAni.gameObject, false);
            NGUITools.SetActive(hpSlider.gameObject, true);
        }
    }

    void OnEnable()
    {
        PlayerDataMgr.Instance.onUserDataUpdated += OnUserDataUpdated;
        m_medpackValue = 100;
        // Capacity comes from the owned stem gel count, e.g. 3 gel give 300 HP of healing.
        m_medpackCapacity = PlayerDataMgr.Instance.StemGel * m_medpackValue;
        medpackOverLabel.text = PlayerDataMgr.Instance.StemGel.ToString();
        m_speed = RECOVERSPEED;
    }

    void OnDisable()
    {
        PlayerDataMgr.Instance.onUserDataUpdated -= OnUserDataUpdated;
        SoundMgr.StopLoopSound();
    }

    void OnUserDataUpdated()
    {
        character = PlayerDataMgr.Instance.CurrentCharacterWrapper;
    }

    void RecoverHpRequest()
    {
        if (character == null)
        {
            return;
        }

        if (m_isfull)
        {
            return;
        }

        // Never reports more gel used than the player owns.
        if (m_consume > PlayerDataMgr.Instance.StemGel)
        {
            m_consume = PlayerDataMgr.Instance.StemGel;
        }
        // Resets the marker so a later release without a new press does nothing.
        m_oldHp = -1;

        RequestSever(m_consume, PlayerDataMgr.Instance.CurrentCharacterId, false);
    }

    public void RequestSever(int consume, int id, bool fightNow)
    {
        // Stored for HandleGpTankUseRsp, which starts the fight only for requests made with
        // fightNow.
        m_fightNow = fightNow;
        com.belnera.smash.proto.GpTankUseReq request = new com.belnera.smash.proto.GpTankUseReq();
        request.consume = consume;
        request.character_id = id;
        com.belnera.smash.proto.MessageBody body = new com.belnera.smash.proto.MessageBody();
        body.gp_tank_use_req = request;
        NetworkClient.RequestServer(com.belnera.smash.proto.MessageId.GP_TANK_USE_REQ, body, BusyIndicator.Mode.Blocked);
    }

    public void HandleGpTankUseRsp(com.belnera.smash.proto.Message msg)
    {
        // The flags are cleared before the error check, so the tank goes back to mirroring
        // character HP even when the request fails.
        m_isHealing = false;
        m_manually = false;
        if (msg.head.error_code != com.belnera.smash.proto.ErrorCode.SUCCESS)
        {
            return;
        }

        com.belnera.smash.proto.GpTankUseRsp rsp = msg.body.gp_tank_use_rsp;
        if (rsp == null)
        {
            return;
        }

        character = PlayerDataMgr.Instance.CurrentCharacterWrapper;

        // Server values replace the local estimates of gel and HP, and HP is then clamped to
        // total.
        PlayerDataMgr.Instance.StemGel = rsp.remain;
        medpackOverLabel.text = rsp.remain.ToString();
        character.runtime.hp = rsp.hp_value;
        if (character.runtime.hp > character.runtime.properties.totalHP)
        {
            character.runtime.hp = character.runtime.properties.totalHP;
        }

        if (m_fightNow)
        {
            TUIScreenMgr.DisableOperation();
            // Input stays disabled for half a second before WaitForHeal re-enables it and starts
            // the fight.
            Invoke("WaitForHeal", .5f);
        }
    }

    void WaitForHeal()
    {
        TUIScreenMgr.EnableOperation();
        #region Play SoundEffect
        SoundMgr.PlayRecoverHealSound();
        #endregion
        ButtonStartFight.instance.StartFight();
    }

    void CheckMedPack()
    {
        string result = string.Format(Localization.Localize("Opponents_PurchaseSetmGel"), new object[] { });

        MessageBox.Prompt(result, DialogPrompt.ButtonType.Empty, OnResult);
    }

    void OnResult(bool yesOrNo)
    {
        if (yesOrNo)
        {
            UIScreenShop.Enter(ConstValue.ITEM_MEDPACK_1, UIObjects.UIScreen.OpponentSelection);
        }
    }

    void CanFightCondition()
    {
        fightIcon.atlas = gameNoneFightAtlas;
        fightIcon.spriteName = FIST;
        fightIcon.MakePixelPerfect();
        medpackLabel.gameObject.SetActive(false);

        hpSlider.spriteName = DEFAULTHP;
    }

    void CannotFightCondition()
    {
        fightIcon.atlas = gameItemAtlas;
        fightIcon.spriteName = MEDPACK;
        fightIcon.MakePixelPerfect();
        medpackLabel.gameObject.SetActive(true);
        GetMedpackRequireCount();

        hpSlider.spriteName = REDHP;
    }

    /// <summary>
    /// Gel needed is the missing HP divided by 100, rounded up, and shown as a negative number.
    /// Total 1000 and HP 350 leave 650 missing, so 6 plus 1 for the remainder, giving the label
    /// "-7".
    /// </summary>
    void GetMedpackRequireCount()
    {
        m_requireHp = character.runtime.properties.totalHP;
        m_needCount = (m_requireHp - character.HP) / m_medpackValue;

        if ((m_requireHp - character.HP) % m_medpackValue == 0)
        {
            medpackLabel.text = (-m_needCount).ToString();
        }
        else
        {
            m_needCount++;
            medpackLabel.text = (-m_needCount).ToString();
        }
    }

    public void SetCharacterData(CharacterDataWrapper characterWrapper)
    {
        character = characterWrapper;
        UpdateTank();
    }

    /// <summary>
    /// Reads the HP a medpack restores from value1 of the first non-null effect of its first
    /// non-null buff. Returns 0 when the prototype, buff or effect is missing; int.Parse throws if
    /// value1 is not an integer.
    /// </summary>
    public int GetMedpackValue(ItemPrototype prototype)
    {
        int medpackValue = 0;
        if (prototype == null)
            return medpackValue;
        BuffPrototype[] buffs = prototype.Buffs;
        BuffPrototype buffPrototype = ArrayUtil.FindFirstNotNullObject(buffs) as BuffPrototype;
        if (buffPrototype == null)
        {
            return medpackValue;
        }
        AbilityEffect[] ability = buffPrototype.effectsEntry;
        AbilityEffect effect = ArrayUtil.FindFirstNotNullObject(ability) as AbilityEffect;

        if (effect == null)
        {
            return medpackValue;
        }
        int regainHp = int.Parse(effect.value1);
        return regainHp;
    }
}
