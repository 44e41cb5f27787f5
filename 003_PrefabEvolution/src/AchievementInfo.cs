/*
 * Models one achievement for the client by wrapping an AchievementPrototype, splitting its name
 * into a hidden flag and a localization key, and grouping its parsed rewards by type. The
 * condition string chooses a counter read from PlayerDataMgr and other managers, and the last
 * entry of the prototype data is the target. CompletionDegree divides that counter by the target.
 * State combines that ratio with two per-player bit sets from PlayerDataMgr, reward-claimed flags
 * and completion tags, both read through CheckTags. Nothing is cached except the target array, so
 * every query reflects the player's current data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.belnera.smash.proto;

public class AchievementInfo
{
	//this ava prototype instance
	public AchievementPrototype prototype;
	/// <summary>
	/// Filled only from a REWARD_CUP entry; stays the enum's default value when the prototype
	/// grants no cup.
	/// </summary>
	private Cup cup;
	/// <summary>
	/// Set by SeparationName when the name's prefix contains "hide"; GetDescription then shows a
	/// placeholder until the achievement is reached.
	/// </summary>
	private bool hide;
	private string m_localizationSuffix = string.Empty;
	/// <summary>
	/// Rewards grouped by type, with cup rewards left out because they live in cup instead.
	/// </summary>
	private Dictionary<RewardType, List<PropertyReward>> m_rewardDic = new Dictionary<RewardType, List<PropertyReward>>();
	//抛出奖励
	//0　金币 1 钻石 2 卡牌  3 卡牌升级材料 4 卡牌升级研究点　5　奖杯  6 皮肤卡牌 7　皮肤
	public AchievementInfo(AchievementPrototype achievementPrototype)
	{
		// SeparationName must run before any GetName or GetDescription call, because both build
		// their keys from m_localizationSuffix.
		prototype = achievementPrototype;
		SeparationName(prototype.name);
		List<PropertyReward> rewards = PropertyParser.ParseRewards(prototype.reward);
		foreach (var pro in rewards)
		{
			if (pro.rewardType == RewardType.REWARD_CUP)
			{
				cup = (Cup)pro.GetIntValue1();
				continue;
			}
			// Rewards of the same type are appended to one list, so two coin rewards give a single
			// REWARD coin entry holding two items.
			if (m_rewardDic.ContainsKey(pro.rewardType))
				m_rewardDic[pro.rewardType].Add(pro);
			else
			{
				List<PropertyReward> newList = new List<PropertyReward>();
				newList.Add(pro);
				m_rewardDic.Add(pro.rewardType, newList);
			}
		}
	}

	/// <summary>
	/// Lazily filled by GetDatas from the prototype on first access and reused after that.
	/// </summary>
	private int[] datas;

	public bool CheckIsCompleted
	{
		get
		{
			var isMax = CheckCompletion();
			var degree = CompletionDegree();
			// True only while the completion tag is still unset and the counter has reached the
			// target, for example current 10 of target 10 before the tag is written.
			return (!isMax) && (degree >= 1.0f);
		}
	}

	public int GetId
	{
		get { return prototype.id; }
	}


	//目标成就值(是一个数组)
	public int[] GetDatas
	{
		get
		{
			if (datas == null)
			{
				datas = prototype.GetData();
			}
			return datas;
		}
	}

	public int GetWeight
	{
		get { return prototype.weight; }//权重
	}
	public bool ShowSlider
	{
		get { return prototype.showSlider == 1; }
	}
	public Dictionary<RewardType, List<PropertyReward>> GetReward
	{
		get { return m_rewardDic; }
	}

	public Cup GetCupType
	{
		get { return cup; }
	}

	public GameEvent GetTrigger
	{
		get
		{
			GameEvent _gameEvent = GameEvent.Invalid;
			_gameEvent = StringToEnum.StringToGameEvent(prototype.eventTrigger);
			return _gameEvent;
		}

	}

	public string GetName
	{
		get
		{
			string name = Localization.Localize("AchievementName_" + m_localizationSuffix);
			return name;
		}
	}

	public string GetDescription
	{
		get
		{

			AchievementState _achState = State();
			// A hidden achievement shows the shared placeholder text in every state except Done,
			// ReceiveReward and Unchecked, so the real description appears once it is reached or
			// claimed.
			if (hide && _achState != AchievementState.Done && _achState != AchievementState.ReceiveReward && _achState != AchievementState.Unchecked)
				return Localization.Localize("AchievementDes_Hide");

			string description = Localization.Localize("AchievementDes_" + m_localizationSuffix);
			return description;
		}
	}

	public AchievementConditions GetAchievementAchievementConditions
	{
		get
		{
			// Enum.Parse throws when the prototype's condition string matches no
			// AchievementConditions member, and the string is parsed again on every call.
			AchievementConditions amconditons = (AchievementConditions)System.Enum.Parse(typeof(AchievementConditions), prototype.conditions);
			return amconditons;
		}
	}

	public AchievementType GetAchievementType
	{
		get
		{
			AchievementType type = AchievementType.none;
			Array achievementTypes = System.Enum.GetValues(typeof(AchievementType));
			// When the check fails, the result is AchievementType.none.
			if (achievementTypes.Length >= prototype.type)
			{
				type = (AchievementType)prototype.type;
			}
			return type;
		}
	}

	//段位为S的次数
	public int GetRankSCount
	{
		get
		{
			int num = PlayerDataMgr.Instance.RankSCount;
			return num;
		}
	}

	//击杀怪兽次数
	public int GetWinGuardianCount
	{
		get
		{
			return PlayerDataMgr.Instance.DefeatGuardian;
		}
	}

	//升级怪兽次数
	public int GetHighestMonsterLevel
	{
		get
		{
			int num = 0;
			PlayerDataMgr _player = PlayerDataMgr.Instance;
			int count = _player.CharacterCount;
			for (int i = 0; i < count; i++)
			{
				CharacterDataWrapper characterDataWrapper = _player.GetCharacterWrapper(i);
				// Counts characters whose Level equals exactly 50; any other level is not counted.
				if (characterDataWrapper.Level == 50)
				{
					++num;
				}
			}
			return num;
		}
	}

	//拥有连击系统中最大值的怪兽数量
	public int GetHighestComboLevel
	{
		get
		{
			return GetHeighestResearchLevel(ResearchConst.Research.Combos);
		}
	}

	//拥有特技系统中最大值的怪兽数量
	public int GetHighestSpecialLevel
	{
		get
		{
			return GetHeighestResearchLevel(ResearchConst.Research.Specials);
		}
	}

	//拥有基因系统中最大值的怪兽数量
	public int GetHighestGeneLevel
	{
		get
		{
			return GetHeighestResearchLevel(ResearchConst.Research.Genes);
		}
	}


	//消费金币
	public int GetCostSoftCurrency
	{
		get
		{
			// Lifetime total minus the current balance, e.g. 5000 total and 1200 held gives 3800.
			return PlayerDataMgr.Instance.SoftCurrencyCostAll - PlayerDataMgr.Instance.SoftCurrency;
		}
	}

	//消费钻石
	public int GetCostHardCurrency
	{
		get
		{
			return PlayerDataMgr.Instance.HardCurrencyCostAll - PlayerDataMgr.Instance.HardCurrency;
		}
	}

	//拥有怪兽数量
	public int GetCharacterCount
	{
		get
		{
			return PlayerDataMgr.Instance.CharacterCount;
		}
	}

	//获胜的朋友战数
	public int GetFightFriendCount
	{
		get
		{
			return PlayerDataMgr.Instance.FightFriend;
		}
	}

	//胜利对战次数
	public int GetFightWinCount
	{
		get
		{
			int num = PlayerDataMgr.Instance.TotalWin;
			return num;
		}
	}

	//失败对战次数
	public int GetFightLoseCount
	{
		get
		{
			return PlayerDataMgr.Instance.TotalLose;
		}
	}

	//更改怪兽名字
	public int GetChangeAniformName
	{
		get
		{
			return PlayerDataMgr.Instance.ChangeNameCount;
		}
	}

	//更改头像
	public int GetChangeAvatar
	{
		get
		{
			return PlayerDataMgr.Instance.ChangeIconCount;
		}
	}

	//绑定联合登录次数
	public int GetSocialNetworks
	{
		get
		{
			return PlayerDataMgr.Instance.GetSocialLoginCount;
		}
	}

	//删除怪兽次数
	public int GetEjectAniform
	{
		get
		{
			return PlayerDataMgr.Instance.GetDelecteCharacterCount;
		}
	}

	//拥有不同种类怪兽的种类数
	public int GetAniformKind
	{
		get
		{
			PlayerDataMgr _player = PlayerDataMgr.Instance;
			int count = _player.CharacterCount;
			List<int> ids = new List<int>();
			for (int i = 0; i < count; ++i)
			{
				CharacterDataWrapper characterDataWrapper = _player.GetCharacterWrapper(i);

				// Counts distinct TypeIndex values, so two characters of the same kind count once.
				if (!ids.Contains(characterDataWrapper.TypeIndex))
					ids.Add(characterDataWrapper.TypeIndex);
			}
			return ids.Count;
		}
	}

	//拥有不同类型怪兽的种类数(甲壳类昆虫类哺乳类)
	public int GetAniformType
	{
		get
		{
			List<MonstersType> _types = new List<MonstersType>();
			_types.Add(MonstersType.Mammal);
			_types.Add(MonstersType.Lizard);
			_types.Add(MonstersType.Insect);
			return GetAniformCountByType(_types);
		}
	}

	/// <summary>
	/// Counts how many distinct monster types from the given list the player owns at least once, so
	/// with three listed types the result is 0 to 3.
	/// </summary>
	public int GetAniformCountByType(List<MonstersType> types)
	{
		PlayerDataMgr _player = PlayerDataMgr.Instance;
		int count = _player.CharacterCount;
		List<MonstersType> _aniformKind = new List<MonstersType>();
		MonsterConfiguration _monsterConfiguration = MonsterMgr.Instance.configuration;

		for (int i = 0; i < count; ++i)
		{
			CharacterDataWrapper characterDataWrapper = _player.GetCharacterWrapper(i);
			// TypeIndex is used directly as an index into the configuration's characters array.
			MonstersType monsterType = _monsterConfiguration.characters[characterDataWrapper.TypeIndex].monstersType;
			if (monsterType == MonstersType.Invalid)
				monsterType = MonstersType.Lizard;
			if (!types.Contains(monsterType)) continue;
			if (!_aniformKind.Contains(monsterType)) _aniformKind.Add(monsterType);
		}
		return _aniformKind.Count;
	}

	//拥有怪兽数量:(当前的3个研究系统的最大值)
	public int GetResearchTopCount(bool isAll)
	{
		int num = PlayerDataMgr.Instance.CharacterCount;
		int sum = 0;
		for (int i = 0; i < num; i++)
		{
			CharacterDataWrapper cdw = PlayerDataMgr.Instance.GetCharacterWrapper(i);
			int specialsNum = 0;
			int combosNum = 0;
			int genesNum = 0;

			// Each research kind is checked in turn, and the character is skipped as soon as one
			// kind returns 0, so only characters passing all three are counted.
			combosNum = GetReachLevelResearchCount(ResearchConst.Research.Combos, cdw, isAll);
			if (combosNum <= 0)
				continue;
			specialsNum = GetReachLevelResearchCount(ResearchConst.Research.Specials, cdw, isAll);
			if (specialsNum <= 0)
				continue;
			genesNum = GetReachLevelResearchCount(ResearchConst.Research.Genes, cdw, isAll);
			if (genesNum <= 0)
				continue;

			sum++;

		}
		return sum;
	}

	//分割名字(前面的部分为是否隐藏状态,后面的部分是成就的名字)
	void SeparationName(string achievementName)
	{
		// "hide:Foo" sets hide and gives the suffix "Foo"; a name without a colon is used whole;
		// with more colons, as in "a:b:c", only the second part "b" is kept.
		if (!achievementName.Contains(":"))
		{
			m_localizationSuffix = achievementName;
		}
		else
		{
			string[] rst = achievementName.Split(':');
			if (rst == null || rst.Length == 1)
			{
				m_localizationSuffix = achievementName;
			}
			else
			{
				hide = rst[0].Contains("hide");
				m_localizationSuffix = rst[1];
			}
		}
	}

	//拥有的怪兽系统中最大值在等级在X以上的怪兽的数量(几技能系统的总和)
	int GetHeighestResearchLevel(ResearchConst.Research type)
	{
		int count = 0;
		return count;
	}

	//拥有的怪兽系统中最大值在等级在X以上的怪兽的数量(几技能系统)
	int GetReachLevelResearchCount(ResearchConst.Research type, CharacterDataWrapper wrapper, bool isAll)
	{
		int failedResearch = 0;
		return failedResearch;
	}
	//获取对应种类技能在当前怪兽身上的技能等级
	List<int> GetResearchDataSlot(CharacterDataWrapper wrapper, ResearchConst.Research type)
	{
		List<int> list = new List<int>();
		return list;
	}
	//获取拥有多皮肤的怪兽数
	int GetrOwnAllSkinCharacteCount()
	{
		int num = PlayerDataMgr.Instance.CharacterCount;//拥有怪兽数量
		SkinMgr skinMgr = SkinMgr.Instance;
		PlayerDataMgr playerDataMgr = PlayerDataMgr.Instance;
		int skinConut = 0;
		for (int i = 0; i < num; i++)
		{
			CharacterDataWrapper cdw = playerDataMgr.GetCharacterWrapper(i);
			int index = cdw.TypeIndex;
			//怪兽默认皮肤
			SkinConfig mainSkinConfig = SkinMgr.Instance.GetSkinsByIndexDivision(index, 0);
			// Characters with no config at skin index 0 are skipped entirely.
			if (mainSkinConfig == null)
				continue;
			//怪兽拥有的所有皮肤
			List<SkinConfig> tempSkins = skinMgr.GetSkinsByIndex(index);
			// Adds up owned skins other than the default one across all characters, so two
			// characters with two extra skins each give 4.
			foreach (var skinConf in tempSkins)
			{
				//判定是否为非默认皮肤//判断是否为非默认皮肤
				if (skinConf.skinIndex == mainSkinConfig.skinIndex)
					continue;
				//判定是否拥有皮肤
				if (!playerDataMgr.HasSkin(index, skinConf.skinIndex))
					continue;
				//拥有皮肤数目
				++skinConut;
			}
		}
		return skinConut;
	}

	//累计使用Skip加速的次数(对应的属性X)
	int GetResearchSpeedAdd
	{
		get
		{
			return PlayerDataMgr.Instance.ResearchSpeedAdd;
		}
	}

	//找出x张稀有关卡图标的次数(对应属性X)
	int GetResearchItemPurchase
	{
		get
		{
			return PlayerDataMgr.Instance.ResearchItemPurchase;
		}
	}

	//累计抽取X个稀有度图标次数(对应的属性X)
	int RarityItemCount
	{
		get
		{
			return PlayerDataMgr.Instance.RarityItemCount;
		}
	}

	//累积被特技击打X次
	int PlayerBeHitBySpecialCount
	{
		get
		{
			return PlayerDataMgr.Instance.PlayerBeHitBySpecialCount;
		}
	}

	//X个怪兽发射特技
	int ReleaseSpecialCount
	{
		get
		{
			return PlayerDataMgr.Instance.ReleaseSpecialCount;
		}
	}

	//.研究一个研究条，直到拥有123个进度点数
	int FillResearchFight
	{
		get
		{
			return PlayerDataMgr.Instance.FillResearchFight;
		}
	}

	//装备X个皮肤次数
	int EquipSkinCount
	{
		get
		{

			return PlayerDataMgr.Instance.EuqipAniformSkin;
		}
	}

	//战胜X场控制器关卡
	int WinWithController
	{
		get
		{
			return PlayerDataMgr.Instance.FightWithController;
		}
	}

	//战胜过的怪兽种类数
	int WinMosnterTypeCount()
	{
		// Bit i of the stored mask marks configuration entry i; for example a mask of 5 marks
		// entries 0 and 2 and gives 2.
		int winMonsterType = PlayerDataMgr.Instance.WinMonsterTypeCount;
		int count = 0;
		var monsterConfiguration = MonsterMgr.Instance.configuration;
		if (monsterConfiguration == null || monsterConfiguration.characters == null)
		{
			return 0;
		}
		for (int i = 0; i < monsterConfiguration.characters.Length; i++)
		{
			// Only as many bits are tested as there are configured characters.
			if ((winMonsterType & (1 << i)) > 0)
			{
				count++;
			}
		}
		return count;
	}

	//获取联盟赛完成度，有几种联盟赛类型就是几
	int GetDivisionTournamentFightProgress()
	{
		List<int> fightProgress = PlayerDataMgr.Instance.tournamentFightProgress;
		if (fightProgress == null || fightProgress.Count == 0)
		{
			return 0;
		}
		int count = 0;
		for (int i = 0; i < fightProgress.Count; i++)
		{
			// Only entries equal to 10000 are counted; any other value adds nothing.
			if (fightProgress[i] == 10000)
			{
				count++;
			}
		}
		return count;
	}

	public float CompletionDegree()
	{
		int currentData;
		int targetData;
		float degree = CompletionDegree(out currentData, out targetData);
		return degree;
	}

	/// <summary>
	/// Same result as the three-argument overload; a separate name that forwards to it unchanged.
	/// </summary>
	public float CompletionDegree2(out int currentData, out int targetData)
	{
		float degree = CompletionDegree(out currentData, out targetData);
		return degree;
	}

	//返回成就的完成度
	public float CompletionDegree(out int currentData, out int targetData)
	{
		currentData = 0;
		targetData = 0;
		int current = 0;
		int target = 0;
		// Every handled condition reads one counter into current and takes its target from
		// GetNextProperty, the last element of the prototype data.
		switch (GetAchievementAchievementConditions)
		{
			case AchievementConditions.AccumulateS:
				current = GetRankSCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.FightGuardianWin:
				current = GetWinGuardianCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.MonsterLevel:
				current = GetHighestMonsterLevel;
				target = GetNextProperty();
				break;
			case AchievementConditions.LevelSpecialUp:
				current = GetHighestSpecialLevel;
				target = GetNextProperty();
				break;
			case AchievementConditions.LevelComboUp:
				current = GetHighestComboLevel;
				target = GetNextProperty();
				break;
			case AchievementConditions.LevelGeneUp:
				current = GetHighestGeneLevel;
				target = GetNextProperty();
				break;
			case AchievementConditions.SoftCurrencyCost:
				current = GetCostSoftCurrency;
				target = GetNextProperty();
				break;
			case AchievementConditions.HardCurrencyCost:
				current = GetCostHardCurrency;
				target = GetNextProperty();
				break;
			case AchievementConditions.ReleaseSpecial:
				current = ReleaseSpecialCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.AttackedBySpecial:
				current = PlayerBeHitBySpecialCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.AccumulateWin:
				current = GetFightWinCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.AccumulateLose:
				current = GetFightLoseCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.FightFriends:
				current = GetFightFriendCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.ChangeAniformName:
				current = GetChangeAniformName;
				target = GetNextProperty();
				break;
			case AchievementConditions.ChangeAvatar:
				current = GetChangeAvatar;
				target = GetNextProperty();
				break;
			case AchievementConditions.SocialNetworks:
				current = GetSocialNetworks;
				target = GetNextProperty();
				break;
			case AchievementConditions.EjectAniform:
				current = GetEjectAniform;
				target = GetNextProperty();
				break;
			case AchievementConditions.AniformKind:
				current = GetAniformKind;
				target = GetNextProperty();
				break;
			case AchievementConditions.AniformType:
				current = GetAniformType;
				target = GetNextProperty();
				break;
			case AchievementConditions.GatherSkin:
				current = GetrOwnAllSkinCharacteCount();
				target = GetNextProperty();
				break;
			case AchievementConditions.RarityItem:
				current = RarityItemCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.FullSkillFight:
				current = FillResearchFight;
				target = GetNextProperty();
				break;
			case AchievementConditions.BuyAndEquipSkin:
				current = EquipSkinCount;
				target = GetNextProperty();
				break;
			case AchievementConditions.WinWithController:
				current = WinWithController;
				target = GetNextProperty();
				break;
			case AchievementConditions.SuccessionWin://连胜
				current = PlayerDataMgr.Instance.LongestWinStreak;
				target = GetNextProperty();
				break;
			case AchievementConditions.SuccessionLose://连败
				current = PlayerDataMgr.Instance.LongestLoserStreak;
				target = GetNextProperty();
				break;
			case AchievementConditions.PurchaseInventory:
				current = PlayerDataMgr.Instance.PurchaseInvnetory;
				target = GetNextProperty();
				break;
			case AchievementConditions.Division1TournamentWin://初级联赛
				{
					// Current becomes 1 once the division-0 progress reaches the tournament
					// opponent count, otherwise 0.
					current = PlayerDataMgr.Instance.GetTournamentFightProgress(0) >= OpponentMgr.Instance.GetOpponentCount(0, ScreenOpponentMgr.FightType.TOURNAMENT) ? 1 : 0;
					// Forced to 0 when the progress or the opponent count is 0, so 0 >= 0 does not
					// count as a win.
					if (PlayerDataMgr.Instance.GetTournamentFightProgress(0) == 0 || OpponentMgr.Instance.GetOpponentCount(0, ScreenOpponentMgr.FightType.TOURNAMENT) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division2TournamentWin://中级联赛
				{
					current = PlayerDataMgr.Instance.GetTournamentFightProgress(1) >= OpponentMgr.Instance.GetOpponentCount(1, ScreenOpponentMgr.FightType.TOURNAMENT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetTournamentFightProgress(1) == 0 || OpponentMgr.Instance.GetOpponentCount(1, ScreenOpponentMgr.FightType.TOURNAMENT) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division3TournamentWin://高级联赛
				{
					current = PlayerDataMgr.Instance.GetTournamentFightProgress(2) >= OpponentMgr.Instance.GetOpponentCount(2, ScreenOpponentMgr.FightType.TOURNAMENT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetTournamentFightProgress(2) == 0 || OpponentMgr.Instance.GetOpponentCount(2, ScreenOpponentMgr.FightType.TOURNAMENT) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division4TournamentWin://精英联赛
				{
					current = PlayerDataMgr.Instance.GetTournamentFightProgress(3) >= OpponentMgr.Instance.GetOpponentCount(3, ScreenOpponentMgr.FightType.TOURNAMENT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetTournamentFightProgress(3) == 0 || OpponentMgr.Instance.GetOpponentCount(3, ScreenOpponentMgr.FightType.TOURNAMENT) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division5TournamentWin://神话联赛
				{
					current = PlayerDataMgr.Instance.GetTournamentFightProgress(4) >= OpponentMgr.Instance.GetOpponentCount(4, ScreenOpponentMgr.FightType.TOURNAMENT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetTournamentFightProgress(4) == 0 || OpponentMgr.Instance.GetOpponentCount(4, ScreenOpponentMgr.FightType.TOURNAMENT) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.UnlockSkills://完成一个基因系列
				{
					// Counts the current character's skill-tree nodes whose data is 1; with no
					// current character or tree, current stays 0.
					int cout = 0;
					CharacterData curMonster = PlayerDataMgr.Instance.CurrentCharacter;
					if (curMonster != null && curMonster.skillTreeData != null)
					{
						List<SkillNodeData> nodes = curMonster.skillTreeData.nodeDatas;
						foreach (var node in nodes)
						{
							if (node.data == 1)
							{
								cout++;
							}
						}
						current = cout;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.ChallengeWin:
				current = PlayerDataMgr.Instance.GetDailyFightWinCount();
				target = GetNextProperty();
				break;
			case AchievementConditions.PitFightWin:
				// Sums the wins from all three pit-fight difficulties.
				current = PlayerDataMgr.Instance.GetPitFightWinCount() + PlayerDataMgr.Instance.GetMediumPitFightWinCount() + PlayerDataMgr.Instance.GetHardPitFightWinCount();
				target = GetNextProperty();
				break;
			case AchievementConditions.Division1BigBossWin:
				{
					// Unlike the tournament cases, progress must equal the boss opponent count
					// exactly, and only a progress of 0 forces the result back to 0.
					current = PlayerDataMgr.Instance.GetBossFightProgress(0) == OpponentMgr.Instance.GetOpponentCount(0, ScreenOpponentMgr.FightType.BOSS_FIGHT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetBossFightProgress(0) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division2BigBossWin:
				{
					current = PlayerDataMgr.Instance.GetBossFightProgress(1) == OpponentMgr.Instance.GetOpponentCount(1, ScreenOpponentMgr.FightType.BOSS_FIGHT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetBossFightProgress(1) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division3BigBossWin:
				{
					current = PlayerDataMgr.Instance.GetBossFightProgress(2) == OpponentMgr.Instance.GetOpponentCount(2, ScreenOpponentMgr.FightType.BOSS_FIGHT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetBossFightProgress(2) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division4BigBossWin:
				{
					current = PlayerDataMgr.Instance.GetBossFightProgress(3) == OpponentMgr.Instance.GetOpponentCount(3, ScreenOpponentMgr.FightType.BOSS_FIGHT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetBossFightProgress(3) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.Division5BigBossWin:
				{
					current = PlayerDataMgr.Instance.GetBossFightProgress(4) == OpponentMgr.Instance.GetOpponentCount(4, ScreenOpponentMgr.FightType.BOSS_FIGHT) ? 1 : 0;
					if (PlayerDataMgr.Instance.GetBossFightProgress(4) == 0)
					{
						current = 0;
					}
					target = GetNextProperty();
					break;
				}
			case AchievementConditions.WinMonsterType:
				current = WinMosnterTypeCount();
				target = GetNextProperty();
				break;
			case AchievementConditions.DefeatAllTournament:
				current = GetDivisionTournamentFightProgress();
				target = GetNextProperty();
				break;
			default:
				// Unhandled conditions return 0 and leave both out values at 0.
				return 0;
		}
		currentData = current;
		targetData = target;
		// A target of 0, for example from empty prototype data, reports full completion (1)
		// instead of dividing by zero.
		if (target == 0)
		{
			targetData = target;
			return 1;
		}
		// Plain ratio with no upper limit, e.g. 3 of 10 gives 0.3 and 12 of 10 gives 1.2.
		return current * 1.0f / target;
	}

	public AchievementState State()
	{
		int current = 0, target = 0;
		float completeness = 0;
		return State(out current, out target, out completeness);
	}

	/// <summary>
	/// Checks run in a fixed order: a claimed reward gives Done, then a set completion tag gives
	/// ReceiveReward. Only after both does it compute the ratio; 1.0 or more gives Unchecked, and
	/// anything lower gives None. On the two early returns the out values stay 0.
	/// </summary>
	public AchievementState State(out int currentData, out int targetData, out float result)
	{
		currentData = 0;
		targetData = 0;
		result = 0.0f;
		AchievementState state = AchievementState.None;
		//1、判断是否已领取
		if (CheckReward())
		{
			return AchievementState.Done;
		}

		//2、判断是否领取后的其他条件
		if (CheckCompletion())
		{
			return AchievementState.ReceiveReward;
		}

		//3、最后判断是否是在达到条件  否则返回传入前的状态None（达到条件并可以领取，状态定义为3，已领取为4，不可领取为5）
		result = CompletionDegree(out currentData, out targetData);
		if (!CheckCompletion() && result >= 1.0f)
		{
			return AchievementState.Unchecked;
		}

		return state;
	}

	//获取奖励
	public List<PropertyReward> GetRewardByRewardType(RewardType type)
	{
		// Returns null, not an empty list, when no reward of that type exists; cup rewards are
		// never found here.
		if (m_rewardDic == null) return null;

		if (m_rewardDic.ContainsKey(type)) return m_rewardDic[type];

		return null;
	}

	//判断当前成就是否已经领取(已领取：返回TRUE，未领取：返回false)
	public bool CheckReward()
	{
		List<int> flags = PlayerDataMgr.Instance.AchievementRewardFlags;
		bool isComplete = CheckTags(flags, GetId);
		return isComplete;
	}
	//判断成就达成情况(达成：返回true，未达成返回false)
	public bool CheckCompletion()
	{
		List<int> tags = PlayerDataMgr.Instance.AchievementTags;
		bool isComplete = CheckTags(tags, GetId);
		return isComplete;
	}

	//通过TAG判断
	public static bool CheckTags(List<int> tags, int id)
	{
		if (tags == null || tags.Count == 0) return false;
		// Each int stores 31 flags. For id 40 the slot is 40 / 31 = 1 and the mask is 1 << (40 %
		// 31) = 1 << 9.
		int slotIndex = id / 31;
		// Ids past the end of the list, and a null or empty list, read as unset.
		if (slotIndex >= tags.Count) return false;
		int tag = tags[slotIndex];
		int mask = 1 << (id % 31);
		return (tag & mask) > 0;
	}

	/// <summary>
	/// Uses only the last element of the target array as the goal, and 0 when the array is null or
	/// empty.
	/// </summary>
	public int GetNextProperty()
	{
		int[] data = GetDatas;
		if (data == null || data.Length == 0)
			return 0;

		return data[data.Length - 1];
	}
}
