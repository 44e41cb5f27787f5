using UnityEngine;

/// <summary>
/// Game-wide event identifiers with explicit numbers, grouped by range. Single digits and the teens
/// cover profile, currency, purchase and research changes; the 100s cover defence and special
/// outcomes in combat; the 200s cover the fight lifecycle; the 300s cover achievement-related
/// actions. Invalid is zero, so an unset value reads as Invalid, and 1 to 3 are unassigned.
/// </summary>
public enum GameEvent
{
    Invalid = 0,
	//Select opponent
	OnOpponentSelection = 4,
	
	//On no pet
	OnResearchNotice = 5,
	
	OnNameChanged = 6,
	
	OnIconChanged = 7,
	
	OnSocialNetwork = 8,
	
	OnDeleteAniform = 9,
	
	OnHardCurrencyChanged = 10,
	
	OnSoftCurrencyChanged = 11,
	
	OnBuyAniform = 12,
	
	OnInventoryPurchase = 13,
	
	OnResearchSpeedUp = 14,
	
	OnResearchItemPurchase = 15,
	
	OnInventoryUpdate = 16,
	
	OnSkinPurchase = 17,
	
	OnJockeyLevelUp = 18,

	OnScreenBossFightWin = 19,

	//成功格挡事件
	PerfectBlock = 101,

	//成功反击事件
	PerfectDeflect = 102,

	//成功闪避事件
	PerfectDodge = 103,

	//成功格挡事件
	Block = 104,

	//成功反击事件
	Deflect = 105,

	//成功闪避事件
	Dodge = 106,

	//成功连击
	Combo = 107,

	//施放特技
	Special = 108,

	//攻击触发连击
	BonusAttack = 109,

	//受击不倒地触发技能
	SpecialWhenNotStun = 110,

	//受击反击特技
	SpecialCounterSpecial = 111,

	//在格挡反击时被特技击中
	PerfectBlockSpecial = 112,
	PerfectDodgeSpecial = 113,

	//战斗事件
	EnterFight = 201,

	FightWin = 202,

	FightLose = 203,

	FightOver = 204,

	ExitFight = 205,

	//New achievement event
	MissionComplete = 301,

	SellItem = 302,

	UseItem = 303,
	
	BuyItem = 304,
	
	LeaderboardJockeyGlobalScoreRankChanged = 305,

	OnEquipSkill = 306,	//获得技能
}
