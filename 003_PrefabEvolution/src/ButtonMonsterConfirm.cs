using UnityEngine;
using com.belnera.smash.proto;

/// <summary>
/// The confirm button of the aniform selection screen: asks the server to create the selected
/// aniform with the shown nickname in the chamber chosen in the lab, or else the current one. InitMonsterObject answers in
/// HandleMonsterSelectRsp and lets the button be clicked again after a failure.
/// </summary>
public class ButtonMonsterConfirm : MonoBehaviour
{
    public static bool s_canClick = true;

    void OnEnable()
    {
        s_canClick = true;
    }

    void OnClick()
    {
        OnConfirm();
    }

    void OnConfirm()
    {
        if (!s_canClick)
        {
            return;
        }

        InitMonsterObject monsterObject = InitMonsterObject.Instance;
        if (monsterObject == null || !monsterObject.CurrentCanbeSelected())
        {
            return;
        }

        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.CreateCharacterReq))
        {
            return;
        }

        int money = 0;
        int price = 0;
        ResourceType priceType = ResourceType.SOFT_CURRENCY;
        if (!AniformShopMgr.Instance.CheckPrices(monsterObject.selectedMonsterIndex, ref money, ref price, ref priceType) && price > 0)
        {
            ButtonBuy.CheckIAPEnableValPop();
            return;
        }

        GpCharacterCreateReq req = new GpCharacterCreateReq();
        req.character_index = monsterObject.selectedMonsterIndex;
        req.nick_name = InitMonsterObject.nickNameInteger;
        req.slot = InitMonsterMgr.jumpFromViewCharacter ? CharacterInfoPanel.GetSlotId() : PlayerDataMgr.Instance.CurrentCharacterSlotIndex;
        req.skin = monsterObject.selectedMonsterSkin;

        MessageBody body = new MessageBody();
        body.gp_character_create_req = req;

        s_canClick = false;
        SoundMgr.PlayClickButtonSound();
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.CreateCharacterReq);
        NetworkClient.RequestServer(MessageId.GP_CHARACTER_CREATE_REQ, body, BusyIndicator.Mode.Blocked);
    }
}
