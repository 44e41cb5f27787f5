/*
 * Evaluates data-driven conditions, each made of a keyword, a string value and a comparator,
 * against live game state or an event payload. CheckObtainCondition and Check switch on the
 * keyword and hand off to a per-keyword checker. The checker parses the condition value into an
 * int or enum and fetches the matching current value through a getter in the value region. That
 * value comes from player data, fight runtime info, item or shop prototypes, or the event
 * argument. Both values then go to PropertyCondition.Check or CheckBool. The event argument
 * classes at the end carry the payloads that the event-driven checkers cast and read.
 */
using System.Collections.Generic;
using com.belnera.smash.proto;
using UnityEngine;

/// <summary>
/// 数值条件处理
/// </summary>
public static class ConditionHandler {

	/// <summary>
	/// These strings are the case labels in Check and CheckObtainCondition, so each one must match
	/// the keyword text exactly as it appears in condition data.
	/// </summary>
	public const string KEY_DIVISION = "division"; // 段位
	public const string KEY_ANIFORM_STYLE = "aniform_style"; // 战斗风格
	public const string KEY_TUTORIAL = "tutorial"; // 教学
	public const string KEY_ANIFORM_TYPE = "aniform_type"; // 己方兽类型
	public const string KEY_HP_PERCENT = "hp_percent"; // 血量百分比
	public const string KEY_EQUIPPED_COMBO = "equipped_combo"; // 装备的Combo数量
	public const string KEY_EQUIPPED_SPEICAL = "equipped_special"; // 装备的Special数量
	public const string KEY_EQUIPPED_GENE = "equipped_gene"; // 装备的Gene数量
	public const string KEY_FIGHT_RANK = "fight_rank"; // 战斗奖励
	public const string KEY_ATTACK_TYPE = "attack_type"; // 攻击类型
	public const string KEY_OPPONENT_LEVEL = "opponent_lv"; // 对方等级
	public const string KEY_OPPONENT_SOURCE = "opponent_source"; // 对方来源
	public const string KEY_OPPONENT_FURY_PERCENT = "opponent_fury_percent"; // 对方怒气百分比
	public const string KEY_OPPONENT_ANIFORM_TYPE = "opponent_aniform_type"; // 对方兽的类型
	// 从背包售出的道具
	public const string KEY_SELL_ITEM_COUNT = "sell_item_count";
	public const string KEY_SELL_ITEM_RARITY = "sell_item_rarity";
	public const string KEY_SELL_ITEM_CATEGORY = "sell_item_category";
	// 使用道具
	public const string KEY_USE_ITEM_RARITY = "use_item_rarity";
	public const string KEY_USE_ITEM_COUNT = "use_item_count";
	public const string KEY_USE_ITEM_CATEGORY = "use_item_category";
	// 商店购买的道具
	public const string KEY_GOODS_TAG = "goods_tag";
	// 排行榜的排名值
	public const string KEY_LEADERBOARD_RANK_CHANGED_VALUE = "leaderboard_rank_changed_value";

	#region 静态成员
	static Dictionary<string, int> _intCache = new Dictionary<string, int>();
	static Dictionary<string, int> _boolCache = new Dictionary<string, int>();
	static Dictionary<string, int> _enumCache = new Dictionary<string, int>();
	static Dictionary<string, int> _stringCache = new Dictionary<string, int>();
	#endregion

    /// <summary>
    /// 检查获取一个物品时的条件
    /// </summary>
    public static bool CheckObtainCondition(PropertyCondition c)
    {
        // Only division, aniform style and tutorial are accepted here; any other keyword,
        // including those that Check handles, logs a warning and yields false.
        string keyword = c.keyword;
        switch (keyword)
        {
            case KEY_DIVISION:
                return CheckDivision(c);
            case KEY_ANIFORM_STYLE:
                // The style check always uses the character in the player's current slot, not a
                // character supplied by the caller.
                return CheckAniformStyle(c, PlayerDataMgr.Instance.CurrentCharacterSlotIndex);
            case KEY_TUTORIAL:
                return CheckTutorial(c);
            default:
                CLog.LogWarning("ConditionHanlder.CheckObtainCondition() error. No handle key: " + keyword);
                return false;
        }
    }

	// 特殊情况: 有可能只需要检查VarValue而无需参数args
	public static bool Check(PropertyCondition c, RequirementHandler reqHandler, object args) {

		// Event-driven keywords need args of one specific type; when the cast fails, the checker
		// logs a warning and returns false rather than throwing.
		string keyword = c.keyword;
		switch(keyword) {
		// 数值条件 
		case "var": case "var1": case "var2": 
		case "var_perfect_block_1f": case "var_perfect_deflect_1f": case "var_perfect_dodge_1f": 
		case "var_block_1f": case "var_deflect_1f": case "var_dodge_1f":
		case "var_special_1f": case "var_combo_1f":
			return CheckVar(c, reqHandler, c.keyword);
		// 检查战斗排名
		case KEY_FIGHT_RANK:
			// Needs args to be a GpCommitFightRsp.
			return CheckFightRank(c, args);
		// 是否为己方上次攻击的攻击类型
		case KEY_ATTACK_TYPE:
			// true selects the player's own side in the fight runtime info; false, as for the
			// opponent keywords below, selects the other side.
			return CheckAttackType(c, true);
		case KEY_HP_PERCENT:
			return CheckHpPercent(c, true);
		case KEY_OPPONENT_LEVEL:
			return CheckLevel(c, false);
		case KEY_OPPONENT_SOURCE:
			return CheckOpponentSource(c, args);
		case KEY_OPPONENT_FURY_PERCENT:
			return CheckFuryPercent(c, false);
		case KEY_EQUIPPED_COMBO:
			return CheckEquippedComboCount(c);
		case KEY_EQUIPPED_SPEICAL:
			return CheckEquippedSpecialCount(c);
		case KEY_EQUIPPED_GENE:
			return CheckEquippedGeneCount(c);
		// Sell and use keywords share one checker, because both read the same ItemChangedEventArgs
		// fields.
		case KEY_SELL_ITEM_RARITY: case KEY_USE_ITEM_RARITY:
			return CheckItemRarity(c, args);
		case KEY_SELL_ITEM_COUNT: case KEY_USE_ITEM_COUNT:
			return CheckItemCount(c, args);
		case KEY_SELL_ITEM_CATEGORY: case KEY_USE_ITEM_CATEGORY:
			return CheckItemCategory(c, args);
		case KEY_GOODS_TAG:
			return CheckGoodsTag(c, args);
		case KEY_ANIFORM_TYPE:
			return CheckAniformType(c, true);
		case KEY_LEADERBOARD_RANK_CHANGED_VALUE:
			return CheckLeaderboardRankChangedValue(c, args);
		default:
			CLog.LogWarning("ConditionHanlder.Check() error. No handle key: " + keyword);
			return false;
		}
	}

	#region 数值条件

	static bool CheckVar(PropertyCondition c, RequirementHandler reqHandler, string varName) {

		// The configured value falls back to 0 when the string does not parse.
		int value = StringUtil.StringToInt(c.value, 0);
		int varValue = reqHandler.GetValue(varName);
		// Every checker passes the actual value first and the configured value second; keep that
		// order, or ordered comparators such as greater or less will invert.
		return PropertyCondition.Check(varValue, value, c.comparatorType);
	}

	#endregion

	#region 印章系统
	
	static bool CheckItemRarity(PropertyCondition c, object args) {
		ItemChangedEventArgs itemArgs = args as ItemChangedEventArgs;
		if(itemArgs == null) {
			CLog.LogWarning("CheckItemRarity() fail. condition is not match with eventType");
			return false;
		} else {
			// Enums are compared as ints, so ordered comparators on rarity depend on the enum's
			// declared order.
			ItemRarity rarity = StringToEnum.StringToItemRarity(c.value);
			// An item id with no prototype is treated as COMMON.
			ItemRarity itemRarity = GetItemRarity(itemArgs.itemId, ItemRarity.COMMON);

			return PropertyCondition.Check((int)itemRarity, (int)rarity, c.comparatorType);
		}
	}

	static bool CheckItemCount(PropertyCondition c, object args) {
		ItemChangedEventArgs itemArgs = args as ItemChangedEventArgs;
		if(itemArgs == null) {
			CLog.LogWarning("CheckItemCount() fail. condition is not match with eventType");
			return false;
		} else {
			int value = StringUtil.StringToInt(c.value, 0);
			int count = GetItemCount(itemArgs);
			return PropertyCondition.Check(count, value, c.comparatorType);
		}
	}

	static bool CheckItemCategory(PropertyCondition c, object args) {
		ItemChangedEventArgs itemArgs = args as ItemChangedEventArgs;
		if(itemArgs == null) {
			CLog.LogWarning("CheckItemCategory() fail. condition is not match with eventType");
			return false;
		} else {
			ItemCategory category = StringToEnum.StringToItemCategory(c.value);
			// An item id with no prototype is treated as COMPONENTS.
			ItemCategory itemCategory = GetItemCategory(itemArgs.itemId, ItemCategory.COMPONENTS);
			
			return PropertyCondition.Check((int)itemCategory, (int)category, c.comparatorType);
		}
	}

	static bool CheckGoodsTag(PropertyCondition c, object args) {
		// ItemPurchasedEventArgs derives from ItemChangedEventArgs, so a purchase payload also
		// passes the rarity, count and category checkers, but a plain ItemChangedEventArgs fails
		// this cast.
		ItemPurchasedEventArgs itemArgs = args as ItemPurchasedEventArgs;
		if(itemArgs == null) {
			CLog.LogWarning("CheckItemCategory() fail. condition is not match with eventType");
			return false;
		} else {
			GoodsTag value = StringToEnum.ParseStringToGoodsTag(c.value);
			// The goods lookup needs the resource type as well as the item id, because shop goods
			// are found by both.
			GoodsTag itemValue = GetGoodsTag(itemArgs.itemId, itemArgs.resType, GoodsTag.DEFAULT);

			return PropertyCondition.Check((int)itemValue, (int)value, c.comparatorType);
		}
	}

	#endregion

    #region 教学

    static bool CheckDivision(PropertyCondition c)
    {
        int value = StringUtil.StringToInt(c.value, 0);
        // Reads the division straight from PlayerDataMgr.ClassDivision.
        int division = GetDivision();
        // 比较段位值
        return PropertyCondition.Check(division, value, c.comparatorType);
    }


    static bool CheckTutorial(PropertyCondition c)
    {
        // 获取当前Condition中条件
        ScriptMark scriptMark = StringToEnum.StringToScriptMark(c.value);

        // 从PlayerDataMgr获取对应对应教学是否打开
        bool forceForward = PlayerDataMgr.Instance.GetTutorialFlag(scriptMark);

        // 比较是否通过
        return PropertyCondition.CheckBool(forceForward, c.comparatorType);
    }

    #endregion


	#region 战斗风格
	public static bool CheckAniformStyle(PropertyCondition c, int characterIndex) {
		DefendCategory dc = GetAniformStyle(characterIndex);
		// The value may list alternatives separated by '|', for example "A|B"; the loop returns
		// true on the first alternative that satisfies the comparator, so the alternatives combine
		// as an OR.
		string[] array = c.value.Split('|');
		foreach(string s in array) {
			DefendCategory convert = StringToEnum.StringToAniformStyle(s);
			if(PropertyCondition.Check((int)dc, (int)convert, c.comparatorType)) {
				return true;
			}
		}
		return false;
	}
	#endregion


	#region 战斗排名
	static bool CheckFightRank(PropertyCondition c, object args) {
		// The actual rank is the int taken from the server's commit-fight response; the configured
		// value is parsed into a FightRank and compared as an int.
		GpCommitFightRsp commitFght = args as GpCommitFightRsp;
		if(commitFght == null) {
			CLog.LogWarning("CheckFightRank() fail. condition is not match with eventType");
			return false;
		} else {
			FightRank rank = StringToEnum.StringToFightRank(c.value);
			int fightRank = commitFght.rank;

			return PropertyCondition.Check(fightRank, (int)rank, c.comparatorType);
		}
	}
	#endregion


    #region  排行榜
	static bool CheckLeaderboardRankChangedValue(PropertyCondition c, object args) {
		LeaderboardRankChangedEventArgs rankArgs = args as LeaderboardRankChangedEventArgs;
		if(rankArgs == null) {
			CLog.LogWarning("CheckLeaderboardRankChangedValue() fail. condition is not match with eventType");
			return false;
		} else {
			int value = StringUtil.StringToInt(c.value, 0);
			// The change is the new rank value minus the old one; old 10 and new 4 give -6.
			int rankValue = rankArgs.GetRankChangedValue();
			return PropertyCondition.Check(rankValue, value, c.comparatorType);
		}
	}


    #endregion


    #region 装备的数量
    
	/// <summary>
	/// The counts come from the skill tree of the current character, as computed in the getters
	/// below.
	/// </summary>
	static bool CheckEquippedComboCount(PropertyCondition c) {
		int value = StringUtil.StringToInt(c.value, 0);
		int count = GetEquippedComboCount();
		
		return PropertyCondition.Check(count, value, c.comparatorType);
	}

	static bool CheckEquippedSpecialCount(PropertyCondition c) {
		int value = StringUtil.StringToInt(c.value, 0);
		int count = GetEquippedSpecialCount();
		
		return PropertyCondition.Check(count, value, c.comparatorType);
	}

	static bool CheckEquippedGeneCount(PropertyCondition c) {
		int value = StringUtil.StringToInt(c.value, 0);
		int count = GetEquippedGeneCount();
		
		return PropertyCondition.Check(count, value, c.comparatorType);
	}
	#endregion


	#region 对手来源
	static bool CheckOpponentSource(PropertyCondition c, object args) {
		GpCommitFightRsp rsp = args as GpCommitFightRsp;
		if(rsp == null) {
			CLog.LogWarning("CheckOpponentSource() fail. condition is not match with eventType");
			return false;
		} else {
			// The actual source is derived from the fight response by GetOpponentSource.
			OpponentSource val = StringToEnum.StringToOpponentSource(c.value);
			OpponentSource source = GetOpponentSource(rsp);
			
			return PropertyCondition.Check((int)source, (int)val, c.comparatorType);
		}
	}
	#endregion

	
	#region 血量
    /// <summary>
    /// 血量百分比的检查
    /// </summary>
    /// <param name="c">The Condition.</param>
    /// <param name="isPlayer">If set to <c>true</c> is player.</param>
    static bool CheckHpPercent(PropertyCondition c, bool isPlayer) {
		int value = StringUtil.StringToInt(c.value, 0);
		// The percent is an integer truncated toward zero, so a condition value such as 50 is
		// compared against whole percentages only.
		int percent = GetHpPercent(isPlayer);
		
		return PropertyCondition.Check(percent, value, c.comparatorType);
	}
    #endregion


    #region 怒气
    /// <summary>
    /// 怒气百分比的检查
    /// </summary>
    /// <param name="c">The Condition.</param>
    /// <param name="isPlayer">If set to <c>true</c> is player.</param>
    static bool CheckFuryPercent(PropertyCondition c, bool isPlayer) {
		int value = StringUtil.StringToInt(c.value, 0);
		int percent = GetFuryPercent(isPlayer);
		
		return PropertyCondition.Check(percent, value, c.comparatorType);
	}

	#endregion



	#region 等级
	static bool CheckLevel(PropertyCondition c, bool isPlayer) {
		int value = StringUtil.StringToInt(c.value, 0);
		int level = GetLevel(isPlayer);
		
		return PropertyCondition.Check(level, value, c.comparatorType);
	}

	#endregion


	#region 攻击类型
	/// <summary>
	/// 上次攻击类型的检查
	/// </summary>
	/// <param name="c">The Condition.</param>
	/// <param name="isPlayer">If set to <c>true</c> is player.</param>
	static bool CheckAttackType(PropertyCondition c, bool isPlayer) {
		// Same '|' OR list as CheckAniformStyle; a missing runtime info makes the actual type
		// AttackType.None.
		AttackType attackType = GetAttackType(isPlayer);
		string[] array = c.value.Split('|');
		foreach(string s in array) {
			AttackType value = StringToEnum.StringToAttackType(s);
			if(PropertyCondition.Check((int)attackType, (int)value, c.comparatorType)) {
				return true;
			}
		}
		return false;
	}
	#endregion


	#region 兽的类型
	static bool CheckAniformType(PropertyCondition c, bool isPlayer) {
		// The value may name a side instead of a type; see ParseMonstersType.
		MonstersType value = ParseMonstersType(c.value);
		MonstersType monsterType = GetAniformType(isPlayer);
		
		return PropertyCondition.Check((int)monsterType, (int)value, c.comparatorType);
	}
	#endregion




	#region 获取值

    static int GetDivision() {
        int division = PlayerDataMgr.Instance.ClassDivision;
        return division;
    }

    static DefendCategory GetAniformStyle(int characterIndex)
    {
        // DodgeAndBlock is returned when there is no character in that slot or no monster
        // configuration is loaded.
        DefendCategory defendType = DefendCategory.DodgeAndBlock;
        CharacterDataWrapper w = PlayerDataMgr.Instance.GetCharacterWrapper(characterIndex);
        if (w != null)
        {
            var mc = MonsterMgr.Instance.configuration;
            if (mc != null)
            {
                // Indexes the configured characters directly by the wrapper's TypeIndex, so that
                // index must be in range.
                CharacterCfgEntry mn = mc.characters[w.TypeIndex];
                defendType = mn.defendCategory;
            }
        }
        return defendType;
    }


	/// <summary>
	/// 血量百分比
	/// </summary>
	/// <returns>The player hp percent.</returns>
	static int GetHpPercent(bool isPlayer) {
		FightRuntimeInfo rt = FightMgrUtil.GetFightRuntimeInfo(isPlayer);
		if(rt == null) {
			CLog.LogWarning("GetHpPercent() error: aniform is null.");
			return 0;
		}
		// Multiplying before dividing keeps precision: hp 37 of totalHP 120 gives 3700 / 120 = 30.
		int percent = rt.hp * 100 / rt.properties.totalHP;
		return percent;
	}

	/// <summary>
	/// 怒气百分比
	/// </summary>
	/// <returns>The player fury percent.</returns>
	static int GetFuryPercent(bool isPlayer) {
		FightRuntimeInfo rt = FightMgrUtil.GetFightRuntimeInfo(isPlayer);
		if(rt == null) {
			CLog.LogWarning("GetFuryPercent() error: aniform is null.");
			return 0;
		}
		// Same integer rounding as the HP percent; fury 45 of maxFury 60 gives 75.
		int percent = rt.fury * 100 / rt.properties.maxFury;
		return percent;
	}

	static AttackType GetAttackType(bool isPlayer) {
		FightRuntimeInfo rt = FightMgrUtil.GetFightRuntimeInfo(isPlayer);
		if(rt == null) {
			CLog.LogWarning("GetLastAttackType() error: aniform is null.");
			return AttackType.None;
		}
		// This is the type of the most recent attack recorded for that side.
		return rt.lastAttackType;
	}


	/// <summary>
	/// 等级
	/// </summary>
	/// <returns>The player level.</returns>
	static int GetLevel(bool isPlayer) {
		FightRuntimeInfo rt = FightMgrUtil.GetFightRuntimeInfo(false);
		if(rt == null) {
			CLog.LogWarning("GetLevel() error: aniform is null.");
			return 0;
		}
		return rt.level;
	}


	/// <summary>
	/// 兽的类别
	/// </summary>
	/// <returns>The player type.</returns>
	static MonstersType GetAniformType(bool isPlayer) {
		// Dinosaur is returned when either the runtime info or the character config entry is
		// missing.
		MonstersType monsterType = MonstersType.Dinosaur;
		FightRuntimeInfo rt = FightMgrUtil.GetFightRuntimeInfo(isPlayer);
		if(rt == null) {
			CLog.LogWarning("GetAniformType() error: aniform is null.");
			return monsterType;
		}
		
		CharacterCfgEntry characterCfgEntry = MonsterMgr.Instance.GetCfg(rt.typeIndex);
		if(characterCfgEntry == null) {
			CLog.LogWarning("GetAniformType() error: CharacterCfgEntry is null.");
			return monsterType;
		}
		monsterType = characterCfgEntry.monstersType;
		
		return monsterType;
	}

	/// <summary>
	/// 当前角色装备的Combo、Special和Gene的总数量
	/// </summary>
	/// <returns>The equipped count.</returns>
	public static int GetCurrentCharacterWrapperEquipCount() {
		// Sums the combo, special and gene counts; all three read the current character.
		int count = 0;
		count += GetEquippedComboCount();
		count += GetEquippedSpecialCount();
		count += GetEquippedGeneCount();
		return count;
	}

	/// <summary>
	/// 装备的Combo数量
	/// </summary>
	/// <returns>The equipped combo count.</returns>
	static int GetEquippedComboCount() {
		CharacterDataWrapper char0 = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		// The count is the number of active skill-tree nodes of the given research type;
		// CurrentCharacterWrapper and its skillTree are dereferenced without null checks.
		List<int> activeNodeIds = char0.skillTree.GetActiveNodeIds(ResearchType.COMBOS);
		return activeNodeIds.Count;
	}
	
	/// <summary>
	/// 装备的Special数量
	/// </summary>
	/// <returns>The equipped special count.</returns>
	static int GetEquippedSpecialCount() {
		CharacterDataWrapper char0 = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		List<int> activeNodeIds = char0.skillTree.GetActiveNodeIds(ResearchType.SPECIALS);
		return activeNodeIds.Count;
	}
	
	/// <summary>
	/// 装备的Gene数量
	/// </summary>
	/// <returns>The equipped gene count.</returns>
	static int GetEquippedGeneCount() {
		CharacterDataWrapper char0 = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		List<int> activeNodeIds = char0.skillTree.GetActiveNodeIds(ResearchType.GENES);
		return activeNodeIds.Count;
	}
	

	/// <summary>
	/// 获得对手来源: OPPONENT，GUARDIAN，FRIEND
	/// </summary>
	/// <returns>The opponent source.</returns>
	static OpponentSource GetOpponentSource(GpCommitFightRsp rsp) {
		// attacker_id -1 means a guardian and 0 means an opponent. Any other id counts as a friend
		// only when both friendCharacterDesc and friendOpenId are set. For example, id 42 with
		// friendOpenId null yields OPPONENT.
		OpponentSource os = OpponentSource.OPPONENT;
		int id = rsp.attacker_id;
		if(id == -1) {
			os = OpponentSource.GUARDIAN;
		} else if(id == 0) {
			os = OpponentSource.OPPONENT;
		} else if(rsp.friendCharacterDesc != null && rsp.friendOpenId != null) {
			os = OpponentSource.FRIEND;
		} else {
			os = OpponentSource.OPPONENT;
		}
		return os;
	}

	
	/// <summary>
	/// 物品的个数
	/// </summary>
	/// <returns>The item count.</returns>
	/// <param name="args">Arguments.</param>
	static int GetItemCount(ItemChangedEventArgs args) {
		if(args == null) {
			CLog.LogWarning("GetItemCount() error: args is null.");
			return 0;
		}
		// Returns the count carried by the event, not the player's inventory total.
		return args.itemCount;
	}

	public static ItemRarity GetItemRarity(int itemId, ItemRarity defaultValue) {
		ItemPrototype itemProto = ItemMgr.Instance.Get(itemId);
		if(itemProto == null) {
			CLog.LogWarning("GetItemRarity() error: Can't find ItemPrototype[tid=" + itemId + "]");
			return defaultValue;
		}
		
		return itemProto.rarity;
	}
	
	static ItemCategory GetItemCategory(int itemId, ItemCategory defaultValue) {
		ItemPrototype proto = ItemMgr.Instance.Get(itemId);
		if(proto == null) {
			CLog.LogWarning("GetItemCategory() error: Can't find ItemPrototype[tid=" + itemId + "]");
			return defaultValue;
		}
		
		return proto.category;
	}

	static GoodsTag GetGoodsTag(int itemId, ResourceType resType, GoodsTag defaultValue) {
		ItemPrototype itemProto = ItemMgr.Instance.Get(itemId);
		// The item prototype must exist before the shop is searched; a missing goods entry returns
		// the default without a warning.
		if(itemProto == null) {
			CLog.LogWarning("GetGoodsTag() error: Can't find ItemPrototype[tid=" + itemId + "]");
			return defaultValue;
		}
		GoodsPrototype goodsProto = ShopMgr.Instance.FindGoods(itemId, resType);
		if(goodsProto == null) {
			return defaultValue;
		}
		
		return goodsProto.tag;
	}
	
	#endregion

	/// <summary>
	/// 解析参数值
	/// params 可以是数值或类型
	/// </summary>
	/// <returns>The parameter value.</returns>
	public static int ParseOpValue(object args, string opValue) {
		// opValue is either the sell-item-count keyword, which reads itemCount from args, or
		// literal text parsed as an integer. For example, "5" gives 5 and unparsable text gives 0.
		// A null or mistyped args also gives 0 through GetItemCount.
		int value = 0;
		switch(opValue) {
		// 物品的数量
		case KEY_SELL_ITEM_COUNT:
			value = GetItemCount(args as ItemChangedEventArgs);
			break;
		default:
			value = StringUtil.StringToInt(opValue, 0);
			break;
		}
		
		return value;
	}


	/// <summary>
	/// 解析怪物类型: 
	/// 己方兽类型: 
	/// 对手兽类型: 
	/// </summary>
	/// <returns>The monsters type.</returns>
	/// <param name="s">S.</param>
	static MonstersType ParseMonstersType(string s) {
		// A side keyword compares against that side's current type. For example, the value
		// "opponent_aniform_type" under KEY_ANIFORM_TYPE tests the player's type against the
		// opponent's. Any other text is parsed as a type name.
		MonstersType value = MonstersType.Dinosaur;
		switch(s) {
		case KEY_ANIFORM_TYPE:
			value = GetAniformType(true);
			break;
		case KEY_OPPONENT_ANIFORM_TYPE:
			value = GetAniformType(false);
			break;
		default:
			value = StringToEnum.StringToMonstersType(s);
			break;
		}
		return value;
	}
}



#region 事件参数

/// <summary>
/// Payload read by the item rarity, count and category checkers and by ParseOpValue.
/// </summary>
public class ItemChangedEventArgs {

	public int itemId;
	public int itemCount;
	
	public ItemChangedEventArgs() {}
	
	public ItemChangedEventArgs(int itemId, int itemCount) {
		Set(itemId, itemCount);
	}
	
	/// <summary>
	/// Set lets one instance be refilled and reused instead of allocating a new one per event.
	/// </summary>
	public void Set(int itemId, int itemCount) {
		this.itemId = itemId;
		this.itemCount = itemCount;
	}
}

/// <summary>
/// 获取一个道具时
/// </summary>
public class ItemPurchasedEventArgs : ItemChangedEventArgs {
	
	public ResourceType resType;
	
	public ItemPurchasedEventArgs() {}
	
	public ItemPurchasedEventArgs(int itemId, int itemCount, ResourceType resType) {
		Set(itemId, itemCount, resType);
	}
	
	public void SetResourceType(ResourceType resType) {
		this.resType = resType;
	}
	
	/// <summary>
	/// Fills the inherited item fields first, then the resource type that CheckGoodsTag needs for
	/// the shop lookup.
	/// </summary>
	public void Set(int itemId, int itemCount, ResourceType resType) {
		Set(itemId, itemCount);
		SetResourceType(resType);
	}
}


/// <summary>
/// Payload for leaderboard-rank conditions, holding the rank value before and after the change.
/// </summary>
public class LeaderboardRankChangedEventArgs {
	
	public int oldRankValue;
	public int rankValue;
	
	public LeaderboardRankChangedEventArgs(int oldRankValue, int rankValue) {
		this.oldRankValue = oldRankValue;
		this.rankValue = rankValue;
	}

    public int GetRankChangedValue() {
        // Positive when rankValue grew; for example, old 100 and new 120 give 20.
        int value = rankValue - oldRankValue;
        return value;
    }
}


/// <summary>
/// Carries only the id of the mission that was completed.
/// </summary>
public class MissionCompleteArgs {
	
	public int completedMissionId;
	
	public MissionCompleteArgs(int completedMissionId) {
		this.completedMissionId = completedMissionId;
	}
}


#endregion
