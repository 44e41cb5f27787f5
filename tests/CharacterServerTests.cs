using com.belnera.smash.proto;
using SmashGameServer;
using Xunit;

// The stand-in server's rules under the character jobs, asked as the game asks: one request in the
// session of a signed-in player who has chosen a first Aniform.
public class CharacterServerTests
{
    const int FROSTFANG = 0;
    const int VOLTUSK = 1;                  // 300 crystals

    readonly PlayerState m_player = new PlayerState();
    readonly MessageHandler m_handler;

    public CharacterServerTests()
    {
        m_player.CreateAccount(LoginType.LOGIN_COMMON, "device-1", null);
        m_player.StartSession(MessageHandler.UnixNow());
        m_handler = new MessageHandler(m_player, BootTests.ShippedData());
        Assert.Equal(ErrorCode.SUCCESS, Create(FROSTFANG, 0).head.error_code);
    }

    Message Ask(MessageId id, MessageBody body)
    {
        Message request = new Message();
        request.head = new MessageHead { message_id = id, user_id = m_player.UserId, session_id = m_player.SessionId };
        request.body = body;
        return m_handler.Handle(request).message[0];
    }

    Message Create(int index, int slot)
    {
        GpCharacterCreateReq req = new GpCharacterCreateReq { character_index = index, nick_name = 1 << 16 | 1, slot = slot };
        return Ask(MessageId.GP_CHARACTER_CREATE_REQ, new MessageBody { gp_character_create_req = req });
    }

    [Fact]
    public void AnAniformNeedsAnOpenChamberAndItsPriceAndAChamberItsPrice()
    {
        Assert.Equal(ErrorCode.CHARACTER_SLOTS_FULL, Create(VOLTUSK, 0).head.error_code);
        Assert.Equal(ErrorCode.CHARACTER_SLOTS_FULL, Create(VOLTUSK, 3).head.error_code);
        m_player.Spend(ResourceType.SOFT_CURRENCY, 800);
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, Create(VOLTUSK, 1).head.error_code);
        Message slot = Ask(MessageId.GP_SLOT_BUY_REQ, new MessageBody { gp_slot_buy_req = new GpSlotBuyReq { slotId = 3 } });
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, slot.head.error_code);
        Assert.Equal(200, slot.body.gp_slot_buy_rsp.resources[(int)ResourceType.SOFT_CURRENCY]);
        Assert.Single(m_player.Characters);
        Assert.Equal((int)SharedConst.SLOT_LOCKED, m_player.Slots[3]);
        Assert.Equal(200, m_player.Resource(ResourceType.SOFT_CURRENCY));
    }

    [Fact]
    public void ARenameWithoutARenameCardIsRefused()
    {
        GpChangeCharacterNameReq req = new GpChangeCharacterNameReq { character_id = m_player.Characters[0].character_id, nick_name = 2 << 16 | 2 };
        MessageBody body = new MessageBody { gp_change_character_name_req = req };
        Assert.Equal(ErrorCode.GP_ITEM_NOT_FOUND, Ask(MessageId.GP_CHANGE_CHARACTER_NAME_REQ, body).head.error_code);
        Assert.Equal(1 << 16 | 1, m_player.Characters[0].name);
    }

    [Fact]
    public void ASkinNeedsItsItemsAndCrystals()
    {
        GpSkinBuyReq req = new GpSkinBuyReq { characterId = m_player.Characters[0].character_id, skinIndex = 2 };
        MessageBody body = new MessageBody { gpSkinBuyReq = req };
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, Ask(MessageId.GP_SKIN_BUY_REQ, body).head.error_code);
        m_player.AddItem(8, 4);
        m_player.Spend(ResourceType.SOFT_CURRENCY, 950);
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, Ask(MessageId.GP_SKIN_BUY_REQ, body).head.error_code);
        Assert.Equal(4, m_player.ItemStack(8));
        Assert.Equal(50, m_player.Resource(ResourceType.SOFT_CURRENCY));
        Assert.Equal(1, m_player.Characters[0].skin);
    }

    [Fact]
    public void ASkillPointGoesOnlyToAReachableNodeNotYetActive()
    {
        CharacterData frostfang = m_player.Characters[0];
        MessageBody node2 = new MessageBody { gp_skill_tree_add_point_req = new GpSkillTreeAddPointReq { characterId = frostfang.character_id, skillNodeId = 2 } };
        MessageBody node1 = new MessageBody { gp_skill_tree_add_point_req = new GpSkillTreeAddPointReq { characterId = frostfang.character_id, skillNodeId = 1 } };
        Assert.Equal(ErrorCode.FAIL, Ask(MessageId.GP_SKILLTREE_ADD_POINT_REQ, node2).head.error_code);
        Assert.Equal(2, frostfang.skillTreeData.skillPoint);

        Assert.Equal(ErrorCode.SUCCESS, Ask(MessageId.GP_SKILLTREE_ADD_POINT_REQ, node1).head.error_code);
        Assert.Equal(ErrorCode.FAIL, Ask(MessageId.GP_SKILLTREE_ADD_POINT_REQ, node1).head.error_code);
        Assert.Equal(1, frostfang.skillTreeData.skillPoint);
        Assert.Single(frostfang.skillTreeData.nodeDatas);
    }
}
