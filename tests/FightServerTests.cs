using System.Collections.Generic;
using com.belnera.smash.proto;
using SmashGameServer;
using Xunit;

// The stand-in server's rules under issue 17's jobs around a fight (healing, revives, boosts), asked
// as the game asks: one request message in the session of a signed-in player with one character.
public class FightServerTests
{
    const int BOOST_STRENGTH = 4;

    readonly PlayerState m_player = new PlayerState();
    readonly MessageHandler m_handler;
    readonly CharacterData m_character;

    public FightServerTests()
    {
        m_player.CreateAccount(LoginType.LOGIN_COMMON, "device-1", null);
        m_player.StartSession(MessageHandler.UnixNow());
        m_handler = new MessageHandler(m_player, BootTests.ShippedData());
        m_character = m_player.CreateCharacter(0, 0, 1, 1, 1, new CharacterAttributesData { baseHp = 1000 }, ElementType.ICE);
    }

    Message Ask(MessageId id, MessageBody body)
    {
        Message request = new Message();
        request.head = new MessageHead { message_id = id, user_id = m_player.UserId, session_id = m_player.SessionId };
        request.body = body;
        return m_handler.Handle(request).message[0];
    }

    Message Tank(int consume)
    {
        return Ask(MessageId.GP_TANK_USE_REQ, new MessageBody { gp_tank_use_req = new GpTankUseReq { consume = consume, character_id = m_character.character_id } });
    }

    Message Revive()
    {
        return Ask(MessageId.GP_REVIVE_REQ, new MessageBody { gpReviveReq = new GpReviveReq { defenderCharacterId = m_character.character_id } });
    }

    [Fact]
    public void StemGelHealsAHundredEachUpToBaseHpAndNoMoreThanThePlayerHas()
    {
        m_character.hp_value = 750;
        int stemGel = m_player.StemGel;

        GpTankUseRsp one = Tank(1).body.gp_tank_use_rsp;
        Assert.Equal(850, one.hp_value);
        Assert.Equal(stemGel - 1, one.remain);

        GpTankUseRsp capped = Tank(2).body.gp_tank_use_rsp;
        Assert.Equal(1000, capped.hp_value);
        Assert.Equal(stemGel - 3, capped.remain);

        Message refused = Tank(stemGel);
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, refused.head.error_code);
        Assert.Equal(stemGel - 3, m_player.StemGel);
    }

    [Fact]
    public void EachReviveOfAFightCostsTwiceTheLastAndIsRefusedWithoutTheCrystals()
    {
        m_player.Spend(ResourceType.SOFT_CURRENCY, m_player.Resource(ResourceType.SOFT_CURRENCY) - 1);
        Message broke = Revive();
        Assert.Equal(MessageId.ERROR, broke.head.message_id);
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, broke.head.error_code);

        m_player.AddResource(ResourceType.SOFT_CURRENCY, 6);
        Assert.Equal(5, Revive().body.gpReviveRsp.newResource);
        Assert.Equal(1, Revive().body.gpReviveRsp.newResource);
        Assert.Equal(ErrorCode.RESOURCE_NOT_ENOUGH, Revive().head.error_code);
        Assert.Equal(1, m_player.Resource(ResourceType.SOFT_CURRENCY));
    }

    [Fact]
    public void ABoostPutsItsBuffOnTheCharacterOnceWhileItIsOn()
    {
        m_player.AddItem(BOOST_STRENGTH, 2);
        MessageBody use = new MessageBody { gp_item_use_req = new GpItemUseReq { tid = BOOST_STRENGTH, count = 1, character_id = m_character.character_id } };

        GpItemUseRsp used = Ask(MessageId.GP_ITEM_USE_REQ, use).body.gp_item_use_rsp;
        Assert.Equal(1, used.item_data.stack);
        List<BuffData> buffs = used.user_data.characters[0].buff.buffs;
        Assert.Equal("BoostStrength", Assert.Single(buffs).prototype);

        Assert.Equal(ErrorCode.GP_ITEM_NOT_USABLE, Ask(MessageId.GP_ITEM_USE_REQ, use).head.error_code);
        Assert.Equal(1, m_player.ItemStack(BOOST_STRENGTH));
    }
}
