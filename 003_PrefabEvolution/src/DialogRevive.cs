/*
 * Revive offer that slides in from above and then counts down once per second. The player can pay
 * to revive or continue, and both continuing and letting the timer run out complete the fight.
 * Input is disabled during the slide and re-enabled by the move's oncomplete, which also starts
 * the countdown.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class DialogRevive : TUIDialogUnnavigable
{
    const int REVIVE_PRICE = 2;

    const int REVIVE_SECOND = 9;

    public UILabel secondLabel;
    public UILabel crystalLabel;
    public UILabel reviveLabel;

    int m_revivePrice;

    int m_second;

    void OnEnable()
    {
		gameObject.transform.localPosition = new Vector3(0, 1000f, 0);
        iTween.MoveTo(gameObject, iTween.Hash("position", Vector3.zero, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInQuad, "oncomplete", "OnMoveInComplete", "delay", 0.1f));

        // The price doubles with each revive: ReviveCount 0 gives 2^1 = 2, 1 gives 4, and 2 gives
        // 8.
        m_revivePrice = (int)Mathf.Pow(REVIVE_PRICE, FightMgr.Instance.ReviveCount + 1);
        m_second = REVIVE_SECOND;
        secondLabel.text = m_second.ToString();
        crystalLabel.text = m_revivePrice.ToString();
        // Red marks a price above the player's soft currency, and the revive label copies that
        // colour.
        crystalLabel.color = m_revivePrice > PlayerDataMgr.Instance.SoftCurrency ? Color.red : Color.white;
        reviveLabel.color = crystalLabel.color;

        TUIScreenMgr.DisableOperation();
    }

    void OnMoveInComplete()
    {
        TUIScreenMgr.EnableOperation();
        InvokeRepeating("CountDown", 0.1f, 1f);
    }

    /// <summary>
    /// The label shows the value before the decrement, so it reads 9 down to 0 over ten ticks; the
    /// tick that shows 0 drops m_second to -1, slides the dialog out and completes the fight.
    /// </summary>
    void CountDown()
    {
        secondLabel.text = m_second.ToString();
        m_second--;
        if (m_second < 0)
        {
            CancelInvoke("CountDown");
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 1000f, 0), "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad));
            FightMgr.Instance.CompleteFight();
            OnClose();
        }
    }

    void Continue()
    {
        FightMgr.Instance.CompleteFight();
        CancelInvoke("CountDown");
        OnClose();
    }

    void Revive()
    {
        // An unaffordable revive only shows a message and leaves the countdown running.
        if (m_revivePrice > PlayerDataMgr.Instance.SoftCurrency)
        {
            MessageBox.Show(Localization.Localize("LackCrystals_Message2"));
            return;
        }
        // The countdown is stopped first so a later tick cannot complete the fight after the
        // revive request is sent.
        CancelInvoke("CountDown");
        OnClose();
        RequestRevive();
    }

    void RequestRevive()
    {
        OpponentInfo opponent = FightMgr.Instance.OpponentInfo;

        com.belnera.smash.proto.GpReviveReq msg = new com.belnera.smash.proto.GpReviveReq();
        msg.attackerId = opponent.ownerId;
        msg.attackerCharacterId = opponent.characterId;
        msg.attackerCharacterLevel = opponent.monster.level;
        msg.defenderCharacterId = PlayerDataMgr.Instance.CurrentCharacterId;

        MessageBody body = new MessageBody();
        body.gpReviveReq = msg;

        NetworkClient.RequestServer(MessageId.GP_REVIVE_REQ, body, BusyIndicator.Mode.Blocked, 1, 15f, false);
    }
}
