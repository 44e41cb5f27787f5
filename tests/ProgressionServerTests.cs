using System;
using System.Collections.Generic;
using com.belnera.smash.proto;
using SmashGameServer;
using Xunit;

// The stand-in server's rules under issue 19's jobs, asked as the game asks: one request message
// in the session of a signed-in player, the replies of one package out.
public class ProgressionServerTests
{
    const int DAY = 24 * 60 * 60;

    readonly PlayerState m_player = new PlayerState();
    readonly MessageHandler m_handler;
    readonly int m_now = MessageHandler.UnixNow();

    public ProgressionServerTests()
    {
        m_player.CreateAccount(LoginType.LOGIN_COMMON, "device-1", null);
        m_player.StartSession(m_now);
        m_player.CreateCharacter(0, 0, 1, 1, 1, new CharacterAttributesData(), ElementType.ICE);
        m_handler = new MessageHandler(m_player, BootTests.ShippedData());
    }

    List<Message> Ask(MessageId id, MessageBody body)
    {
        Message request = new Message();
        request.head = new MessageHead { message_id = id, user_id = m_player.UserId, session_id = m_player.SessionId };
        request.body = body;
        return m_handler.Handle(request).message;
    }

    int Crystals()
    {
        return m_player.BuildUserData().resources[(int)ResourceType.SOFT_CURRENCY];
    }

    [Fact]
    public void DailyRewardIsPaidOnceADayTheRunningFreeGiftsOnceAndTheStreakRestartsAfterADayMissed()
    {
        MessageBody claim = new MessageBody { gpDailyRewardReq = new GpDailyRewardReq() };
        int crystals = Crystals();

        // The first claim also brings the free gifts running now (50 crystals, a Medpack), once.
        List<Message> replies = Ask(MessageId.GP_DAILYREWARD_REQ, claim);
        GpDailyRewardRsp first = replies[0].body.gpDailyRewardRsp;
        Assert.Equal(0, first.dailyRewardIndex);
        Assert.Equal("SoftCurrency;50", first.milestoneBonusStr);
        Message gift = replies.Find(m => m.head.message_id == MessageId.GP_FREEGIFT_RSP);
        Assert.Equal(crystals + 200, gift.body.gpFreeGiftRsp.userData.resources[(int)ResourceType.SOFT_CURRENCY]);
        Assert.Equal(crystals + 200, Crystals());

        replies = Ask(MessageId.GP_DAILYREWARD_REQ, claim);
        Assert.Equal(ErrorCode.FAIL, replies[0].head.error_code);
        Assert.Single(replies);
        Assert.Equal(crystals + 200, Crystals());

        // The next day is day 2 of the streak; no milestone is due until the third login.
        m_player.StartSession(m_now + DAY);
        GpDailyRewardRsp second = Ask(MessageId.GP_DAILYREWARD_REQ, claim)[0].body.gpDailyRewardRsp;
        Assert.Equal(1, second.dailyRewardIndex);
        Assert.False(second.milestoneBonusStrSpecified);
        Assert.Equal(crystals + 350, Crystals());

        // A day missed: day 1 again, unclaimed, while the third login reaches the day-3 milestone.
        m_player.StartSession(m_now + 3 * DAY);
        GpDailyRewardRsp restarted = Ask(MessageId.GP_DAILYREWARD_REQ, claim)[0].body.gpDailyRewardRsp;
        Assert.Equal(0, restarted.dailyRewardIndex);
        Assert.Equal(1, restarted.milestoneBonusIndex);
        Assert.Equal(crystals + 350 + 100 + 100, Crystals());
    }

    [Fact]
    public void AchievementRewardIsPaidOnceAndOnlyForAReachedStep()
    {
        const int KEEPER = 6, COLLECTOR = 7;     // own 1 and 3 kinds of Aniform; the player has 1
        int crystals = Crystals();
        GpAchievementTagReq seen = new GpAchievementTagReq();
        seen.achievementIds.AddRange(new[] { KEEPER, COLLECTOR });
        GpAchievementTagRsp tags = Ask(MessageId.GP_ACHIEVEMENT_TAG_REQ, new MessageBody { gpAchievementTagReq = seen })[0].body.gpAchievementTagRsp;
        Assert.Equal(new[] { 1 << KEEPER }, tags.achievementTag);

        Message notReached = Ask(MessageId.Gp_ACHIEVEMENT_REWARD_REQ, RewardRequest(COLLECTOR))[0];
        Assert.Equal(ErrorCode.FAIL, notReached.head.error_code);
        Assert.Equal(crystals, Crystals());

        GpAchievementRewardRsp paid = Ask(MessageId.Gp_ACHIEVEMENT_REWARD_REQ, RewardRequest(KEEPER))[0].body.gpAchievementRewardRsp;
        Assert.Equal(crystals + 200, paid.currency);
        Assert.Equal(new[] { 1 << KEEPER }, paid.achievementReardTags);
        Assert.Equal((int)Cup.Cuprum, paid.cupType);
        Assert.Equal(1, paid.cupCount);

        Message twice = Ask(MessageId.Gp_ACHIEVEMENT_REWARD_REQ, RewardRequest(KEEPER))[0];
        Assert.Equal(ErrorCode.EXISTED, twice.head.error_code);
        Assert.Equal(crystals + 200, Crystals());
        Assert.Equal(1, m_player.BuildUserData().items.Find(i => i.tid == 1).stack);
    }

    static MessageBody RewardRequest(int achievementId)
    {
        return new MessageBody { gpAchievementRewardReq = new GpAchievementRewardReq { achievementId = achievementId } };
    }

    [Fact]
    public void MissionProgressIsKeptWithinItsRequirementAndACompleteMissionIsRewardedOnce()
    {
        const int WINNER = 1, BLOCKER = 2;          // var;1 (a win), var;5 (perfect blocks)
        GpMissionRequestRsp handed = Ask(MessageId.GP_MISSION_REQUEST_REQ, new MessageBody { gp_mission_request_req = new GpMissionRequestReq() })[0].body.gp_mission_request_rsp;
        Assert.Equal(new[] { 1, 2, 3 }, handed.missionIds);

        // Not complete yet: refused, with the server's missions.
        Message early = Ask(MessageId.GP_MISSION_REWARD_REQ, MissionReward(WINNER))[0];
        Assert.Equal(ErrorCode.MISSION_NOT_COMPELTE, early.head.error_code);
        Assert.Equal(3, early.body.gp_mission_reward_rsp.missionDatas.Count);

        // The game's count after a fight: Winner done, Blocker past its five (kept at five, done).
        GpMissionCommitProgressReq commit = new GpMissionCommitProgressReq();
        commit.missionDatas.Add(Progress(WINNER, 1, true));
        commit.missionDatas.Add(Progress(BLOCKER, 9, true));
        commit.missionDatas.Add(Progress(3, 0, false));
        Message committed = Ask(MessageId.GP_MISSION_COMMIT_PROGRESS_REQ, new MessageBody { gp_mission_commit_progress_req = commit })[0];
        Assert.Equal(ErrorCode.SUCCESS, committed.head.error_code);
        Assert.Equal(5, m_player.Missions[1].progresses[0].varPool.varValues[0]);

        int crystals = Crystals();
        Message paid = Ask(MessageId.GP_MISSION_REWARD_REQ, MissionReward(WINNER))[0];
        Assert.Equal(ErrorCode.SUCCESS, paid.head.error_code);
        Assert.Equal(4, paid.body.gp_mission_reward_rsp.newMissionId);
        Assert.Equal(crystals + 100, Crystals());

        Message twice = Ask(MessageId.GP_MISSION_REWARD_REQ, MissionReward(WINNER))[0];
        Assert.Equal(ErrorCode.MISSION_NOT_EXIST, twice.head.error_code);
        Assert.Equal(crystals + 100, Crystals());
    }

    static MessageBody MissionReward(int missionId)
    {
        return new MessageBody { gp_mission_reward_req = new GpMissionRewardReq { missionId = missionId } };
    }

    static MissionData Progress(int missionId, int value, bool completed)
    {
        MissionData mission = new MissionData { missionId = missionId, isCompleted = completed };
        RequirementProgressData progress = new RequirementProgressData { varPool = new VarPoolData(), isCompleted = completed };
        progress.varPool.varValues.AddRange(new[] { value, 0, 0 });
        mission.progresses.Add(progress);
        return mission;
    }
}
