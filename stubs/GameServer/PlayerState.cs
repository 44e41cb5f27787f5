// Stands in for the game's server: one account it keeps, in memory (account, session,
// characters, resources, items, flags), beside the server's others, and the UserData the game is
// sent for it.
using System;
using System.Collections.Generic;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// A new account is a new player without a character: the game's first run (the welcome, then
    /// the Aniform choice, LoginMgr.OnUserDataLoaded) makes the first one, and the rest of the
    /// start-up reads the fields filled here (PlayerDataMgr.Set). Every account of a server shares
    /// one list of them (Accounts), each with a session of its own.
    /// </summary>
    public class PlayerState
    {
        private const int FIRST_USER_ID = 10001;
        private const int FIRST_CHARACTER_ID = 1;

        // The new player's numbers.
        private const int STARTER_SOFT_CURRENCY = 1000;
        private const int STARTER_STEM_GEL = 5;
        private const int STARTER_MAX_STEM_GEL = 10;
        private const int STARTER_BAG_SLOT_FLAG = 1;        // bag slot group with lockedId 0 open
        private const int STARTER_ICON = 0;                 // PlayerDataMgr.DefaultUserIcon
        private const int STARTER_CLASS_DIVISION = 0;
        private const int SECONDS_PER_DAY = 24 * 60 * 60;
        private const int LINK_CODE_SECONDS = 120;          // DialogGetEnterCode's countdown

        // Account and session.
        private bool m_hasAccount;
        private int m_userId;
        private LoginType m_loginType;
        private string m_loginId;
        private string m_sessionId;
        private string m_userName;
        private string m_snName;
        private string m_loginLanguage;
        private int m_lastLoginTime;

        // The player.
        private int m_icon;
        private int m_nextCharacterId;
        private int m_classDivision;
        private int m_famePoint;
        private int m_stemGel;
        private int m_maxStemGel;
        private int m_bagSlotFlag;
        private int m_continuousLoginCount;
        private int m_cumulativeLoginCount;
        private readonly List<CharacterData> m_characters = new List<CharacterData>();
        private readonly List<int> m_resources = new List<int>();          // by ResourceType
        private readonly List<int> m_resourcesSpent = new List<int>();     // by ResourceType
        private readonly List<ItemData> m_items = new List<ItemData>();
        private readonly List<int> m_slots = new List<int>();              // character id, SLOT_OPENED or SLOT_LOCKED
        private readonly List<int> m_skins = new List<int>();              // (character index << 16) + skin
        private readonly List<int> m_eventFlags = new List<int>();
        private readonly List<int> m_tutorialFlags = new List<int>();
        private readonly List<int> m_dailyRewardTags = new List<int>();
        private readonly List<int> m_milestoneBonusTags = new List<int>();
        private int m_changeIconCount;
        private int m_bagUnlockCount;
        private int m_shopEntryCount;
        private AchievementData m_achievements = new AchievementData();
        private BaseLeaderboardData m_leaderboard = new BaseLeaderboardData();   // the jockey's wins, losses, longest win streak
        private int m_winStreak;
        private readonly List<int> m_deliveredMessages = new List<int>();  // times of the server's messages sent
        private readonly List<int> m_claimedMessages = new List<int>();    // times of those whose items were taken
        private readonly List<int> m_freeGifts = new List<int>();          // ids of server/free_gifts given
        private readonly List<MissionData> m_missions = new List<MissionData>();   // the missions handed, with their progress
        private readonly List<int> m_missionsDone = new List<int>();       // ids of the missions rewarded

        // Every account this server keeps, this one among them. Per account: the other login ids
        // that reach it (a device moved over by a link code, a bound platform account), its social
        // network ids, its link code and the feedback its player sent.
        private readonly List<PlayerState> m_accounts;
        private readonly List<string> m_linkedLoginIds = new List<string>();
        private readonly Dictionary<SocialNetworkType, string> m_socialIds = new Dictionary<SocialNetworkType, string>();
        private string m_linkCode;
        private int m_linkCodeTime;
        private readonly List<string> m_feedback = new List<string>();
        private int m_deletedCharacterCount;
        private int m_changeNameCount;
        private int m_skinBuyCount;

        // The fights.
        private readonly List<int> m_tournamentFight = new List<int>();    // rounds won, by class division
        private readonly List<int> m_bossFight = new List<int>();          // bosses beaten, by class division
        private int m_pitFightWinCount;
        private int m_dailyFightTime;
        private int m_challangeFightTime;
        private int m_fightOpponentId;

        /// <summary>
        /// A server's first account, not made yet (CreateAccount, NewAccount).
        /// </summary>
        public PlayerState()
        {
            m_accounts = new List<PlayerState> { this };
        }

        private PlayerState(List<PlayerState> accounts)
        {
            m_accounts = accounts;
            m_accounts.Add(this);
        }

        public int UserId { get { return m_userId; } }
        public string LoginId { get { return m_loginId; } }
        public string SessionId { get { return m_sessionId; } }
        public string UserName { get { return m_userName; } }
        public int ContinuousLoginCount { get { return m_continuousLoginCount; } }
        public int CumulativeLoginCount { get { return m_cumulativeLoginCount; } }
        public List<int> DailyRewardTags { get { return m_dailyRewardTags; } }
        public List<int> MilestoneBonusTags { get { return m_milestoneBonusTags; } }
        public AchievementData Achievements { get { return m_achievements; } }
        public List<int> DeliveredMessages { get { return m_deliveredMessages; } }
        public List<int> ClaimedMessages { get { return m_claimedMessages; } }
        public List<int> FreeGifts { get { return m_freeGifts; } }
        public List<MissionData> Missions { get { return m_missions; } }
        /// <summary>
        /// The accounts this server keeps (a deleted or forgotten one no longer), in the order made.
        /// </summary>
        public List<PlayerState> Accounts { get { return m_accounts.FindAll(a => a.m_hasAccount); } }
        public List<int> MissionsDone { get { return m_missionsDone; } }

        public int ClassDivision { get { return m_classDivision; } }
        public int FamePoint { get { return m_famePoint; } }
        public List<int> TournamentFight { get { return m_tournamentFight; } }
        public List<int> BossFight { get { return m_bossFight; } }
        public List<CharacterData> Characters { get { return m_characters; } }
        public List<int> Slots { get { return m_slots; } }
        public List<int> Skins { get { return m_skins; } }
        public List<int> EventFlags { get { return m_eventFlags; } }
        public List<int> TutorialFlags { get { return m_tutorialFlags; } }

        /// <summary>
        /// The player's icon; each change is counted (AchievementData.changeIconCount).
        /// </summary>
        public int Icon
        {
            get { return m_icon; }
            set { m_icon = value; m_changeIconCount++; }
        }

        public int ChangeIconCount { get { return m_changeIconCount; } }

        /// <summary>
        /// Gives the character's Aniform the skin and dresses the character in it; the skin is
        /// counted bought (AchievementData.equipAniformSkin) and the count answered.
        /// </summary>
        public int AddSkin(CharacterData character, int skin)
        {
            m_skins.Add((character.index << 16) + skin);
            character.skin = skin;
            return ++m_skinBuyCount;
        }

        /// <summary>
        /// Counts a character renamed (AchievementData.changeNameCount) and answers the count.
        /// </summary>
        public int CountRename()
        {
            return ++m_changeNameCount;
        }

        public int BagSlotFlag { get { return m_bagSlotFlag; } }
        public int BagUnlockCount { get { return m_bagUnlockCount; } }
        public int ItemKinds { get { return m_items.Count; } }

        public int ShopEntryCount
        {
            get { return m_shopEntryCount; }
            set { m_shopEntryCount = value; }
        }

        /// <summary>
        /// Takes the character out of its slot, which is open again, and counts it deleted
        /// (AchievementData.delecteCharacterCount); answers the count.
        /// </summary>
        public int DeleteCharacter(CharacterData character)
        {
            m_slots[m_slots.IndexOf(character.character_id)] = (int)SharedConst.SLOT_OPENED;
            m_characters.Remove(character);
            return ++m_deletedCharacterCount;
        }

        public int StemGel { get { return m_stemGel; } }

        /// <summary>
        /// The revives bought in the fight in play.
        /// </summary>
        public int ReviveCount { get; set; }

        /// <summary>
        /// The other player whose Aniform (FightOpponentId) the fight to come is against; 0 when
        /// the opponent is one of server/opponents.
        /// </summary>
        public int FightOpponentUserId { get; set; }

        /// <summary>
        /// The opponent (server/opponents id) handed out for the fight to come; 0 when none.
        /// </summary>
        public int FightOpponentId
        {
            get { return m_fightOpponentId; }
            set { m_fightOpponentId = value; }
        }

        public int PitFightWinCount
        {
            get { return m_pitFightWinCount; }
            set { m_pitFightWinCount = value; }
        }

        /// <summary>
        /// When the next daily fight (challenge fight) may be fought, server time.
        /// </summary>
        public int DailyFightTime
        {
            get { return m_dailyFightTime; }
            set { m_dailyFightTime = value; }
        }

        public int ChallangeFightTime
        {
            get { return m_challangeFightTime; }
            set { m_challangeFightTime = value; }
        }

        public string LoginLanguage
        {
            get { return m_loginLanguage; }
            set { m_loginLanguage = value; }
        }

        /// <summary>
        /// Whether this account is kept and is the one this login id, or the login id the client was
        /// answered last time, belongs to.
        /// </summary>
        public bool IsAccountOf(string loginId, string recentLoginId)
        {
            if (!m_hasAccount)
            {
                return false;
            }
            return loginId == m_loginId || m_linkedLoginIds.Contains(loginId)
                || (recentLoginId != null && recentLoginId == m_loginId);
        }

        /// <summary>
        /// The account, of all this server keeps, that this login id (or the client's recent one)
        /// reaches; null where none does.
        /// </summary>
        public PlayerState AccountOf(string loginId, string recentLoginId)
        {
            return Accounts.Find(a => a.IsAccountOf(loginId, recentLoginId));
        }

        /// <summary>
        /// Makes the login id reach this account, and forgets the other account whose own login id
        /// it was.
        /// </summary>
        public void LinkLoginId(string loginId)
        {
            m_accounts.FindAll(a => a != this && a.m_loginId == loginId).ForEach(a => a.DeleteAccount());
            if (loginId != m_loginId && !m_linkedLoginIds.Contains(loginId))
            {
                m_linkedLoginIds.Add(loginId);
            }
        }

        /// <summary>
        /// A new link code for this account, kept for LINK_CODE_SECONDS from now.
        /// </summary>
        public string IssueLinkCode(int now)
        {
            Random random = new Random();
            do
            {
                m_linkCode = random.Next(100000, 1000000).ToString();
            }
            while (m_accounts.Exists(a => a != this && a.m_linkCode == m_linkCode));
            m_linkCodeTime = now;
            return m_linkCode;
        }

        /// <summary>
        /// The account that issued this link code no longer than LINK_CODE_SECONDS ago, the code
        /// used up; null, with nothing changed, for any other code.
        /// </summary>
        public PlayerState AccountOfLinkCode(string code, int now)
        {
            PlayerState issuer = string.IsNullOrEmpty(code) ? null : Accounts.Find(a => a.m_linkCode == code);
            if (issuer == null || now - issuer.m_linkCodeTime >= LINK_CODE_SECONDS)
            {
                return null;
            }
            issuer.m_linkCode = null;
            return issuer;
        }

        /// <summary>
        /// Forgets this account: its login ids reach nothing, so their next login makes a new
        /// account.
        /// </summary>
        public void DeleteAccount()
        {
            m_hasAccount = false;
            m_sessionId = null;
        }

        /// <summary>
        /// This account's social network account of that type.
        /// </summary>
        public void BindSocial(SocialNetworkType type, string snId)
        {
            m_socialIds[type] = snId;
        }

        public string SocialId(SocialNetworkType type)
        {
            string snId;
            return m_socialIds.TryGetValue(type, out snId) ? snId : null;
        }

        public List<string> Feedback { get { return m_feedback; } }

        /// <summary>
        /// Whether a request with this head comes from the session this account's last login opened.
        /// </summary>
        public bool IsSession(MessageHead head)
        {
            return m_hasAccount && head.user_idSpecified && head.session_idSpecified
                && head.user_id == m_userId && head.session_id == m_sessionId;
        }

        /// <summary>
        /// A new account with a new player, kept beside the server's others: the first in this
        /// PlayerState, which was made for it, each later one in a PlayerState of its own.
        /// </summary>
        public PlayerState NewAccount(LoginType loginType, string loginId, string loginName)
        {
            PlayerState account = m_loginId == null ? this : new PlayerState(m_accounts);
            account.CreateAccount(loginType, loginId, loginName);
            return account;
        }

        /// <summary>
        /// Makes the account of this new PlayerState, with a new player in it; its user id follows
        /// those of the server's accounts made before.
        /// </summary>
        public void CreateAccount(LoginType loginType, string loginId, string loginName)
        {
            m_hasAccount = true;
            m_userId = FIRST_USER_ID + m_accounts.IndexOf(this);
            m_loginType = loginType;
            m_loginId = loginId;
            m_userName = "Player" + m_userId;
            m_snName = string.IsNullOrEmpty(loginName) ? null : loginName;

            m_icon = STARTER_ICON;
            m_classDivision = STARTER_CLASS_DIVISION;
            m_stemGel = STARTER_STEM_GEL;
            m_maxStemGel = STARTER_MAX_STEM_GEL;
            m_bagSlotFlag = STARTER_BAG_SLOT_FLAG;
            for (int i = 0; i < (int)ResourceType.COUNT; i++)
            {
                m_resources.Add(i == (int)ResourceType.SOFT_CURRENCY ? STARTER_SOFT_CURRENCY : 0);
                m_resourcesSpent.Add(0);
            }
            for (int i = 0; i < (int)SharedConst.DAILY_REWARD_COUNT; i++)
            {
                m_dailyRewardTags.Add((int)SharedConst.REWARD_UNCLAIMED);
            }
            for (int i = 0; i < (int)SharedConst.MILESTONE_BONUS_COUNT; i++)
            {
                m_milestoneBonusTags.Add((int)SharedConst.REWARD_UNCLAIMED);
            }

            m_nextCharacterId = FIRST_CHARACTER_ID;
            for (int i = 0; i < (int)SharedConst.SLOT_COUNT; i++)
            {
                bool open = i < (int)SharedConst.CHARACTER_SLOTS_COUNT;
                m_slots.Add(open ? (int)SharedConst.SLOT_OPENED : (int)SharedConst.SLOT_LOCKED);
            }
        }

        /// <summary>
        /// A login to this account: a new session, and the login counted once a day (the first
        /// login of an account is day 1 of its daily rewards). A login the day after the last one
        /// is the next day of the seven daily rewards; after the seventh, or after a day missed,
        /// they begin again at day 1, unclaimed.
        /// </summary>
        public void StartSession(int now)
        {
            m_sessionId = Guid.NewGuid().ToString("N");
            int today = now / SECONDS_PER_DAY;
            int lastDay = m_lastLoginTime / SECONDS_PER_DAY;
            if (m_cumulativeLoginCount == 0)
            {
                m_continuousLoginCount = 1;
                m_cumulativeLoginCount = 1;
            }
            else if (today > lastDay)
            {
                m_cumulativeLoginCount++;
                bool nextDay = today == lastDay + 1 && m_continuousLoginCount < (int)SharedConst.DAILY_REWARD_COUNT;
                m_continuousLoginCount = nextDay ? m_continuousLoginCount + 1 : 1;
                if (!nextDay)
                {
                    for (int i = 0; i < m_dailyRewardTags.Count; i++)
                    {
                        m_dailyRewardTags[i] = (int)SharedConst.REWARD_UNCLAIMED;
                    }
                }
            }
            m_lastLoginTime = now;
        }

        /// <summary>
        /// Adds to one of the player's resources and answers the new amount.
        /// </summary>
        public int AddResource(ResourceType type, int amount)
        {
            m_resources[(int)type] += amount;
            return m_resources[(int)type];
        }

        public int ItemStack(int tid)
        {
            ItemData item = m_items.Find(i => i.tid == tid);
            return item == null ? 0 : item.stack;
        }

        /// <summary>
        /// Puts stack items of tid in the bag, on the stack of that tid if there is one (a negative
        /// stack takes some out; an item none is left of leaves the bag), and answers the new stack.
        /// </summary>
        public ItemData AddItem(int tid, int stack)
        {
            ItemData item = m_items.Find(i => i.tid == tid);
            if (item == null)
            {
                item = new ItemData();
                item.tid = tid;
                m_items.Add(item);
            }
            item.stack += stack;
            if (item.stack <= 0)
            {
                m_items.Remove(item);
            }
            ItemData now = new ItemData();
            now.tid = tid;
            now.stack = Math.Max(item.stack, 0);
            return now;
        }

        /// <summary>
        /// Adds stem gel, up to the player's maximum.
        /// </summary>
        public void AddStemGel(int amount)
        {
            m_stemGel = Math.Min(m_stemGel + amount, m_maxStemGel);
        }

        /// <summary>
        /// Puts the buffs named (';' between names) on the character characterId, each a stack of
        /// count until the commit of the fight it is used in (FightRequests); false, with nothing put
        /// on, where the character is missing, no buff is named or one of them is on it already. The
        /// server's buff ids are even (BuffsData.buff_sid the last), the game's own odd.
        /// </summary>
        public bool AddBuffs(int characterId, string names, int count, int now)
        {
            CharacterData character = m_characters.Find(c => c.character_id == characterId);
            string[] prototypes = names.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (character == null || prototypes.Length == 0)
            {
                return false;
            }
            if (character.buff == null)
            {
                character.buff = new BuffsData();
            }
            if (character.buff.buffs.Exists(b => Array.IndexOf(prototypes, b.prototype) >= 0))
            {
                return false;
            }
            foreach (string prototype in prototypes)
            {
                BuffData buff = new BuffData();
                character.buff.buff_sid += 2;
                buff.id = character.buff.buff_sid;
                buff.prototype = prototype;
                buff.start_time = (uint)now;
                buff.update_time = (uint)now;
                buff.stack = count;
                character.buff.buffs.Add(buff);
            }
            return true;
        }

        /// <summary>
        /// Opens the bag's slot group lockedId, counted as bought, and answers the new bag slot flag.
        /// </summary>
        public int UnlockBagSlots(int lockedId)
        {
            m_bagUnlockCount++;
            m_bagSlotFlag |= 1 << lockedId;
            return m_bagSlotFlag;
        }

        /// <summary>
        /// Adds exp to the character characterId, or to the first one when none has that id.
        /// </summary>
        public void AddExp(int characterId, int exp)
        {
            CharacterData character = m_characters.Find(c => c.character_id == characterId);
            if (character == null && m_characters.Count > 0)
            {
                character = m_characters[0];
            }
            if (character != null)
            {
                character.exp += exp;
            }
        }

        /// <summary>
        /// Adds fame points and answers the new total.
        /// </summary>
        public int AddFame(int fame)
        {
            m_famePoint += fame;
            return m_famePoint;
        }

        /// <summary>
        /// Counts a fight the character won or lost: on the player (AchievementData's totals, the
        /// jockey's leaderboard data) and on the character (its leaderboard data, which My Lab
        /// shows), each with its win streak and the longest one.
        /// </summary>
        public void CountFight(CharacterData character, bool won)
        {
            m_winStreak = won ? m_winStreak + 1 : 0;
            character.current_win_streak = won ? character.current_win_streak + 1 : 0;
            m_achievements.totalWinCount += won ? 1 : 0;
            m_achievements.totalLoseCount += won ? 0 : 1;
            Count(m_leaderboard, won, m_winStreak);
            Count(character.leaderBoardInfo.baseLeaderBoardData, won, character.current_win_streak);
        }

        private static void Count(BaseLeaderboardData leaderboard, bool won, int winStreak)
        {
            leaderboard.totalWin += won ? 1 : 0;
            leaderboard.totalLoss += won ? 0 : 1;
            leaderboard.longestWinStreak = Math.Max(leaderboard.longestWinStreak, winStreak);
        }

        /// <summary>
        /// The player moves up to the next class division.
        /// </summary>
        public void PromoteClassDivision()
        {
            m_classDivision++;
        }

        /// <summary>
        /// The character of that id, or null.
        /// </summary>
        public CharacterData Character(int characterId)
        {
            return m_characters.Find(c => c.character_id == characterId);
        }

        /// <summary>
        /// The character goes up a level for each full level of experience it holds (the
        /// experience of a level is ExpMaxForLevel, levels being chaos/levels' rows), with the
        /// skill points of each new level's row; answers the skill points it got.
        /// </summary>
        public int LevelUp(CharacterData character, List<Dictionary<string, string>> levels)
        {
            int skillPoints = 0;
            int expMax = ExpMaxForLevel(levels, character.level);
            while (expMax > 0 && character.exp >= expMax)
            {
                character.exp -= expMax;
                character.level++;
                Dictionary<string, string> row = levels.Find(r => int.Parse(r["level"]) == character.level);
                skillPoints += int.Parse(row["skillPoints"]);
                expMax = ExpMaxForLevel(levels, character.level);
            }
            character.skillTreeData.skillPoint += skillPoints;
            return skillPoints;
        }

        public int Resource(ResourceType type)
        {
            return m_resources[(int)type];
        }

        /// <summary>
        /// Takes amount from one of the player's resources, counted as spent; false, with nothing
        /// taken, where the player hasn't got that much.
        /// </summary>
        public bool Spend(ResourceType type, int amount)
        {
            if (m_resources[(int)type] < amount)
            {
                return false;
            }
            m_resources[(int)type] -= amount;
            m_resourcesSpent[(int)type] += amount;
            return true;
        }

        public UserData BuildUserData()
        {
            UserData data = new UserData();
            data.user_name = m_userName;
            if (m_snName != null)
            {
                data.sn_name = m_snName;
            }
            data.icon = m_icon;
            data.statistic = NewStatistic();
            data.pa_reward_limit = new UserDailyPaRewardLimitationData();
            data.next_character_id = m_nextCharacterId;
            data.characters.AddRange(m_characters);
            data.resources.AddRange(m_resources);
            data.items.AddRange(m_items);
            data.slot.AddRange(m_slots);
            data.skins.AddRange(m_skins);
            data.stem_gel = m_stemGel;
            data.max_stem_gel = m_maxStemGel;
            data.bagSlotFlag = m_bagSlotFlag;
            data.class_division = m_classDivision;
            data.famePoint = m_famePoint;
            data.lastLoginTime = m_lastLoginTime;
            if (m_loginLanguage != null)
            {
                data.LoginLanguage = m_loginLanguage;
            }

            JockeyLeaderboardData leaderboard = new JockeyLeaderboardData();
            leaderboard.baseLeaderBoardData = m_leaderboard;
            data.leaderBoardInfo = leaderboard;
            data.current_win_streak = m_winStreak;

            DailyRewardData dailyReward = new DailyRewardData();
            dailyReward.continuousLoginCount = m_continuousLoginCount;
            dailyReward.cumulativeLoginCount = m_cumulativeLoginCount;
            dailyReward.dailyRewardTag.AddRange(m_dailyRewardTags);
            dailyReward.milestoneBonusTag.AddRange(m_milestoneBonusTags);
            data.dailyRewardData = dailyReward;

            data.achievementData = m_achievements;
            data.achievementData.changeIconCount = m_changeIconCount;
            data.achievementData.purchaseInventory = m_bagUnlockCount;
            data.achievementData.delecteCharacterCount = m_deletedCharacterCount;
            data.achievementData.changeNameCount = m_changeNameCount;
            data.achievementData.equipAniformSkin = m_skinBuyCount;

            ResourceStatisticData resourceStatistic = new ResourceStatisticData();
            resourceStatistic.resourcesAll.AddRange(m_resourcesSpent);
            resourceStatistic.missionCompleteNumber = m_missionsDone.Count;
            data.resourceStatistic = resourceStatistic;

            data.mission_datas.AddRange(m_missions);
            data.tournamentFight.AddRange(m_tournamentFight);
            data.bossFight.AddRange(m_bossFight);
            data.pitFightWinCount = m_pitFightWinCount;
            data.dailyFightTime = m_dailyFightTime;
            data.challangeFightTime = m_challangeFightTime;

            data.eventFlags.AddRange(m_eventFlags);
            data.tutorialFlags.AddRange(m_tutorialFlags);
            return data;
        }

        /// <summary>
        /// One entry per character, in the order of UserData.characters, as PlayerDataMgr.Set
        /// pairs them.
        /// </summary>
        public List<CharacterExtInfo> BuildCharacterExts(List<Dictionary<string, string>> levels)
        {
            List<CharacterExtInfo> exts = new List<CharacterExtInfo>();
            foreach (CharacterData character in m_characters)
            {
                CharacterExtInfo ext = new CharacterExtInfo();
                ext.exp_max = ExpMaxForLevel(levels, character.level);
                exts.Add(ext);
            }
            return exts;
        }

        /// <summary>
        /// A new character of the Aniform index (an entry of chaos/monster_config) in the slot.
        /// </summary>
        public CharacterData CreateCharacter(int slot, int index, int skin, int nameId, int level, CharacterAttributesData attributes, ElementType element)
        {
            AniformLeaderboardData leaderboard = new AniformLeaderboardData();
            leaderboard.baseLeaderBoardData = new BaseLeaderboardData();
            leaderboard.score = 0;

            CharacterData character = new CharacterData();
            character.character_id = m_nextCharacterId++;
            character.index = index;
            character.skin = skin;
            character.name = nameId;
            character.level = level;
            character.exp = 0;
            character.attributes = attributes;
            character.hp_value = (int)attributes.baseHp;
            character.statistic = NewStatistic();
            character.limit = new CharacterLimitationData();
            character.class_division = m_classDivision;
            character.elementType = element;
            character.leaderBoardInfo = leaderboard;
            character.skillTreeData = new SkillTreeData();

            m_characters.Add(character);
            m_slots[slot] = character.character_id;
            int ownedSkin = (index << 16) + skin;
            if (!m_skins.Contains(ownedSkin))
            {
                m_skins.Add(ownedSkin);
            }
            return character;
        }

        public static StatisticData NewStatistic()
        {
            StatisticData statistic = new StatisticData();
            statistic.manual_statistic = new ManualStatisticData();
            statistic.ai_statistic = new AiStatisticData();
            return statistic;
        }

        /// <summary>
        /// The experience from a level to the next: the xp of the next level's row of chaos/levels
        /// (levels) less the level's own; 0 at the last level, which the game shows as the highest.
        /// </summary>
        private static int ExpMaxForLevel(List<Dictionary<string, string>> levels, int level)
        {
            Dictionary<string, string> row = levels.Find(r => int.Parse(r["level"]) == level);
            Dictionary<string, string> next = levels.Find(r => int.Parse(r["level"]) == level + 1);
            return row == null || next == null ? 0 : int.Parse(next["xp"]) - int.Parse(row["xp"]);
        }
    }
}
