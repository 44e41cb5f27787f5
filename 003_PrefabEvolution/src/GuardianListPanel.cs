/*
 * Fetches the current character's guardian opponents and their prices from the server, sorts them
 * by level and passes them on to listeners. Requests are scheduled with Invoke, so a newer request
 * replaces any pending one, and disabling the object drops it. DelayedRequestGuardianList sends
 * the message. GuradianListResponse rebuilds m_opponents and priceList in step and then raises
 * onGuardianOpponentLoadFinished. OnEnable sets the changed flag whenever it schedules a refetch,
 * and GuardianUiController reads and clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuardianListPanel : MonoBehaviour
{
    private bool firstRun = true;
    public float requestDelayTime;
    /// <summary>
    /// Character id that the last request was sent for; OnEnable compares it with the current
    /// character to detect a switch.
    /// </summary>
    private int currentWrapper_id;
    /// <summary>
    /// Prices in the same order as m_opponents after sorting; null until the first response
    /// arrives.
    /// </summary>
    private List<int> priceList;
    private static GuardianListPanel _instance;

    public List<int> GuardianPriceList
    {
        get
        {
            return priceList;
        }
    }

    public System.Action onGuardianOpponentLoadFinished;
    private List<OpponentInfo> m_opponents;
    public List<OpponentInfo> GuardianOpponents
    {
        get
        {
            return m_opponents;
        }
    }

    public bool changed;

    public static GuardianListPanel Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        // Cleared before Unity's first OnEnable, which runs after Awake. That OnEnable finds
        // priceList still null, reschedules this request and sets changed.
        firstRun = false;
        _instance = this;
        RequestOpponentList(requestDelayTime);
    }

    void OnEnable()
    {
        if (firstRun)
            return;
        // Short-circuiting keeps m_opponents.Count from being read before any response has
        // arrived, since both lists are filled together.
        if (priceList == null || m_opponents.Count == 0 || priceList.Count == 0)
        {
            RequestOpponentList(requestDelayTime);
            changed = true;
        }
        else
        {
            PlayerDataMgr pDM = PlayerDataMgr.Instance;
            CharacterDataWrapper currentWrapper = pDM.CurrentCharacterWrapper;
            if (currentWrapper_id != currentWrapper.CharacterId)
            {
                RequestOpponentList(requestDelayTime);
                changed = true;
            }
        }
    }

    public void RequestOpponentList(float delayTime)
    {
        // Cancelling first keeps at most one request pending, so repeated calls just restart the
        // delay.
        if (IsInvoking("DelayedRequestGuardianList"))
        {
            CancelInvoke("DelayedRequestGuardianList");
        }
        Invoke("DelayedRequestGuardianList", delayTime);
    }

    void OnDisable()
    {
        if (IsInvoking("DelayedRequestGuardianList"))
        {
            CancelInvoke("DelayedRequestGuardianList");
        }
    }

    void DelayedRequestGuardianList()
    {
        CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        com.belnera.smash.proto.GpGuardianKeeperReq request = new com.belnera.smash.proto.GpGuardianKeeperReq();
        request.character_id = wrapper.CharacterId;
        currentWrapper_id = wrapper.CharacterId;
        com.belnera.smash.proto.MessageBody body = new com.belnera.smash.proto.MessageBody();
        body.gp_guardian_keeper_req = request;
        NetworkClient.RequestServer(com.belnera.smash.proto.MessageId.GP_GUARDIAN_KEEPER_REQ, body, BusyIndicator.Mode.Blocked);
    }

    public void GuradianListResponse(com.belnera.smash.proto.Message msg)
    {
        #region Robust
        // The list is reused in place; GuardianOpponents hands out this same instance, so holders
        // see it cleared and refilled.
        if (m_opponents != null)
        {
            m_opponents.Clear();
        }
        else
        {
            m_opponents = new List<OpponentInfo>();
        }
        #endregion

        com.belnera.smash.proto.GpGuardianKeeperRsp RSP = msg.body.gp_guardian_keeper_rsp;
        IList<com.belnera.smash.proto.CharacterDesc> charList = RSP.characters;
        IList<int> prices = RSP.prices;
        priceList = new List<int>();
        List<int> sourceIndex = new List<int>();
        // Entries that OpponentMgr cannot convert are skipped. sourceIndex records each kept
        // entry's position in the server list, so prices, which stay in server order, can be
        // matched later.
        for (int i = 0; i < charList.Count; i++)
        {
            OpponentInfo newOpponent = OpponentMgr.Instance.CharacterDescToOpponentInfo(charList[i]);
            if (newOpponent == null)
            {
                continue;
            }
            newOpponent.isGuardian = true;
            // This is the position before sorting. It is used after the sort as the key into
            // sourceIndex, and the sort does not update it.
            newOpponent.index = m_opponents.Count;
            m_opponents.Add(newOpponent);
            sourceIndex.Add(i);
        }
        for (int j = 0; j < prices.Count; j++)
        {
            priceList.Add(prices[j]);
        }

        #region sort guardianList

        m_opponents.Sort(new Comparison<OpponentInfo>(GuardianSortByLevel));
        List<int> sortedPrices = new List<int>();
        foreach (OpponentInfo opponent in m_opponents)
        {
            // Example: characters [A lv5, B unconvertible, C lv2] give opponents A(index 0) and
            // C(index 1), with sourceIndex [0, 2]. The sorted order C, A then picks prices[2]
            // followed by prices[0]. An opponent whose source index has no price adds nothing.
            int src = sourceIndex[opponent.index];
            if (src < priceList.Count)
                sortedPrices.Add(priceList[src]);
        }
        priceList = sortedPrices;

        #endregion

        #region Guardian Opponent call back
        if (onGuardianOpponentLoadFinished != null)
        {
            onGuardianOpponentLoadFinished();
        }
        #endregion
    }

    /// <summary>
    /// Orders by monster level, lowest first; List.Sort is unstable, so guardians of equal level
    /// may come out in any order.
    /// </summary>
    int GuardianSortByLevel(OpponentInfo info1, OpponentInfo info2)
    {

        int comparisonResault = 0;
        int lv1 = info1.monster.level;
        int lv2 = info2.monster.level;

        if (lv1 == lv2)
            comparisonResault = 0;
        if (lv1 > lv2)
            comparisonResault = 1;
        if (lv1 < lv2)
            comparisonResault = -1;

        return comparisonResault;
    }
}
