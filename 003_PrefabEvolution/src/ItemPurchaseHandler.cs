/*
 * Plays a popup effect when this dialog is enabled and listens for item purchases only while it
 * stays enabled. A purchase that reports anything other than SUCCESS is ignored. A successful one
 * starts the disappear effect, whose callback closes the current screen, and sends a healing
 * request for the current character.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class ItemPurchaseHandler : MonoBehaviour
{
    void OnEnable()
    {
        DialogPopEffect.Instnce.PopupEffect(gameObject);
        PlayerDataMgr.Instance.onItemPurchased += OnItemPurchased;
    }

    void OnDisable()
    {
        PlayerDataMgr.Instance.onItemPurchased -= OnItemPurchased;
    }

    private void OnItemPurchased(int tid, InventoryItem item, ErrorCode errorCode, ItemPurchasedEventArgs args)
    {
        if(errorCode != ErrorCode.SUCCESS)
        {
            return;
        }

        CloseCurrentScreen();
        // The healing request goes out immediately, without waiting for the disappear effect to
        // finish.
        HealingMgr.Instance.RequestSever(1, PlayerDataMgr.Instance.CurrentCharacterId, true);
    }

    public void CloseCurrentScreen()
    {
        DialogPopEffect.Instnce.DisappearEffect(gameObject, DisappearCallBack);           
    }

    private void DisappearCallBack()
    {
        TUIScreenMgr.Instance.CloseCurrentScreen(false, null);
    }
}
