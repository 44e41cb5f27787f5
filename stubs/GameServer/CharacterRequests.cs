// Stands in for the game's server: the player's character requests (the player icon, creating an
// Aniform, the chambers, renaming, skins, the skill tree), answered from the player's state and the
// game's data (chaos/monster_config, chaos/aniform_shop_cfg, chaos/jockeys_cfg, chaos/skin_cfg,
// chaos/levels, skilltrees/*).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    public class CharacterRequests
    {
        private readonly PlayerState m_player;
        private readonly GameData m_data;

        public CharacterRequests(MessageHandler handler, PlayerState player, GameData data)
        {
            m_player = player;
            m_data = data;
            handler.On(MessageId.GP_SELECT_ICON_REQ, HandleSelectIcon);
            handler.On(MessageId.GP_CHARACTER_CREATE_REQ, HandleCharacterCreate);
            handler.On(MessageId.GP_SLOT_BUY_REQ, HandleSlotBuy);
            handler.On(MessageId.GP_SLOT_CLEAR_REQ, HandleSlotClear);
            handler.On(MessageId.GP_CHANGE_CHARACTER_NAME_REQ, HandleChangeName);
            handler.On(MessageId.GP_SKIN_BUY_REQ, HandleSkinBuy);
            handler.On(MessageId.GP_SKIN_EQUIP_REQ, HandleSkinEquip);
            handler.On(MessageId.GP_SKILLTREE_ADD_POINT_REQ, HandleSkillTreeAddPoint);
        }

        /// <summary>
        /// GP_SELECT_ICON_REQ: one of the USER_ICON_COUNT player icons (1 on) becomes the player's.
        /// </summary>
        private Message HandleSelectIcon(Message request)
        {
            GpSelectIconReq req = request.body == null ? null : request.body.gp_select_icon_req;
            GpSelectIconRsp rsp = new GpSelectIconRsp();
            MessageBody body = new MessageBody();
            body.gp_select_icon_rsp = rsp;
            if (req == null || req.icon < 1 || req.icon > (int)SharedConst.USER_ICON_COUNT)
            {
                rsp.changIconCount = m_player.ChangeIconCount;
                return MessageHandler.Reply(request, MessageId.GP_SELECT_ICON_RSP, ErrorCode.FAIL, body);
            }
            m_player.Icon = req.icon;
            rsp.changIconCount = m_player.ChangeIconCount;
            return MessageHandler.Reply(request, MessageId.GP_SELECT_ICON_RSP, body);
        }

        /// <summary>
        /// GP_CHARACTER_CREATE_REQ: the Aniform character_index, as the aniform shop of the player's
        /// class division sells it (price, level, default skin), with the starting strength, HP
        /// (defense) and agility and the element of its chaos/monster_config entry, named
        /// nick_name, in an open slot. Refused for an Aniform that isn't sold, a slot that is locked
        /// or taken, or a price the player can't pay.
        /// </summary>
        private Message HandleCharacterCreate(Message request)
        {
            GpCharacterCreateReq req = request.body == null ? null : request.body.gp_character_create_req;
            Dictionary<string, string> row = req == null ? null : ShopRow(req.character_index);
            JsonElement cfg;
            if (row == null || !MonsterCfg(req.character_index, out cfg))
            {
                return MessageHandler.Reply(request, MessageId.GP_CHARACTER_CREATE_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            int slot = req.slotSpecified ? req.slot : m_player.Slots.IndexOf((int)SharedConst.SLOT_OPENED);
            if (slot < 0 || slot >= m_player.Slots.Count || m_player.Slots[slot] != (int)SharedConst.SLOT_OPENED)
            {
                return MessageHandler.Reply(request, MessageId.GP_CHARACTER_CREATE_RSP, ErrorCode.CHARACTER_SLOTS_FULL, null);
            }
            if (!m_player.Spend(ResourceType.SOFT_CURRENCY, GameData.Int(row["price"])))
            {
                return MessageHandler.Reply(request, MessageId.GP_CHARACTER_CREATE_RSP, ErrorCode.RESOURCE_NOT_ENOUGH, null);
            }

            CharacterAttributesData attributes = new CharacterAttributesData();
            attributes.strength_f = Config(cfg, "InitialStrength");
            attributes.defense_f = Config(cfg, "InitialHP");
            attributes.agility_f = Config(cfg, "InitialAgility");
            attributes.baseHp = attributes.defense_f;
            ElementType element = (ElementType)Enum.Parse(typeof(ElementType), cfg.GetProperty("element").GetString());
            int skin = req.skinSpecified ? req.skin : GameData.Int(row["skin"]);
            CharacterData created = m_player.CreateCharacter(slot, req.character_index, skin, req.nick_name, Math.Max(1, GameData.Int(row["monsterLevel"])), attributes, element);
            foreach (Dictionary<string, string> level in m_data.Rows("chaos/levels"))
            {
                if (GameData.Int(level["level"]) <= created.level)
                {
                    created.skillTreeData.skillPoint += GameData.Int(level["skillPoints"]);
                }
            }
            return MessageHandler.Reply(request, MessageId.GP_CHARACTER_CREATE_RSP, new MessageBody());
        }

        /// <summary>
        /// GP_SLOT_BUY_REQ: a locked chamber opens for the crystals its row of chaos/jockeys_cfg
        /// (the row of the slot's index) costs; refused for a chamber that isn't locked or a price
        /// the player can't pay. The answer holds the resources left.
        /// </summary>
        private Message HandleSlotBuy(Message request)
        {
            GpSlotBuyReq req = request.body == null ? null : request.body.gp_slot_buy_req;
            List<Dictionary<string, string>> rows = m_data.Rows("chaos/jockeys_cfg");
            GpSlotBuyRsp rsp = new GpSlotBuyRsp();
            MessageBody body = new MessageBody();
            body.gp_slot_buy_rsp = rsp;
            ErrorCode error = ErrorCode.SUCCESS;
            if (req == null || req.slotId < 0 || req.slotId >= m_player.Slots.Count || req.slotId >= rows.Count
                || m_player.Slots[req.slotId] != (int)SharedConst.SLOT_LOCKED)
            {
                error = ErrorCode.FAIL;
            }
            else if (!m_player.Spend(ResourceType.SOFT_CURRENCY, GameData.Int(rows[req.slotId]["cost"])))
            {
                error = ErrorCode.RESOURCE_NOT_ENOUGH;
            }
            else
            {
                m_player.Slots[req.slotId] = (int)SharedConst.SLOT_OPENED;
                rsp.slotId = req.slotId;
            }
            rsp.resources.AddRange(m_player.BuildUserData().resources);
            return MessageHandler.Reply(request, MessageId.GP_SLOT_BUY_RSP, error, body);
        }

        /// <summary>
        /// GP_SLOT_CLEAR_REQ: the character in the chamber is gone and the chamber open; refused
        /// for a chamber without a character or the player's last character.
        /// </summary>
        private Message HandleSlotClear(Message request)
        {
            GpSlotClearReq req = request.body == null ? null : request.body.gp_slot_clear_req;
            CharacterData character = req == null || req.slotId < 0 || req.slotId >= m_player.Slots.Count ? null
                : m_player.Characters.Find(c => c.character_id == m_player.Slots[req.slotId]);
            if (character == null || m_player.Characters.Count == 1)
            {
                return MessageHandler.Reply(request, MessageId.GP_SLOT_CLEAR_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            GpSlotClearRsp rsp = new GpSlotClearRsp();
            rsp.slotId = req.slotId;
            rsp.deletedCharacterId = character.character_id;
            rsp.delectedCharacterCount = m_player.DeleteCharacter(character);
            MessageBody body = new MessageBody();
            body.gp_slot_clear_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_SLOT_CLEAR_RSP, body);
        }

        /// <summary>
        /// GP_CHANGE_CHARACTER_NAME_REQ: the character takes the name, for one of the player's
        /// rename cards (SharedConst.CHANGE_NAME_CARD_ID); refused without a card or for a
        /// character the player hasn't got.
        /// </summary>
        private Message HandleChangeName(Message request)
        {
            GpChangeCharacterNameReq req = request.body == null ? null : request.body.gp_change_character_name_req;
            CharacterData character = req == null ? null : m_player.Characters.Find(c => c.character_id == req.character_id);
            if (character == null)
            {
                return MessageHandler.Reply(request, MessageId.GP_CHANGE_CHARACTER_NAME_RSP, ErrorCode.CHARACTER_NOT_EXIST, null);
            }
            if (m_player.ItemStack((int)SharedConst.CHANGE_NAME_CARD_ID) == 0)
            {
                return MessageHandler.Reply(request, MessageId.GP_CHANGE_CHARACTER_NAME_RSP, ErrorCode.GP_ITEM_NOT_FOUND, null);
            }
            m_player.AddItem((int)SharedConst.CHANGE_NAME_CARD_ID, -1);
            character.name = req.nick_name;

            GpChangeCharacterNameRsp rsp = new GpChangeCharacterNameRsp();
            rsp.character_id = character.character_id;
            rsp.nick_name = character.name;
            rsp.changeNameCount = m_player.CountRename();
            MessageBody body = new MessageBody();
            body.gp_change_character_name_rsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_CHANGE_CHARACTER_NAME_RSP, body);
        }

        /// <summary>
        /// GP_SKIN_BUY_REQ: a skin of the character's Aniform in chaos/skin_cfg, crafted for its
        /// price in crystals and the four items its row names (an item named twice is taken
        /// twice), and put on. Refused for a skin the row doesn't name or the player already has,
        /// or without the crystals or the items; the answer holds the crystals and items left.
        /// </summary>
        private Message HandleSkinBuy(Message request)
        {
            GpSkinBuyReq req = request.body == null ? null : request.body.gpSkinBuyReq;
            CharacterData character = req == null ? null : m_player.Characters.Find(c => c.character_id == req.characterId);
            Dictionary<string, string> row = character == null ? null : SkinRow(character.index, req.skinIndex);
            if (row == null || m_player.Skins.Contains((character.index << 16) + req.skinIndex))
            {
                return MessageHandler.Reply(request, MessageId.GP_SKIN_BUY_RSP, ErrorCode.FAIL, null);
            }
            List<int> items = new List<int>();
            foreach (string column in new[] { "item1id", "item2id", "item3id", "item4id" })
            {
                if (GameData.Int(row[column]) != 0)
                {
                    items.Add(GameData.Int(row[column]));
                }
            }
            if (items.Exists(tid => m_player.ItemStack(tid) < items.FindAll(t => t == tid).Count)
                || !m_player.Spend(ResourceType.SOFT_CURRENCY, GameData.Int(row["price"])))
            {
                return MessageHandler.Reply(request, MessageId.GP_SKIN_BUY_RSP, ErrorCode.RESOURCE_NOT_ENOUGH, null);
            }

            GpSkinBuyRsp rsp = new GpSkinBuyRsp();
            foreach (int tid in items)
            {
                ItemData left = m_player.AddItem(tid, -1);
                rsp.item_data.RemoveAll(i => i.tid == tid);
                rsp.item_data.Add(left);
            }
            rsp.buySkinCount = m_player.AddSkin(character, req.skinIndex);
            rsp.characterId = character.character_id;
            rsp.skinIndex = req.skinIndex;
            rsp.updateResType = ResourceType.SOFT_CURRENCY;
            rsp.newResource = m_player.Resource(ResourceType.SOFT_CURRENCY);
            rsp.skins.AddRange(m_player.Skins);
            MessageBody body = new MessageBody();
            body.gpSkinBuyRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_SKIN_BUY_RSP, body);
        }

        /// <summary>
        /// GP_SKIN_EQUIP_REQ: the character puts on a skin of its Aniform that the player has.
        /// </summary>
        private Message HandleSkinEquip(Message request)
        {
            GpSkinEquipReq req = request.body == null ? null : request.body.gpSkinEquipReq;
            CharacterData character = req == null ? null : m_player.Characters.Find(c => c.character_id == req.characterId);
            if (character == null || !m_player.Skins.Contains((character.index << 16) + req.skin))
            {
                return MessageHandler.Reply(request, MessageId.GP_SKIN_EQUIP_RSP, ErrorCode.FAIL, null);
            }
            character.skin = req.skin;
            GpSkinEquipRsp rsp = new GpSkinEquipRsp();
            rsp.characterId = character.character_id;
            rsp.skin = req.skin;
            MessageBody body = new MessageBody();
            body.gpSkinEquipRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_SKIN_EQUIP_RSP, body);
        }

        /// <summary>
        /// GP_SKILLTREE_ADD_POINT_REQ: one of the character's free skill points (chaos/levels
        /// gives them by level) makes a node of its Aniform's tree active. The node must be in the
        /// tree, not yet active, and reachable: without a row in skill_node_requirement_cfg, or
        /// with a prerequisite that is active or not in the tree. The answer holds the character.
        /// </summary>
        private Message HandleSkillTreeAddPoint(Message request)
        {
            GpSkillTreeAddPointReq req = request.body == null ? null : request.body.gp_skill_tree_add_point_req;
            CharacterData character = req == null ? null : m_player.Characters.Find(c => c.character_id == req.characterId);
            GpSkillTreeAddPointRsp rsp = new GpSkillTreeAddPointRsp();
            MessageBody body = new MessageBody();
            body.gp_skill_tree_add_point_rsp = rsp;
            if (character == null)
            {
                return MessageHandler.Reply(request, MessageId.GP_SKILLTREE_ADD_POINT_RSP, ErrorCode.CHARACTER_NOT_EXIST, body);
            }
            rsp.characterId = character.character_id;
            rsp.skillNodeId = req.skillNodeId;
            JsonElement cfg;
            MonsterCfg(character.index, out cfg);
            List<Dictionary<string, string>> tree = m_data.Rows("skilltrees/" + cfg.GetProperty("skillTree").GetString());
            Dictionary<string, string> requirement = m_data.Row("skilltrees/skill_node_requirement_cfg", "nodeId", req.skillNodeId.ToString());
            bool reachable = requirement == null;
            foreach (string id in requirement == null ? new string[0] : requirement["preRequisiteNodeIds"].Split(';'))
            {
                reachable |= !tree.Exists(n => n["nodeId"] == id) || NodeData(character, GameData.Int(id)) > 0;
            }
            if (character.skillTreeData.skillPoint <= 0 || !tree.Exists(n => GameData.Int(n["nodeId"]) == req.skillNodeId)
                || NodeData(character, req.skillNodeId) > 0 || !reachable)
            {
                return MessageHandler.Reply(request, MessageId.GP_SKILLTREE_ADD_POINT_RSP, ErrorCode.FAIL, body);
            }
            SkillNodeData node = new SkillNodeData();
            node.nodeId = req.skillNodeId;
            node.data = 1;
            character.skillTreeData.nodeDatas.Add(node);
            character.skillTreeData.skillPoint--;
            rsp.characterData = character;
            return MessageHandler.Reply(request, MessageId.GP_SKILLTREE_ADD_POINT_RSP, body);
        }

        private static int NodeData(CharacterData character, int nodeId)
        {
            SkillNodeData node = character.skillTreeData.nodeDatas.Find(n => n.nodeId == nodeId);
            return node == null ? 0 : node.data;
        }

        private Dictionary<string, string> SkinRow(int index, int skin)
        {
            foreach (Dictionary<string, string> row in m_data.Rows("chaos/skin_cfg"))
            {
                if (GameData.Int(row["characterIndex"]) == index && GameData.Int(row["skinIndex"]) == skin)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// The chaos/aniform_shop_cfg row that sells the Aniform to the player's class division.
        /// </summary>
        private Dictionary<string, string> ShopRow(int index)
        {
            foreach (Dictionary<string, string> row in m_data.Rows("chaos/aniform_shop_cfg"))
            {
                if (GameData.Int(row["division"]) == m_player.ClassDivision && GameData.Int(row["monsterTypeIndex"]) == index)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// The Aniform's entry of chaos/monster_config.
        /// </summary>
        private bool MonsterCfg(int index, out JsonElement cfg)
        {
            JsonElement characters = m_data.Asset("chaos/monster_config").RootElement.GetProperty("characters");
            bool found = index >= 0 && index < characters.GetArrayLength();
            cfg = found ? characters[index] : default(JsonElement);
            return found;
        }

        /// <summary>
        /// A value of the entry's configs (key, val), 0 where it has none.
        /// </summary>
        private static float Config(JsonElement cfg, string key)
        {
            foreach (JsonElement entry in cfg.GetProperty("configs").EnumerateArray())
            {
                if (entry.GetProperty("key").GetString() == key)
                {
                    return float.Parse(entry.GetProperty("val").GetString(), CultureInfo.InvariantCulture);
                }
            }
            return 0f;
        }
    }
}
