// Stands in for the game's server: a revive bought in a fight (GP_REVIVE_REQ, DialogRevive).
using System;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The n-th revive of a fight costs 2^n crystals, as DialogRevive prices it and
    /// FightMgr.HandleReviveRsp takes it; the count starts again with each fight (PlayerState.ReviveCount).
    /// </summary>
    public class ReviveRequests
    {
        private readonly PlayerState m_player;

        public ReviveRequests(MessageHandler handler, PlayerState player)
        {
            m_player = player;
            handler.On(MessageId.GP_REVIVE_REQ, HandleRevive);
        }

        /// <summary>
        /// GP_REVIVE_REQ: charges the revive and answers the hard currency left. Without the money it
        /// is refused with an ERROR (RESOURCE_NOT_ENOUGH): the game revives on any GP_REVIVE_RSP.
        /// </summary>
        private Message HandleRevive(Message request)
        {
            GpReviveReq req = request.body == null ? null : request.body.gpReviveReq;
            if (req == null || !m_player.Characters.Exists(c => c.character_id == req.defenderCharacterId))
            {
                return MessageHandler.Error(request, ErrorCode.CHARACTER_NOT_EXIST);
            }
            if (!m_player.Spend(ResourceType.SOFT_CURRENCY, (int)Math.Pow(2, m_player.ReviveCount + 1)))
            {
                return MessageHandler.Error(request, ErrorCode.RESOURCE_NOT_ENOUGH);
            }
            m_player.ReviveCount++;

            GpReviveRsp rsp = new GpReviveRsp();
            rsp.updateResType = ResourceType.SOFT_CURRENCY;
            rsp.newResource = m_player.Resource(ResourceType.SOFT_CURRENCY);
            MessageBody body = new MessageBody();
            body.gpReviveRsp = rsp;
            return MessageHandler.Reply(request, MessageId.GP_REVIVE_RSP, body);
        }
    }
}
