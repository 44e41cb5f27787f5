/*
 * Keeps one lazily created instance that turns server replies and saved friend rows into
 * OpponentInfo objects. A list handler rebuilds its collection only after a good reply.
 * HandleGpListCharacterRsp and LoadFriendListToOpponent replace opponents and raise
 * opponentsChanged. HandleNewCharacterList replaces the per-division map lists and raises
 * onOpponentLoaded. The index setter and the fight getters raise opponentSelectionChanged.
 * RequestCharacterData then copies the selection into a pending slot that HandleGpCharacterDataRsp
 * takes once. State machine triggers are fired only where Can allows them. Screen operation is
 * disabled from the data request and re-enabled on a failed answer or a refused hand-off to
 * FightMgr.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using FileHelpers;
using com.belnera.smash.proto;

/// <summary>
/// Holds the opponents the player can fight. Two sources feed it:
/// - the opponent list (GP_LIST_CHARACTER) or the saved social friends, kept in opponents and
///   picked by selectedOpponentIndex;
/// - the arena map lists (GP_NEW_LIST_CHARACTER), grouped by class division and fight type. The
///   getters that return the opponent of a fight (GetOpponentByClassDivision, GetPitFightOpponent)
///   also make it the selected opponent, which is the one RequestCharacterData asks the server for.
/// Friends are saved per social network in PlayerPrefs as Base64 of FriendListInfo rows.
/// </summary>
public class OpponentMgr
{
    /// <summary>
    /// Which source last filled opponents: the server list or the saved social friends.
    /// </summary>
    public enum OpponentType
    {
        Player,
        FriendList,
    }

    private static OpponentMgr s_instance = null;

    /// <summary>
    /// Rebuilt by the list handlers; each entry's index is set to Count just before Add, so it
    /// equals its position.
    /// </summary>
    private List<OpponentInfo> m_opponents = new List<OpponentInfo>();
    private OpponentType m_opponentType = OpponentType.Player;
    /// <summary>
    /// -1 means none. Clear and SetOpponentType set it back to -1 without calling Select, so
    /// selectedOpponent keeps its last value and no selection event fires.
    /// </summary>
    private int m_selectedOpponentIndex = -1;
    /// <summary>
    /// Set only through Select, either from the index setter or from the fight getters; it is what
    /// RequestCharacterData sends.
    /// </summary>
    private OpponentInfo m_selectedOpponent = null;
    /// <summary>
    /// The opponent of the data request in flight; HandleGpCharacterDataRsp takes and clears it.
    /// </summary>
    private OpponentInfo m_requestedOpponent = null;

    /// <summary>
    /// Map lists keyed by class division, with one FightModel for each division that appeared in
    /// the last reply.
    /// </summary>
    private Dictionary<int, FightModel> m_fightModels = new Dictionary<int, FightModel>();
    /// <summary>
    /// Challenge (Pvp_Fight) opponents by class division, kept apart from FightModel.
    /// </summary>
    private Dictionary<int, List<CharacterDesc>> m_challengeFights = new Dictionary<int, List<CharacterDesc>>();
    /// <summary>
    /// Last difficulty passed to GetPitFightOpponent, Easy until then; the two-argument
    /// GetOpponentByClassDivision reuses it for pit fights.
    /// </summary>
    private PitFightDifficultyController.Difficulty m_pitFightDifficulty = PitFightDifficultyController.Difficulty.Easy;

    /// <summary>
    /// Raised with the new source after opponents is rebuilt; the selection index is already back
    /// at -1 when it fires.
    /// </summary>
    public event Action<OpponentType> opponentsChanged;
    public event Action<OpponentInfo> opponentSelectionChanged;
    public event Action onOpponentLoaded;

    /// <summary>
    /// Private, so Instance is the only way to get an OpponentMgr.
    /// </summary>
    private OpponentMgr()
    {
    }

    public static OpponentMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new OpponentMgr();
            }
            return s_instance;
        }
    }

    #region opponent list

    /// <summary>
    /// Returns the live list, not a copy, so callers see it change when a list handler runs.
    /// </summary>
    public List<OpponentInfo> opponents
    {
        get { return m_opponents; }
    }

    public OpponentType opponentType
    {
        get { return m_opponentType; }
    }

    public int selectedOpponentIndex
    {
        get { return m_selectedOpponentIndex; }
        // Any value is stored, but only an index inside opponents selects an entry. For example, 5
        // with three opponents stores 5 and selects null.
        set
        {
            m_selectedOpponentIndex = value;
            Select(value >= 0 && value < m_opponents.Count ? m_opponents[value] : null);
        }
    }

    public OpponentInfo selectedOpponent
    {
        get { return m_selectedOpponent; }
    }

    /// <summary>
    /// Empties the list without raising opponentsChanged and without touching selectedOpponent or
    /// opponentType.
    /// </summary>
    public void Clear()
    {
        m_opponents.Clear();
        m_selectedOpponentIndex = -1;
    }

    /// <summary>
    /// Asks for opponents of the current character with the normal request type, in BusyIndicator's
    /// Blocked mode.
    /// </summary>
    public void RequestCharacterList()
    {
        GpListCharacterReq req = new GpListCharacterReq();
        req.character_id = PlayerDataMgr.Instance.CurrentCharacterId;
        req.request_type = CharacterRequestType.NORMAL_REQ;

        MessageBody body = new MessageBody();
        body.gp_list_character_req = req;
        NetworkClient.RequestServer(MessageId.GP_LIST_CHARACTER_REQ, body, BusyIndicator.Mode.Blocked);
    }

    public void HandleGpListCharacterRsp(Message msg)
    {
        // An error code, or a reply without a body or list, leaves the current opponents untouched
        // and fires ListOpponentsErr if it is allowed.
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_list_character_rsp == null)
        {
            CLog.LogWarning("List character rsp error: " + msg.head.error_code);
            if (ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.ListOpponentsErr))
            {
                ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.ListOpponentsErr);
            }
            return;
        }
        if (ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.ListOpponentsRsp))
        {
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.ListOpponentsRsp);
        }

        // Descriptions without an aniform config come back null and are skipped, so the remaining
        // indexes stay dense from 0.
        m_opponents.Clear();
        foreach (CharacterDesc desc in msg.body.gp_list_character_rsp.characters)
        {
            OpponentInfo opponent = CharacterDescToOpponentInfo(desc);
            if (opponent == null)
            {
                continue;
            }
            opponent.index = m_opponents.Count;
            m_opponents.Add(opponent);
        }
        SetOpponentType(OpponentType.Player);
    }

    /// <summary>
    /// The source switches to FriendList even when no friends load. FriendList then gets
    /// BroadCastMessageInfo for an empty list, or HasFriendsHint otherwise.
    /// </summary>
    public void LoadFriendListToOpponent()
    {
        m_opponents.Clear();
        FriendListInfo[] friends = LoadFriendList();
        if (friends != null)
        {
            foreach (FriendListInfo friend in friends)
            {
                OpponentInfo opponent = FriendListInfoToOpponentInfo(friend);
                if (opponent == null)
                {
                    continue;
                }
                opponent.index = m_opponents.Count;
                m_opponents.Add(opponent);
            }
        }
        SetOpponentType(OpponentType.FriendList);
        if (m_opponents.Count == 0)
        {
            FriendList.Instance.BroadCastMessageInfo();
        }
        else
        {
            FriendList.Instance.HasFriendsHint();
        }
    }

    private void SetOpponentType(OpponentType type)
    {
        m_opponentType = type;
        m_selectedOpponentIndex = -1;
        if (opponentsChanged != null)
        {
            opponentsChanged(type);
        }
    }

    /// <summary>
    /// Raises opponentSelectionChanged every time, even for null or for the opponent already
    /// selected.
    /// </summary>
    private void Select(OpponentInfo opponent)
    {
        m_selectedOpponent = opponent;
        if (opponentSelectionChanged != null)
        {
            opponentSelectionChanged(opponent);
        }
    }

    #endregion

    #region arena map lists

    /// <summary>
    /// Asks for the arena map lists; lastFightType is the kind of fight the player comes back from.
    /// Returns false when there is no current character to ask for.
    /// </summary>
    public bool ReadyRequestCharacterList(ScreenOpponentMgr.FightType lastFightType)
    {
        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        if (pdm.CurrentCharacterWrapper == null)
        {
            return false;
        }

        GpNewListCharacterReq req = new GpNewListCharacterReq();
        req.character_id = pdm.CurrentCharacterId;
        req.class_division = pdm.ClassDivision;
        // With None the field is left unset, so the request carries no last fight type.
        if (lastFightType != ScreenOpponentMgr.FightType.None)
        {
            req.lastEnemyType = (int)lastFightType;
        }

        MessageBody body = new MessageBody();
        body.gp_new_list_character_req = req;
        NetworkClient.RequestServer(MessageId.GP_NEW_LIST_CHARACTER_REQ, body, BusyIndicator.Mode.Blocked);
        return true;
    }

    /// <summary>
    /// On error the previous map lists stay. On success all of them are cleared and rebuilt. Each
    /// description is filed under its own class_division, not the player's, so one reply can fill
    /// several divisions.
    /// </summary>
    public void HandleNewCharacterList(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_new_list_character_rsp == null)
        {
            CLog.LogWarning("New character list rsp error: " + msg.head.error_code);
            return;
        }

        GpNewListCharacterRsp rsp = msg.body.gp_new_list_character_rsp;
        m_fightModels.Clear();
        m_challengeFights.Clear();
        foreach (CharacterDesc desc in rsp.pit_fight_characters)
        {
            GetFightModel(desc.class_division).pitFightOpponent.Add(desc);
        }
        foreach (CharacterDesc desc in rsp.daily_fight_characters)
        {
            GetFightModel(desc.class_division).dailyFightOpponent.Add(desc);
        }
        foreach (CharacterDesc desc in rsp.tournament_characters)
        {
            GetFightModel(desc.class_division).tournamentOpponent.Add(desc);
        }
        foreach (CharacterDesc desc in rsp.boss_fight_characters)
        {
            GetFightModel(desc.class_division).bossFightOpponent.Add(desc);
        }
        // Challenge opponents go to their own dictionary; a division's list is created the first
        // time one of its opponents appears.
        foreach (CharacterDesc desc in rsp.challangeFightCharacters)
        {
            List<CharacterDesc> list;
            if (!m_challengeFights.TryGetValue(desc.class_division, out list))
            {
                list = new List<CharacterDesc>();
                m_challengeFights.Add(desc.class_division, list);
            }
            list.Add(desc);
        }

        // Raised only after all five groups of the reply are filed.
        OnOpponentLoaded();
    }

    /// <summary>
    /// Public, so onOpponentLoaded can also be raised without a new reply.
    /// </summary>
    public void OnOpponentLoaded()
    {
        if (onOpponentLoaded != null)
        {
            onOpponentLoaded();
        }
    }

    /// <summary>
    /// 0 when the division or the fight type has no list.
    /// </summary>
    public int GetOpponentCount(int classDivision, ScreenOpponentMgr.FightType type)
    {
        List<CharacterDesc> list = GetCharacterDescList(classDivision, type);
        return list == null ? 0 : list.Count;
    }

    /// <summary>
    /// The opponent of a fight with one opponent per division (daily, challenge) or, for pit
    /// fights, the one of the difficulty last asked for; it becomes the selected opponent.
    /// </summary>
    public OpponentInfo GetOpponentByClassDivision(int classDivision, ScreenOpponentMgr.FightType type)
    {
        // Pit fights take the difficulty remembered from the last GetPitFightOpponent call, not
        // entry 0.
        if (type == ScreenOpponentMgr.FightType.PIT_FIGHT)
        {
            return GetPitFightOpponent(classDivision, m_pitFightDifficulty);
        }
        // Daily and challenge fights use entry 0; for daily fights entry 1 is the lent character.
        return GetOpponentByClassDivision(classDivision, type, 0);
    }

    /// <summary>
    /// The opponent at index (the player's progress for tournaments and boss fights); it becomes
    /// the selected opponent.
    /// </summary>
    public OpponentInfo GetOpponentByClassDivision(int classDivision, ScreenOpponentMgr.FightType type, int index)
    {
        // Selects even a null result, so an out-of-range index clears the selection and raises the
        // event with null.
        OpponentInfo opponent = CreateOpponent(GetCharacterDescList(classDivision, type), index, type);
        Select(opponent);
        return opponent;
    }

    public List<CharacterDesc> GetBossCharacterDescList(int classDivision)
    {
        return GetCharacterDescList(classDivision, ScreenOpponentMgr.FightType.BOSS_FIGHT);
    }

    /// <summary>
    /// Builds a fresh OpponentInfo for each boss, marked isBoss, without selecting any; null when
    /// the division has no boss list. A boss whose config is missing is skipped, so a boss's index
    /// can be larger than its position in the result.
    /// </summary>
    public List<OpponentInfo> GetBossOpponentList(int classDivision)
    {
        List<CharacterDesc> descs = GetBossCharacterDescList(classDivision);
        if (descs == null)
        {
            return null;
        }
        List<OpponentInfo> bosses = new List<OpponentInfo>();
        for (int i = 0; i < descs.Count; i++)
        {
            OpponentInfo boss = CreateOpponent(descs, i, ScreenOpponentMgr.FightType.BOSS_FIGHT);
            if (boss != null)
            {
                bosses.Add(boss);
            }
        }
        return bosses;
    }

    /// <summary>
    /// In a daily fight the player fights with a character the server lends: the second entry of
    /// the division's daily list, after the opponent.
    /// </summary>
    public OpponentInfo GetDailyFightPalyerInfo(int classDivision)
    {
        // Null when the division's daily list has fewer than two entries.
        return CreateOpponent(GetCharacterDescList(classDivision, ScreenOpponentMgr.FightType.DAILY_FIGHT), 1,
            ScreenOpponentMgr.FightType.DAILY_FIGHT);
    }

    /// <summary>
    /// A division's pit fight list is ordered by difficulty, easy first. The opponent becomes the
    /// selected opponent.
    /// </summary>
    public OpponentInfo GetPitFightOpponent(int classDivision, PitFightDifficultyController.Difficulty difficulty)
    {
        // Remembered before the lookup, even when the lookup finds nothing.
        m_pitFightDifficulty = difficulty;
        // (int)difficulty is the list index, so a difficulty past the end of the list gives null
        // and selects null.
        OpponentInfo opponent = CreateOpponent(GetCharacterDescList(classDivision, ScreenOpponentMgr.FightType.PIT_FIGHT),
            (int)difficulty, ScreenOpponentMgr.FightType.PIT_FIGHT);
        Select(opponent);
        return opponent;
    }

    /// <summary>
    /// How hard the pit fight opponent of that difficulty really is for the current aniform.
    /// </summary>
    public PitFightDifficultyController.Difficulty GetPitFightOpponentDifficulty(int classDivision, PitFightDifficultyController.Difficulty difficulty)
    {
        // The same lookup as GetPitFightOpponent, but it neither remembers the difficulty nor
        // selects.
        OpponentInfo opponent = CreateOpponent(GetCharacterDescList(classDivision, ScreenOpponentMgr.FightType.PIT_FIGHT),
            (int)difficulty, ScreenOpponentMgr.FightType.PIT_FIGHT);
        if (opponent == null)
        {
            // Without such an opponent, the difficulty asked for is returned unchanged.
            return difficulty;
        }
        return FightDifficulty.GetFightDifficulty(opponent);
    }

    /// <summary>
    /// Creates an empty model with four empty lists for a division the first time it appears in a
    /// reply.
    /// </summary>
    private FightModel GetFightModel(int classDivision)
    {
        FightModel model;
        if (!m_fightModels.TryGetValue(classDivision, out model))
        {
            model = new FightModel(new List<CharacterDesc>(), new List<CharacterDesc>(), new List<CharacterDesc>(), new List<CharacterDesc>());
            model.classDivision = classDivision;
            m_fightModels.Add(classDivision, model);
        }
        return model;
    }

    private List<CharacterDesc> GetCharacterDescList(int classDivision, ScreenOpponentMgr.FightType type)
    {
        // Pvp_Fight is looked up in the challenge dictionary; every other type needs the
        // division's FightModel.
        if (type == ScreenOpponentMgr.FightType.Pvp_Fight)
        {
            List<CharacterDesc> challenges;
            return m_challengeFights.TryGetValue(classDivision, out challenges) ? challenges : null;
        }

        FightModel model;
        if (!m_fightModels.TryGetValue(classDivision, out model))
        {
            return null;
        }
        switch (type)
        {
            case ScreenOpponentMgr.FightType.PIT_FIGHT:
                return model.pitFightOpponent;
            case ScreenOpponentMgr.FightType.DAILY_FIGHT:
                return model.dailyFightOpponent;
            case ScreenOpponentMgr.FightType.TOURNAMENT:
                return model.tournamentOpponent;
            case ScreenOpponentMgr.FightType.BOSS_FIGHT:
                return model.bossFightOpponent;
            default:
                return null;
        }
    }

    /// <summary>
    /// Shared by the fight getters. Returns null for a missing list, an index out of range or a
    /// description without config. index is set to the list position, and BOSS_FIGHT forces isBoss
    /// on top of what the description says.
    /// </summary>
    private OpponentInfo CreateOpponent(List<CharacterDesc> descs, int index, ScreenOpponentMgr.FightType type)
    {
        if (descs == null || index < 0 || index >= descs.Count)
        {
            return null;
        }
        OpponentInfo opponent = CharacterDescToOpponentInfo(descs[index]);
        if (opponent == null)
        {
            return null;
        }
        opponent.index = index;
        if (type == ScreenOpponentMgr.FightType.BOSS_FIGHT)
        {
            opponent.isBoss = true;
        }
        return opponent;
    }

    #endregion

    #region fight data

    /// <summary>
    /// Asks for the selected opponent's character data; the fight starts when it arrives.
    /// </summary>
    public bool RequestCharacterData()
    {
        // Only the selected opponent is asked for. With no selection, or when the state machine
        // refuses OpponentDataReq, nothing is sent and the method returns false.
        OpponentInfo opponent = m_selectedOpponent;
        if (opponent == null)
        {
            return false;
        }
        if (!ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.OpponentDataReq))
        {
            return false;
        }

        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        GpCharacterDataReq req = new GpCharacterDataReq();
        req.user_id = opponent.ownerId;
        req.character_index = opponent.characterId;
        // Both own-character fields start as the current character; a daily fight may swap
        // my_character_index for the lent one.
        req.selfCharacterId = pdm.CurrentCharacterId;
        req.my_character_index = pdm.CurrentCharacterId;

        ScreenOpponentMgr.FightType fightType = GetSelectedFightType();
        if (fightType != ScreenOpponentMgr.FightType.None)
        {
            req.fight_type = (int)fightType;
        }
        if (fightType == ScreenOpponentMgr.FightType.DAILY_FIGHT)
        {
            // The lent character comes from the opponent's division; if that division has none,
            // the current character is sent.
            OpponentInfo lent = GetDailyFightPalyerInfo(opponent.classDivision);
            if (lent != null)
            {
                req.my_character_index = lent.characterId;
            }
        }

        MessageBody body = new MessageBody();
        body.gp_character_data_req = req;
        NetworkClient.RequestServer(MessageId.GP_CHARACTER_DATA_REQ, body, BusyIndicator.Mode.Blocked);
        ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.OpponentDataReq);
        // Operation stays disabled until HandleGpCharacterDataRsp re-enables it on an error or a
        // refused hand-off.
        TUIScreenMgr.DisableOperation();

        // Kept apart from selectedOpponent, so a selection change before the answer does not
        // change which opponent the data is matched with.
        m_requestedOpponent = opponent;
        return true;
    }

    /// <summary>
    /// Also receives the answer to the guardian panel's own request, whose opponent is the
    /// guardian selected there.
    /// </summary>
    public void HandleGpCharacterDataRsp(Message msg)
    {
        // Taken and cleared first, so a second answer finds null and falls back to the guardian
        // panel.
        OpponentInfo opponent = m_requestedOpponent;
        m_requestedOpponent = null;
        // With no pending request, the guardian panel's current guardian is used if the panel
        // exists; otherwise opponent stays null.
        if (opponent == null && GuardianUiController.Instance != null)
        {
            opponent = GuardianUiController.Instance.GetCurrentGuardian;
        }

        // The pending opponent is already cleared here, so trying again needs a new
        // RequestCharacterData.
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_character_data_rsp == null)
        {
            CLog.LogWarning("Character data rsp error: " + msg.head.error_code);
            if (ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.OpponentDataErr))
            {
                ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.OpponentDataErr);
            }
            TUIScreenMgr.EnableOperation();
            return;
        }
        if (ClientStateMachine.Instance.Can(ClientStateMachine.Trigger.OpponentDataRsp))
        {
            ClientStateMachine.Instance.Fire(ClientStateMachine.Trigger.OpponentDataRsp);
        }

        GpCharacterDataRsp rsp = msg.body.gp_character_data_rsp;
        PlayerDataMgr pdm = PlayerDataMgr.Instance;
        // Copies resources by position, bounded by both the reply length and ResourceType.COUNT.
        // For example, 5 values with a COUNT of 3 update only types 0 to 2.
        for (int i = 0; i < rsp.resources.Count && i < (int)ResourceType.COUNT; i++)
        {
            pdm.UpdateResource((ResourceType)i, rsp.resources[i]);
        }
        RewardMgr.Instance.SetSponsorPrizes(rsp.sponsor_prizes);

        // A false return means FightMgr did not take over, so operation is re-enabled here; on
        // true it stays disabled.
        if (!FightMgr.Instance.OnOpponentCharacterDataLoaded(rsp.character_data, opponent))
        {
            TUIScreenMgr.EnableOperation();
        }
    }

    /// <summary>
    /// None when there is no opponent screen, no current scene or no chosen fight type.
    /// </summary>
    private static ScreenOpponentMgr.FightType GetSelectedFightType()
    {
        ScreenOpponentMgr screen = ScreenOpponentMgr.Instance;
        if (screen == null || screen.CurrentScene == null || screen.CurrentScene.SelectedFightType == null)
        {
            return ScreenOpponentMgr.FightType.None;
        }
        return screen.CurrentScene.SelectedFightType.fightType;
    }

    /// <summary>
    /// Returns null, with a warning, when the aniform index has no config; the list builders skip
    /// such entries.
    /// </summary>
    public OpponentInfo CharacterDescToOpponentInfo(CharacterDesc desc)
    {
        if (desc == null)
        {
            return null;
        }
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(desc.index);
        if (cfg == null)
        {
            CLog.LogWarning("No aniform config for character index " + desc.index);
            return null;
        }

        MonsterInfo monster = new MonsterInfo();
        monster.nameId = desc.name;
        monster.typeIndex = desc.index;
        // A skin the server did not set means skin 1, and the icon follows the skin.
        monster.skin = desc.skinSpecified ? desc.skin : 1;
        monster.icon = cfg.GetIcon(monster.skin);
        monster.level = desc.level;
        monster.classDivision = desc.class_division;
        if (desc.statistic != null)
        {
            // Wins and defeats sum the AI and manual statistics; without statistic both counts
            // keep MonsterInfo's defaults.
            monster.winCount = GetVictories(desc.statistic);
            monster.loseCount = GetDefeats(desc.statistic);
        }
        monster.properties = new MonsterProperties(desc.attributes, cfg, desc.level);
        monster.specialIds = desc.specials_enable_ids.ToArray();

        OpponentInfo opponent = new OpponentInfo();
        opponent.ownerId = desc.user_id;
        opponent.ownerName = desc.user_name;
        opponent.ownerIcon = desc.icon;
        opponent.vipFlag = desc.vip_flag;
        opponent.characterId = desc.character_id;
        opponent.monster = monster;
        opponent.ownerFame = desc.fame;
        // baseFame starts equal to ownerFame.
        opponent.baseFame = desc.fame;
        opponent.score = desc.score;
        opponent.classDivision = desc.class_division;
        opponent.elementType = desc.elementType;
        opponent.fightArena = desc.arena;
        opponent.baseXp = desc.baseXp;
        opponent.costCurrency = desc.costSoftCurrency;
        // Taken from the description's fight type; CreateOpponent still forces it on for boss
        // lists.
        opponent.isBoss = desc.fight_typeSpecified && desc.fight_type == (int)FightType.BossFight;
        return opponent;
    }

    /// <summary>
    /// Adds the victories of whichever statistics are present, giving 0 if neither is.
    /// </summary>
    private static int GetVictories(StatisticData statistic)
    {
        int count = 0;
        if (statistic.ai_statistic != null)
            count += statistic.ai_statistic.victory_count;
        if (statistic.manual_statistic != null)
            count += statistic.manual_statistic.victory_count;
        return count;
    }

    private static int GetDefeats(StatisticData statistic)
    {
        int count = 0;
        if (statistic.ai_statistic != null)
            count += statistic.ai_statistic.defeated_count;
        if (statistic.manual_statistic != null)
            count += statistic.manual_statistic.defeated_count;
        return count;
    }

    /// <summary>
    /// Rebuilds a CharacterAttributesData from the saved row's fields and returns null when the
    /// saved aniform has no config. The result is marked isFriend and carries the social open id.
    /// </summary>
    private OpponentInfo FriendListInfoToOpponentInfo(FriendListInfo friend)
    {
        CharacterCfgEntry cfg = MonsterMgr.Instance.GetCfg(friend.characterIndex);
        if (cfg == null)
        {
            return null;
        }

        CharacterAttributesData attributes = new CharacterAttributesData();
        attributes.strength_f = friend.strength;
        attributes.defense_f = friend.defense;
        attributes.agility_f = friend.agility;
        attributes.r_bashing = friend.r_bashing;
        attributes.r_burning = friend.r_burning;
        attributes.r_caustic = friend.r_caustic;
        attributes.r_frost = friend.r_frost;
        attributes.r_shock = friend.r_shock;

        MonsterInfo monster = new MonsterInfo();
        monster.nameId = friend.characterName;
        monster.typeIndex = friend.characterIndex;
        monster.skin = friend.skin;
        monster.icon = cfg.GetIcon(friend.skin);
        monster.level = friend.characterLevel;
        monster.classDivision = friend.characterClassDivision;
        monster.winCount = friend.characterWinCount;
        monster.loseCount = friend.characterLostCount;
        monster.properties = new MonsterProperties(attributes, cfg, friend.characterLevel);
        monster.specialIds = ParseSpecialIds(friend.specialIds);

        OpponentInfo opponent = new OpponentInfo();
        opponent.ownerId = friend.ownerId;
        opponent.ownerName = friend.ownerName;
        opponent.ownerIcon = friend.ownerIcon;
        opponent.vipFlag = friend.vipFlag;
        opponent.characterId = friend.characterId;
        opponent.monster = monster;
        opponent.socialOpenId = friend.socialOpenId;
        opponent.isFriend = true;
        opponent.ownerFame = friend.ownerFame;
        opponent.score = friend.score;
        opponent.classDivision = friend.characterClassDivision;
        return opponent;
    }

    /// <summary>
    /// Splits on ':' and keeps only the parts that parse. For example, "3:x:7" gives [3, 7], while
    /// null or empty gives an empty array.
    /// </summary>
    private static int[] ParseSpecialIds(string specialIds)
    {
        List<int> ids = new List<int>();
        if (!string.IsNullOrEmpty(specialIds))
        {
            foreach (string id in specialIds.Split(':'))
            {
                int value;
                if (int.TryParse(id, out value))
                {
                    ids.Add(value);
                }
            }
        }
        return ids.ToArray();
    }

    #endregion

    #region friends

    /// <summary>
    /// Saves under the reply's social type name plus BaseSocial.FRIENDLIST_SUFFIX, the same key
    /// UpdateFriend and LoadFriendList build.
    /// </summary>
    public void HandleFriendJudgeRsp(Message msg)
    {
        if (msg.head.error_code != ErrorCode.SUCCESS || msg.body == null || msg.body.gp_friend_judge_rsp == null)
        {
            CLog.LogWarning("Friend judge rsp error: " + msg.head.error_code);
            return;
        }
        GpFriendJudgeRsp rsp = msg.body.gp_friend_judge_rsp;
        AddFriendList(rsp.friends, rsp.socialType.ToString() + BaseSocial.FRIENDLIST_SUFFIX);
    }

    /// <summary>
    /// Adds the friends to the list saved under key; a friend already there is replaced.
    /// </summary>
    public void AddFriendList(List<FriendItem> friendItems, string key)
    {
        // Starts from the saved rows, so new friends are merged into the stored list instead of
        // replacing it.
        List<FriendListInfo> friends = new List<FriendListInfo>();
        FriendListInfo[] saved = LoadFriendList(key);
        if (saved != null)
        {
            friends.AddRange(saved);
        }

        foreach (FriendItem item in friendItems)
        {
            if (item.character == null)
            {
                continue;
            }
            FriendListInfo friend = new FriendListInfo(item.character, item.openId);
            // Matches by social open id, so a duplicate id later in the same batch replaces the
            // earlier one too.
            int index = friends.FindIndex(f => f.socialOpenId == item.openId);
            if (index >= 0)
            {
                friends[index] = friend;
            }
            else
            {
                friends.Add(friend);
            }
        }

        // Renumbers every row by position before saving. For example, 2 saved rows plus 1 new
        // friend give indexes 0, 1 and 2.
        for (int i = 0; i < friends.Count; i++)
        {
            friends[i].index = i;
        }
        SaveFriends(friends.ToArray(), key);
    }

    /// <summary>
    /// Replaces the saved record of the friend with that open id after a fight against it.
    /// </summary>
    public void UpdateFriend(CharacterDesc character, string openId)
    {
        // Searches the networks in enum order and stops at the first list holding that open id;
        // only that list is saved.
        foreach (SocialNetworkType type in Enum.GetValues(typeof(SocialNetworkType)))
        {
            string key = type.ToString() + BaseSocial.FRIENDLIST_SUFFIX;
            FriendListInfo[] friends = LoadFriendList(key);
            if (friends == null)
            {
                continue;
            }
            for (int i = 0; i < friends.Length; i++)
            {
                if (friends[i].socialOpenId != openId)
                {
                    continue;
                }
                FriendListInfo friend = new FriendListInfo(character, openId);
                // The new row keeps the old row's index.
                friend.index = friends[i].index;
                friends[i] = friend;
                SaveFriends(friends, key);
                return;
            }
        }
    }

    /// <summary>
    /// The friends of every social network, or null when there are none.
    /// </summary>
    public FriendListInfo[] LoadFriendList()
    {
        // Concatenates the lists in enum order; a network without a saved key adds nothing.
        List<FriendListInfo> all = new List<FriendListInfo>();
        foreach (SocialNetworkType type in Enum.GetValues(typeof(SocialNetworkType)))
        {
            FriendListInfo[] friends = LoadFriendList(type.ToString() + BaseSocial.FRIENDLIST_SUFFIX);
            if (friends != null)
            {
                all.AddRange(friends);
            }
        }
        // Returns null rather than an empty array; LoadFriendListToOpponent checks for null.
        return all.Count > 0 ? all.ToArray() : null;
    }

    public FriendListInfo[] LoadFriendList(string key)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return null;
        }
        try
        {
            FileHelperEngine engine = new FileHelperEngine(typeof(FriendListInfo));
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(PlayerPrefs.GetString(key))))
            {
                using (StreamReader reader = new StreamReader(ms))
                {
                    // Parses the Base64-decoded text with FileHelpers; the as cast yields null if
                    // the result is not a FriendListInfo array.
                    return engine.ReadStream(reader) as FriendListInfo[];
                }
            }
        }
        catch (Exception e)
        {
            // Data that fails to decode or parse is deleted, so later loads return null at the
            // HasKey check.
            CLog.LogWarning("[OpponentMgr] invalid saved friend list " + key + ": " + e.Message);
            PlayerPrefs.DeleteKey(key);
        }
        return null;
    }

    public void SaveFriends(FriendListInfo[] friends, string key)
    {
        // Saving null or no rows deletes the key instead of writing an empty string.
        if (friends == null || friends.Length == 0)
        {
            ClearFriendList(key);
            return;
        }
        FileHelperEngine engine = new FileHelperEngine(typeof(FriendListInfo));
        using (MemoryStream ms = new MemoryStream())
        {
            // Disposing the writer flushes the rows into ms before ToArray, and a MemoryStream's
            // ToArray still works after it is closed.
            using (StreamWriter writer = new StreamWriter(ms))
            {
                engine.WriteStream(writer, friends);
            }
            PlayerPrefs.SetString(key, Convert.ToBase64String(ms.ToArray()));
        }
    }

    public void ClearFriendList(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }

    #endregion
}
