/*
 * Builds the guardian selection list from GuardianListPanel's opponents and prices, tracks which
 * entry is selected and starts a guardian fight. The lists are pulled from GuardianListPanel at
 * Start, whenever that panel reports a finished load, and on re-enable when its changed flag is
 * set. BuildGuardianItem then recreates one prefab per priced opponent under guardianRoot. On
 * re-enable the rebuild is skipped when currency, class division, level and the changed flag all
 * match the values cached at the last build. StartFightGuardian checks level, price and fight
 * requirements before requesting the opponent's character data.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuardianUiController : MonoBehaviour
{
    private const int INVALID_OPPONENT_INDEX = -1;
    /// <summary>
    /// -1 means nothing is selected; OnDisable resets the field to it.
    /// </summary>
    private int m_currentSelectedIndex = INVALID_OPPONENT_INDEX;

    /// <summary>
    /// Stays false until Start. Unity calls the first OnEnable before Start, so that call skips the
    /// refresh and Start does the first build instead.
    /// </summary>
    private bool firstRun;

    public UIGrid grid;
    public Transform guardianRoot;
    public GameObject guardianPrefab;
    public UINavigableSection section;
    public OpponentDetailPanel opponentDetail;

    /// <summary>
    /// These three fields snapshot the player's values at the last build; OnEnable compares them to
    /// decide whether a rebuild is needed.
    /// </summary>
    private int m_classDivision;

    private int m_softMoney;

    private int m_level;

    /// <summary>
    /// Shares the list instance owned by GuardianListPanel; index i holds the price of
    /// m_opponents[i].
    /// </summary>
    private List<int> priceList;

    private List<OpponentInfo> m_opponents;

    private static GuardianUiController m_instance;

    public delegate void GuardianSelecetedChangeHandle(int fromIndex, int toIndex);
    public delegate void GuardianSelecetedHandle(OpponentInfo opponent);
    public event GuardianSelecetedChangeHandle onGuardianSelectedChange;
    public event GuardianSelecetedHandle onGuardianSeleceted;

    public static GuardianUiController Instance
    {
        get
        {
            return m_instance;
        }
    }

    public int CurrentSlectedIndex
    {
        get
        {
            return m_currentSelectedIndex;
        }

        // The change event receives the old and new index before the field is updated. The
        // selected event then indexes m_opponents with the new value, so while it has a listener
        // the value must be a valid index.
        set
        {
            if (m_currentSelectedIndex == value)
                return;

            if (onGuardianSelectedChange != null)
            {
                onGuardianSelectedChange(m_currentSelectedIndex, value);
            }
            m_currentSelectedIndex = value;
            if (onGuardianSeleceted != null)
            {
                onGuardianSeleceted(m_opponents[m_currentSelectedIndex]);
            }
        }
    }

    public OpponentInfo GetCurrentGuardian
    {
        get
        {
            // Returns null for -1 or for an index left over from a longer list.
            if (m_currentSelectedIndex < 0 || m_currentSelectedIndex >= m_opponents.Count)
            {
                return null;
            }
            return m_opponents[m_currentSelectedIndex];
        }
    }

    void Awake()
    {
        m_instance = this;
        AddListenerOpponentDetail();
    }

    void Start()
    {
        // Subscribed here for the first enable. OnDisable removes the handler, so later enables
        // re-subscribe in OnEnable.
        GuardianListPanel.Instance.onGuardianOpponentLoadFinished += onGuardianOpponentLoadFinished;
        firstRun = true;
        if (GuardianListPanel.Instance != null)
        {
            m_opponents = GuardianListPanel.Instance.GuardianOpponents;
            priceList = GuardianListPanel.Instance.GuardianPriceList;
            BuildGuardianItem(priceList);
        }
    }

    /// <summary>
    /// Runs after each server response, replacing the cached lists with the panel's current ones
    /// and rebuilding the items.
    /// </summary>
    private void onGuardianOpponentLoadFinished()
    {
        if (GuardianListPanel.Instance != null)
        {
            m_opponents = GuardianListPanel.Instance.GuardianOpponents;
            priceList = GuardianListPanel.Instance.GuardianPriceList;
            BuildGuardianItem(priceList);
        }
    }

    void OnDisable()
    {
        m_currentSelectedIndex = INVALID_OPPONENT_INDEX;
        GuardianListPanel.Instance.onGuardianOpponentLoadFinished -= onGuardianOpponentLoadFinished;
    }

    void OnEnable()
    {
        //force select current guardian on entry again.
        if (!firstRun)
        {
            return;
        }

        // Removing before adding keeps the handler attached only once, even if it is still
        // subscribed.
        GuardianListPanel.Instance.onGuardianOpponentLoadFinished -= onGuardianOpponentLoadFinished;
        GuardianListPanel.Instance.onGuardianOpponentLoadFinished += onGuardianOpponentLoadFinished;

        if (section.elements != null && section.elements.Length > 0)
            section.SetFocus(0);

        PlayerDataMgr pDM = PlayerDataMgr.Instance;
        CharacterDataWrapper currentWrapper = pDM.CurrentCharacterWrapper;

        // Nothing relevant has changed since the last build, so the existing items are kept.
        if (pDM.SoftCurrency == m_softMoney && currentWrapper.ClassDivision == m_classDivision
            && m_level == currentWrapper.Level && !GuardianListPanel.Instance.changed)
        {
            return;
        }
        if ((GuardianListPanel.Instance != null) && GuardianListPanel.Instance.changed)
        {
            m_opponents = GuardianListPanel.Instance.GuardianOpponents;
            priceList = GuardianListPanel.Instance.GuardianPriceList;
            // Consumes the flag, so the next enable does not reload again unless the panel
            // schedules another fetch.
            GuardianListPanel.Instance.changed = false;
        }

        BuildGuardianItem(priceList);
    }

    void AddListenerOpponentDetail()
    {
        if (opponentDetail == null)
        {
            return;
        }
        onGuardianSeleceted += opponentDetail.OnOpponentSelectionChanged;
    }

    void BuildGuardianItem(List<int> priceList)
    {
        PlayerDataMgr pDM = PlayerDataMgr.Instance;
        CharacterDataWrapper currentWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        m_softMoney = PlayerDataMgr.Instance.SoftCurrency;
        m_classDivision = currentWrapper.ClassDivision;
        m_level = currentWrapper.Level;

        // Items are torn down and recreated rather than updated, so each build starts from an
        // empty guardianRoot.
        OpponentList.Clear(guardianRoot);
        if (m_opponents == null)
        {
            return;
        }
        for (int i = 0; i < m_opponents.Count; i++)
        {
            // Opponents without a matching price get no item, since the price list can be shorter
            // than the opponent list.
            if (i >= priceList.Count) continue;
            CreatUI(m_opponents[i], i, priceList[i], i == 0);
        }

        Repposition();
        if (section != null)
        {
            section.Refresh(true);
        }
    }

    void CreatUI(OpponentInfo opponent, int index, int price, bool focused)
    {
        GameObject itemObject = Instantiate(guardianPrefab) as GameObject;
        Transform itemTransform = itemObject.transform;
        // The parent is set first so the local position and scale place the item at the root's
        // origin at unit scale; the grid repositions it afterwards. Names use two digits, e.g.
        // index 3 gives GuardianItem_03.
        itemTransform.parent = guardianRoot;
        itemObject.name = "GuardianItem_" + index.ToString("00");
        itemTransform.localPosition = Vector3.zero;
        itemTransform.localScale = Vector3.one;
        GuardianItem guardianItem = itemTransform.GetComponent<GuardianItem>();
        guardianItem.SetGuardoanInfo(opponent, index, price);

        UINavigableElement element = itemObject.GetComponent<UINavigableElement>();
        if (element != null)
        {
            // Keeps the navigable index equal to the opponent index, so focusing element n refers
            // to m_opponents[n].
            element.index = index;
        }

        // focus the first one.
        if (focused && section != null)
        {
            section.SetFocus(index);
        }
    }

    void Repposition()
    {
        if (grid == null)
        {
            return;
        }
        grid.Reposition();
    }

    #region OnClick Event

    public bool CheckCurrentGuardianFightEnable()
    {
        OpponentInfo currentGuardian = GetCurrentGuardian;
        PlayerDataMgr pDM = PlayerDataMgr.Instance;
        CharacterDataWrapper currentWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;

        if (currentGuardian == null)
        {
            return false;
        }
        // A guardian may be at most one level above the player: at player level 10 a level-11
        // guardian passes and a level-12 one fails.
        if (currentGuardian.monster.level - 1 > currentWrapper.Level)
        {
            return false;
        }
        if (pDM.SoftCurrency < priceList[m_currentSelectedIndex])
        {
            return false;
        }

        return true;
    }

    public bool StartFightGuardian()
    {
        CharacterDataWrapper currentWrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;

        if (GetCurrentGuardian == null)
        {
            return false;
        }
        // Same level rule as CheckCurrentGuardianFightEnable. The message shows the level the
        // player needs, e.g. 11 for a level-12 guardian.
        if (GetCurrentGuardian.monster.level > (currentWrapper.Level + 1))
        {
            string fightGuardianLevelRequireMsg = Localization.Localize("Opponents_FightGuardianLevelRequireMsg");
            string result = string.Format(fightGuardianLevelRequireMsg, GetCurrentGuardian.monster.level - 1);
            MessageBox.Show(result);

            return false;
        }
        if (m_currentSelectedIndex >= 0)
        {
            if (m_currentSelectedIndex < priceList.Count)
            {
                // If soft currency is below this guardian's price, the purchase popup opens
                // instead of the fight.
                if (PlayerDataMgr.Instance.SoftCurrency < priceList[m_currentSelectedIndex])
                {
                    ButtonBuy.CheckIAPEnableValPop();
                    return false;
                }
            }
        }

        if (m_currentSelectedIndex < 0 || m_currentSelectedIndex > m_opponents.Count)
        {
            return false;
        }

        // The shared start-fight checks run last, after the guardian-specific ones.
        if (!ButtonStartFight.instance.CheckForRequirements())
        {
            return false;
        }

        return RequestCharacterData(m_currentSelectedIndex);
    }

    public bool RequestCharacterData(int opponentIndex)
    {
        // The client state machine must allow an opponent data request. The same trigger is fired
        // after sending, so another request cannot start until the state moves on.
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.OpponentDataReq))
        {
            return false;
        }

        // Builds the request from the selected opponent's owner and character id plus the player's
        // own character id.
        OpponentInfo opponent = m_opponents[m_currentSelectedIndex];
        com.belnera.smash.proto.GpCharacterDataReq request = new com.belnera.smash.proto.GpCharacterDataReq();
        request.user_id = opponent.ownerId;
        request.character_index = opponent.characterId;
        request.selfCharacterId = PlayerDataMgr.Instance.CurrentCharacterId;
        com.belnera.smash.proto.MessageBody body = new com.belnera.smash.proto.MessageBody();
        body.gp_character_data_req = request;
        NetworkClient.RequestServer(com.belnera.smash.proto.MessageId.GP_CHARACTER_DATA_REQ, body, BusyIndicator.Mode.Blocked);
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.OpponentDataReq);
        // Player input stays disabled after sending; returning true only means the request went
        // out.
        TUIScreenMgr.DisableOperation();
        return true;
    }

    /// <summary>
    /// On a yes answer, opens the shop on the credit package and returns to the opponent selection
    /// screen afterwards.
    /// </summary>
    void OnResult(bool yesOrNo)
    {
        if (yesOrNo)
        {
            UIScreenShop.Enter(ConstValue.ITEM_CREDIT_PACKAGE_2, UIObjects.UIScreen.OpponentSelection);

        }
    }

    #endregion
}
