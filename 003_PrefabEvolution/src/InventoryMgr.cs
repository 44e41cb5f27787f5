/*
 * Keeps the player's items in five lists indexed by ItemCategory and mediates changes with the
 * server. Queries and Add resolve a tid through ItemMgr to its category list, and the Init
 * overloads rebuild the lists. Use and Sell validate locally and send requests; the Handle*Rsp
 * methods apply the server's reply through Update, which overwrites stacks, adds or removes
 * entries and raises onInventoryUpdate. FakeSell lowers a stack locally without a request so a
 * later RequestItemSell can report the total, and listeners learn of changes through the events.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

public class InventoryMgr {

    /// <summary>
    /// Index is the ItemCategory value cast to int; GetItemList rejects indexes outside 0 to 4.
    /// </summary>
    List<InventoryItem>[] m_itemLists;

#region events

    public event Action<InventoryItem, int> onItemUsed;
    public event Action<InventoryItem, int> onItemSelled;
    public event Action<InventoryItem, int> onItemFakeSelled;


    public Action onNameChanged;

    public Action onInventoryUpdate;

    #endregion

    public InventoryMgr() {
        m_itemLists = new List<InventoryItem>[5];
        for (int i = 0; i < m_itemLists.Length; ++i) {
            m_itemLists[i] = new List<InventoryItem>();
        }
    }

    /// <summary>
    /// Base slot count; Limit adds the slots unlocked in InventorySlotCfg.
    /// </summary>
    private int m_limit = 100;

    #region Query

    public static bool DEBUG = false;

#region add/remove/update

    public List<InventoryItem> GetItemList(ItemCategory category) {
        int index = (int)category;
        // Out-of-range categories log a warning and return null, and every caller here treats null
        // as failure.
        if (index < 0 || index >= m_itemLists.Length) {
            CLog.LogWarning("Invalid item category: " + category);
            return null;
        }
        return m_itemLists[index];
    }
    /// <summary>
    /// find item by tid from local, return null if not found.
    /// </summary>
    /// <param name="tid">Tid.</param>
    public InventoryItem Find(int tid) {
        // The prototype is needed only to pick the category list; an unknown tid logs and returns
        // null. If a list holds two entries with the same tid, the first is returned.
        ItemPrototype config = ItemMgr.Instance.Get(tid);
        if (config == null) {
            CLog.LogWarning("Invalid item tid: " + tid);
            return null;
        }
        var list = GetItemList(config.category);
        if (list == null)
            return null;
        return list.Find((item) => item.Prototype.tid == tid);
    }

    public List<InventoryItem> FindItems(string tag) {
        List<InventoryItem> results = new List<InventoryItem>();
        for (int i = 0; i < m_itemLists.Length; ++i) {
            results.AddRange(FindItems(m_itemLists[i], tag));
        }
        return results;
    }
    private List<InventoryItem> FindItems(List<InventoryItem> itemList, string tag) {
        return itemList.FindAll((item) => item.Prototype.tag == tag);
    }

    public InventoryItem Add(int tid, int count) {
        ItemPrototype config = ItemMgr.Instance.Get(tid);
        if (config == null) {
            CLog.LogWarning("Invalid item tid: " + tid);
            return null;
        }
        if (count <= 0) {
            CLog.LogWarning("Invalid item count to add: " + count);
            return null;
        }
        var list = GetItemList(config.category);
        if (list == null) {
            return null;
        }
        // An existing stack of the same tid absorbs the count without using a slot; only a new
        // entry is checked against Limit, so 105 entries with Limit 105 reject a new tid but still
        // grow an owned one.
        InventoryItem item = list.Find((it) => it.Prototype.tid == tid);
        if (item == null) {
            if (Count < Limit) {
                item = new InventoryItem(config, count);
                list.Add(item);
                if (DEBUG) {
                    CLog.Log("Item added: " + item);
                }
            }
            else {
                string error = string.Format("Bag is full, unable to add DataItem [tid = {0}, count = {1}]", tid, count);
                CLog.LogWarning(error);
                return null;
            }
        }
        else {
            item.Increase(count);
            if (DEBUG) {
                CLog.Log("Item increased: " + item);
            }
        }

        // Raised only on success; the full-bag and invalid-input paths return before it.
        if (null != onInventoryUpdate)
            onInventoryUpdate();

        return item;
    }

    public bool Use(int tid, ref string msg, int count = 1) {
        InventoryItem item = Find(tid);
        if (item == null) {
            ItemPrototype config = ItemMgr.Instance.Get(tid);
            if (config != null)
                msg = string.Format(Localization.Localize("Item_Use_ItemNotFound"), config.LocalizedNameWithColor);
            else
                msg = Localization.Localize("Item_Use_ItemInvalid");

            CLog.LogWarning("Item not found: " + tid);
            return false;
        }

        if (!item.CanCost(count)) {
            return false;
        }

        // 使用改名卷功能
        if (tid == 166) {
            // This tid skips the server request and opens the change-name dialog; its unit is
            // consumed later in HandleChangeNameRsp.
            TUIScreenMgr.Instance.PopUpScreen(UIObjects.UIScreen.DialogChangeName, true);// 使用物品弹出改名窗口
            return true;
        }

        int charId = 0;
        FightRuntimeInfo runtime = null;
        // JOCKEY items act on the player runtime and keep character id 0, which RequestItemUse
        // leaves out of the request; others need a current character and send its id.
        if (item.Prototype.target == ItemTarget.JOCKEY) {
            runtime = PlayerDataMgr.Instance.Runtime;
        }
        else {
            CharacterDataWrapper charData = PlayerDataMgr.Instance.CurrentCharacterWrapper;
            if (charData == null) {
                CLog.LogWarning("Item can only be used on aniform: " + item.Prototype.name);
                return false;
            }
            runtime = charData.runtime;
            charId = charData.CharacterId;
        }
        // Just test the boost count. 
        if (item.Prototype.category == ItemCategory.BOOSTS) {
            // Boosts are refused once three boost buffs are already active, the same 3 shown in
            // the message.
            if (!JudgeFightBoosts()) {
                msg = string.Format(Localization.Localize("Boost_OverMax"), 3);
                return false;
            }
        }

        if (!item.CanUse(runtime, ref msg))
            return false;

        // True means only that the request went out; the stack changes when HandleGpItemUseRsp
        // applies the reply.
        if (!RequestItemUse(item.Prototype.tid, count, charId)) {
            msg = Localization.Localize("Item_Use_InvalidState");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns false only when at least three active buffs match boost names. Buffs on other
    /// characters are skipped, but with no current character every buff is counted. Each buff
    /// counts at most once, even if its name appears in several groups of BoostBuffNames.
    /// </summary>
    public static bool JudgeFightBoosts() {
        var boostsNames = ItemMgr.Instance.BoostBuffNames;
        BuffInstance[] buffInstances = BuffMgr.Instance.Buffs;
        // Fewer than three buffs in total can never reach the cap, so counting is skipped.
        if (buffInstances == null || buffInstances.Length < 3) {
            return true;
        }
        int count = 0;
        CharacterDataWrapper charData = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        foreach (var buff in buffInstances) {
            if (charData != null && charData.runtime != buff.Target) {
                continue;
            }
            bool find = false;
            foreach (var boostNames in boostsNames) {
                foreach(var name in boostNames) {
                    if (name == buff.Prototype.buffName) {
                        find = true;
                        break;
                    }
                }
                if (find) {
                    break;
                }
            }
            if (find) {
                count++;
            }
        }
        if (count < 3) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Lowers the stack locally through Cost without any server request; ButtonQuickSell calls it
    /// once per tick and sends the total afterwards through RequestItemSell, whose reply overwrites
    /// the stack with the server's count.
    /// </summary>
    public bool FakeSell(int tid, int count, bool notifyOnItemSelled) {
        InventoryItem item = Find(tid);
        if (item == null) {
            CLog.LogWarning("Item not found: " + tid);
            return false;
        }

        if (!item.CanCost(count)) {
            return false;
        }

        item.Cost(count);

        if (notifyOnItemSelled) {
            NotifyOnItemFakeSelled(item, count);
        }

        return true;
    }

    public void NotifyOnItemFakeSelled(InventoryItem item, int itemSellCount) {
        if (null != onItemFakeSelled)
            onItemFakeSelled(item, itemSellCount);
    }

    /// <summary>
    /// Only checks that enough units exist; the stack changes when HandleGpItemSellRsp applies the
    /// reply.
    /// </summary>
    public bool Sell(int tid, int count) {
        InventoryItem item = Find(tid);
        if (item == null) {
            CLog.LogWarning("Item not found: " + tid);
            return false;
        }

        if (!item.CanCost(count)) {
            return false;
        }

        RequestItemSell(tid, count);
        return true;
    }

    private InventoryItem RealUse(int tid) {
        return RealUse(tid, PlayerDataMgr.Instance.Runtime);
    }

    /// <summary>
    /// Runs the InventoryItem checks and log only; no count changes here.
    /// </summary>
    private InventoryItem RealUse(int tid, FightRuntimeInfo runtime) {
        InventoryItem item = Find(tid);
        if (item == null)
            return null;

        string msg = null;
        if (!item.Use(runtime, ref msg))
            return null;

        return item;
    }
       
    public bool Remove(InventoryItem item) {
        var list = GetItemList(item.Prototype.category);
        if (list == null) {
            return false;
        }
        bool success = list.Remove(item);
        if (DEBUG) {
            if (success) {
                CLog.Log("Item removed: " + item);
            }
            else {
                CLog.Log("Item remove failed: " + item);
            }
        }
        return success;
    }

    public void Clear() {
        for (int i = 0; i < m_itemLists.Length; ++i) {
            m_itemLists[i].Clear();
        }
    }

    /// <summary>
    /// Each Init overload clears first and adds every entry as a new InventoryItem, so duplicate
    /// tids become separate entries and Limit is not applied; only the ItemData overload raises
    /// onInventoryUpdate.
    /// </summary>
    public void Init(IList<GoodsData> goodsList) {
        if (DEBUG)
            CLog.Log("Inventory Init Begin...");

        Clear();

        foreach (var good in goodsList) {
            InitAddItem(good.tid, good.stack);
        }

        if (DEBUG)
            CLog.Log("Inventory Init End");
    }

    public void Init(List<ItemData> items) {
        if (DEBUG)
            CLog.Log("Inventory Init Begin...");

        Clear();

        foreach (var item in items) {
            InitAddItem(item.tid, item.stack);
        }

        if (null != onInventoryUpdate)
            onInventoryUpdate();

        if (DEBUG)
            CLog.Log("Inventory Init End");
    }

    public void Init(GoodsPrototype[] entries) {
        if (DEBUG)
            CLog.Log("Inventory Init Begin...");

        Clear();

        foreach (var item in entries) {
            InitAddItem(item.tid, item.stack);
        }

        if (DEBUG)
            CLog.Log("Inventory Init End");
    }

    private InventoryItem InitAddItem(int tid, int stack) {
        ItemPrototype config = ItemMgr.Instance.Get(tid);
        if (config == null) {
            CLog.LogWarning("Invalid item tid: " + tid);
            return null;
        }
        var list = GetItemList(config.category);
        if (list == null) {
            return null;
        }

        var item = new InventoryItem(config, stack);
        list.Add(item);
        if (DEBUG) {
            CLog.Log((item));
        }

        return item;
    }

    public InventoryItem Update(ItemData item) {
        int tid = item.tid;
        InventoryItem localItem = Find(tid);
        if (localItem == null) {
            // An unknown tid with a positive stack goes through Add, which raises
            // onInventoryUpdate itself; with stack 0, as after a fake sell already removed the
            // entry, nothing changes and null is returned.
            if (item.stack > 0) {
                return Add(tid, item.stack);
            }
            else {
                return null;
            }
        }
        else {
            localItem.Update(item);
            if (DEBUG) {
                CLog.Log("Item updated: " + localItem);
            }
            // A stack of 0 from the server removes the entry so Count frees the slot.
            if (localItem.Stack == 0) {
                Remove(localItem);
            }

            if (null != onInventoryUpdate)
                onInventoryUpdate();

            return localItem;
        }
    }

    #endregion
#endregion

    #region Request

    private bool RequestItemUse(int tid, int count, int characterId) {
        // The request goes out only if the state machine accepts UseItemReq; false here is
        // reported by Use as an invalid state.
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.UseItemReq)) {
            return false;
        }

        GpItemUseReq req = new GpItemUseReq();
        req.tid = tid;
        req.count = count;
        if (characterId > 0) {
            req.character_id = characterId;
        }

        MessageBody msgBody = new MessageBody();
        msgBody.gp_item_use_req = req;

        NetworkClient.RequestServer(MessageId.GP_ITEM_USE_REQ, msgBody, BusyIndicator.Mode.Blocked, 1, 15f, false);

        return true;
    }
    public void HandleGpItemUseErr(NetworkClient.RequestInfo req) {
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.UseItemErr);

        GameCore.HandleNetworkClientError(req);
    }

    public void HandleGpItemUseRsp(Message msg) {
        // The response trigger fires before the error check, so the state machine leaves the
        // pending use on any reply.
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.UseItemRsp);

        if (msg.head.error_code != ErrorCode.SUCCESS) {
            return;
        }

        GpItemUseRsp useRsp = msg.body.gp_item_use_rsp;
        if (useRsp == null) {
            return;
        }


        // RealUse only rechecks and logs and its result is discarded; counts come from item_data.
        RealUse(useRsp.tid);
        InventoryItem result = null;
        if (useRsp.item_data != null) {
            result = Update(useRsp.item_data);
        }

        if (useRsp.user_data != null) {
            PlayerDataMgr.Instance.Set(useRsp.user_data, null, false);
        }


        if (null != onItemUsed)
            onItemUsed(result, useRsp.count);
        return;
    }

    public void RequestItemSell(int tid, int count) {
        // This path checks only the state machine, not the local stack, and fires SellItemReq
        // before sending.
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.SellItemReq)) {
            return;
        }

        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.SellItemReq);

        GpItemSellReq req = new GpItemSellReq();
        req.tid = tid;
        req.count = count;

        MessageBody msgBody = new MessageBody();
        msgBody.gp_item_sell_req = req;

        NetworkClient.RequestServer(MessageId.GP_ITEM_SELL_REQ, msgBody, BusyIndicator.Mode.Blocked, 1, 15f, false);
    }

    public void HandleGpItemSellRsp(Message msg) {
        // On error the local stack is left as it is, so units removed by FakeSell stay removed
        // until later server data overwrites them.
        if (msg.head.error_code != ErrorCode.SUCCESS) {
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.SellItemErr);
            return;
        }

        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.SellItemRsp);

        GpItemSellRsp sellRsp = msg.body.gp_item_sell_rsp;
        if (sellRsp == null) {
            return;
        }

        // A zero currency change is skipped; the stack is then set from item_data, and
        // onItemSelled receives the entry Update returned, which is null when the entry is gone.
        if (0 != sellRsp.soft_currency_changed)
            PlayerDataMgr.Instance.UpdateResource(ResourceType.SOFT_CURRENCY, sellRsp.soft_currency_changed);

        InventoryItem item = Update(sellRsp.item_data);
        if (null != onItemSelled)
            onItemSelled(item, sellRsp.count);
    }

    public void HandleChangeNameRsp(Message msg) {
        if (msg.head.error_code == ErrorCode.SUCCESS) {
            MessageBox.Show(Localization.Localize("DIALOG_CHANGENAME_SUCCESS"));
            GpChangeCharacterNameRsp nameRsp = msg.body.gp_change_character_name_rsp;
            // 更改名字
            PlayerDataMgr.Instance.CurrentCharacter.name = nameRsp.nick_name;
            // The change-name item's unit is consumed only here, after the server confirms;
            // onItemUsed may receive null if none is held.
            InventoryItem item = Find(166);
            if (item != null) {
                item.Cost(1);
                if (item.Stack == 0)
                    Remove(item);
            }
            PlayerDataMgr.Instance.ChangeNameCount = nameRsp.changeNameCount;
            if (null != onItemUsed)
                onItemUsed(item, 1);
            if (null != onNameChanged)
                onNameChanged();
        }
        else {
            MessageBox.Show(Localization.Localize("DIALOG_CHANGENAME_Fail"));
        }
    }

    #endregion

    public int Count {
        get {
            int count = 0;
            for (int i = 0; i < m_itemLists.Length; ++i) {
                count += m_itemLists[i].Count;
            }
            return count;
        }
    }

    /// <summary>
    /// With 20 unlocked slots Limit is 120; FreeSlotCount goes negative when Init loaded more
    /// entries than Limit.
    /// </summary>
    public int Limit { get { return m_limit + InventorySlotCfg.Instance.GetUnlockedSlotCount(); } }
    public int FreeSlotCount { get { return Limit - Count; } }

    public List<InventoryItem> GetItemListAll() {
        List<InventoryItem> itemlist = new List<InventoryItem>();
        for (int i = 0; i < m_itemLists.Length; ++i) {
            itemlist.AddRange(m_itemLists[i]);
        }
        return itemlist;
    }

    /// <summary>
    /// Determines whether the Inventory is full or not.
    /// </summary>
    /// <returns>full return true, else return false.</returns>
    public bool IsFull() {
        if (Count >= Limit) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts entries whose rarity is COMMON or UNCOMMON and skips every other rarity; each entry
    /// counts once regardless of its stack.
    /// </summary>
    public int GetItemRarityCount() {
        if (m_itemLists == null) {
            return 0;
        }
        int count = 0;
        foreach (var list in m_itemLists) {
            if (list == null || list.Count == 0) {
                continue;
            }
            foreach (var item in list) {
                if (item.Prototype.rarity != ItemRarity.COMMON && item.Prototype.rarity != ItemRarity.UNCOMMON) {
                    continue;
                }
                count++;
            }
        }
        return count;
    }
}
