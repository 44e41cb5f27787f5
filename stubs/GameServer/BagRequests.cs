// Stands in for the game's server: the bag's requests (using, selling, unlocking slots), from the
// player's items and chaos/item_cfg and chaos/inventory_slot_cfg.
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The bag holds BAG_SLOTS kinds of item, and SLOTS_PER_ROW more for each row of each slot group
    /// open in the player's bag slot flag (bit lockedId of chaos/inventory_slot_cfg), as the game's
    /// InventoryMgr and InventorySlotCfg count them.
    /// </summary>
    public class BagRequests
    {
        private const int BAG_SLOTS = 100;
        private const int SLOTS_PER_ROW = 5;

        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public BagRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_ITEM_USE_REQ, HandleItemUse);
            handler.On(MessageId.GP_ITEM_SELL_REQ, HandleItemSell);
            handler.On(MessageId.GP_BAG_UNLOCK_REQ, HandleBagUnlock);
        }

        public static int BagLimit(PlayerState player, GameData data)
        {
            int limit = BAG_SLOTS;
            foreach (Dictionary<string, string> row in data.Rows("chaos/inventory_slot_cfg"))
            {
                if ((player.BagSlotFlag & (1 << int.Parse(row["lockedId"]))) != 0)
                {
                    limit += int.Parse(row["unlockedSlotRows"]) * SLOTS_PER_ROW;
                }
            }
            return limit;
        }

        /// <summary>
        /// The kinds of item in the bag rarer than UNCOMMON.
        /// </summary>
        public static int RarityItemCount(PlayerState player, GameData data)
        {
            int count = 0;
            foreach (Dictionary<string, string> row in data.Rows("chaos/item_cfg"))
            {
                if (row["rarity"] != "COMMON" && row["rarity"] != "UNCOMMON" && player.ItemStack(int.Parse(row["tid"])) > 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Puts count of the item on the player as its category says: a CURRENCY item is one crystal
        /// (soft currency), a STEMGEL item one stem gel, a BOOSTS item its buffs on the character.
        /// False, with nothing done, for any other.
        /// </summary>
        public static bool Apply(PlayerState player, Dictionary<string, string> item, int count, int characterId = 0)
        {
            switch (item["category"])
            {
                case "CURRENCY":
                    player.AddResource(ResourceType.SOFT_CURRENCY, count);
                    return true;
                case "STEMGEL":
                    player.AddStemGel(count);
                    return true;
                case "BOOSTS":
                    return player.AddBuffs(characterId, item["buffs"], count, MessageHandler.UnixNow());
            }
            return false;
        }

        /// <summary>
        /// GP_ITEM_USE_REQ: count of the item taken from the bag and put on the player (Apply); the
        /// answer carries the item's new stack and the whole user data. Refused (in the answer's
        /// error code) for an item the bag doesn't hold as many of, or one that isn't usable.
        /// </summary>
        private Message HandleItemUse(Message request)
        {
            GpItemUseReq req = request.body == null ? null : request.body.gp_item_use_req;
            if (req == null || req.count <= 0 || m_player.ItemStack(req.tid) < req.count)
            {
                return MessageHandler.Reply(request, MessageId.GP_ITEM_USE_RSP, ErrorCode.GP_ITEM_NOT_FOUND, new MessageBody());
            }
            Dictionary<string, string> item = m_data.Row("chaos/item_cfg", "tid", req.tid.ToString());
            if (item == null || item["usable"].ToUpper() != "TRUE" || !Apply(m_player, item, req.count, req.character_id))
            {
                return MessageHandler.Reply(request, MessageId.GP_ITEM_USE_RSP, ErrorCode.GP_ITEM_NOT_USABLE, new MessageBody());
            }

            GpItemUseRsp rsp = new GpItemUseRsp();
            rsp.tid = req.tid;
            rsp.count = req.count;
            rsp.item_data = m_player.AddItem(req.tid, -req.count);
            rsp.user_data = m_player.BuildUserData();
            if (req.character_idSpecified)
            {
                rsp.character_id = req.character_id;
            }

            MessageBody body = new MessageBody();
            body.gp_item_use_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_ITEM_USE_RSP, body);
        }

        /// <summary>
        /// GP_ITEM_SELL_REQ: count of the item taken from the bag for its sellPriceCrystals each, in
        /// soft currency. The answer carries the item's new stack and, in soft_currency_changed,
        /// the player's soft currency now (the game sets it to that). Refused for an item the bag
        /// doesn't hold as many of.
        /// </summary>
        private Message HandleItemSell(Message request)
        {
            GpItemSellReq req = request.body == null ? null : request.body.gp_item_sell_req;
            Dictionary<string, string> item = req == null ? null : m_data.Row("chaos/item_cfg", "tid", req.tid.ToString());
            if (item == null || req.count <= 0 || m_player.ItemStack(req.tid) < req.count)
            {
                return MessageHandler.Reply(request, MessageId.GP_ITEM_SELL_RSP, ErrorCode.GP_ITEM_NOT_FOUND, new MessageBody());
            }

            GpItemSellRsp rsp = new GpItemSellRsp();
            rsp.tid = req.tid;
            rsp.count = req.count;
            rsp.item_data = m_player.AddItem(req.tid, -req.count);
            rsp.soft_currency_changed = m_player.AddResource(ResourceType.SOFT_CURRENCY, int.Parse(item["sellPriceCrystals"]) * req.count);

            MessageBody body = new MessageBody();
            body.gp_item_sell_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_ITEM_SELL_RSP, body);
        }

        /// <summary>
        /// GP_BAG_UNLOCK_REQ: opens the slot group bagId for its unlockedCrystals in soft currency.
        /// Refused (in the answer's error code) for a group that isn't there or is open already,
        /// while a group before it is still locked, or without the money.
        /// </summary>
        private Message HandleBagUnlock(Message request)
        {
            GpBagUnlockReq req = request.body == null ? null : request.body.gpBagUnlockReq;
            Dictionary<string, string> group = req == null ? null : m_data.Row("chaos/inventory_slot_cfg", "lockedId", req.bagId.ToString());
            if (group == null || (m_player.BagSlotFlag & (1 << req.bagId)) != 0 || !EarlierGroupsOpen(req.bagId))
            {
                return MessageHandler.Reply(request, MessageId.GP_BAG_UNLOCK_RSP, ErrorCode.FAIL, new MessageBody());
            }
            int price = int.Parse(group["unlockedCrystals"]);
            if (!m_player.Spend(ResourceType.SOFT_CURRENCY, price))
            {
                return MessageHandler.Reply(request, MessageId.GP_BAG_UNLOCK_RSP, ErrorCode.RESOURCE_NOT_ENOUGH, new MessageBody());
            }

            GpBagUnlockRsp rsp = new GpBagUnlockRsp();
            rsp.updateResType = ResourceType.SOFT_CURRENCY;
            rsp.newResource = m_player.Resource(ResourceType.SOFT_CURRENCY);
            rsp.newBagFlag = m_player.UnlockBagSlots(req.bagId);
            rsp.inventoryPurchaseCount = m_player.BagUnlockCount;

            MessageBody body = new MessageBody();
            body.gpBagUnlockRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_BAG_UNLOCK_RSP, body);
        }

        private bool EarlierGroupsOpen(int bagId)
        {
            foreach (Dictionary<string, string> row in m_data.Rows("chaos/inventory_slot_cfg"))
            {
                int lockedId = int.Parse(row["lockedId"]);
                if (lockedId < bagId && (m_player.BagSlotFlag & (1 << lockedId)) == 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
