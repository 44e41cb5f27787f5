/*
 * Plain data holders for fight screens. OpponentInfo describes one opponent, FriendListInfo
 * flattens a server character record into a comma-delimited friend-list row, and FightModel groups
 * the opponent records offered for each fight mode.
 */
using UnityEngine;
using System.Collections.Generic;
using FileHelpers;

using com.belnera.smash.proto;

public class OpponentInfo{
	public int index;
	public int ownerId;
	public string ownerName;
	public int ownerIcon;
	public int vipFlag;
	public int characterId;
	public MonsterInfo monster;
	public string socialOpenId;
	public bool isGuardian;
	public int ownerFame;
	public int score;
	public bool isFriend;
	public int classDivision;

	public com.belnera.smash.proto.ElementType elementType;
	public int fightArena;
	public int baseXp;

	public bool isBoss;
	public int baseFame;
	public int costCurrency;
}

/// <summary>
/// FileHelpers maps fields to comma-separated columns in declaration order, so reordering or adding
/// fields changes the row layout.
/// </summary>
[DelimitedRecordAttribute(",")]
public class FriendListInfo{
	public int index;
	public int skin;
	public int ownerId;
	public string ownerName;
	public int ownerIcon;
	public int vipFlag;
	public int characterId;
	public int characterIndex;
	public int characterLevel;
	public int characterName;
	public int characterWinCount;
	public int characterLostCount;
	public int characterClassDivision;
	public int ownerFame;
	public int score;

	public float strength;
	public float defense;
	public float agility;
	
	public int r_bashing;
	public int r_burning;
	public int r_caustic;
	public int r_frost;
	public int r_shock;

	public string specialIds;
	public string socialOpenId;

	public FriendListInfo(){
	}

	public FriendListInfo(com.belnera.smash.proto.CharacterDesc character, string openId){
		ownerId = character.user_id;
		ownerName = character.user_name;
		ownerIcon = character.icon;
		// When the server left vip_flag unset, vipFlag keeps its default of 0.
		if (character.vip_flagSpecified)
			vipFlag = character.vip_flag;
		characterId = character.character_id;
		characterIndex = character.index;
		characterLevel = character.level;
		// The counts add AI and manual fights, so 3 AI defeats plus 2 manual defeats give 5. The
		// statistic and both sub-records must be present.
		characterLostCount = character.statistic.ai_statistic.defeated_count + character.statistic.manual_statistic.defeated_count;
		characterName = character.name;
		characterWinCount = character.statistic.ai_statistic.victory_count + character.statistic.manual_statistic.victory_count;
		// An unset class division becomes 0.
		characterClassDivision = character.class_divisionSpecified ? character.class_division : 0;
		strength = character.attributes.strength_f;
		defense = character.attributes.defense_f;
		agility = character.attributes.agility_f;

		r_bashing = character.attributes.r_bashing;
		r_burning = character.attributes.r_burning;
		r_caustic = character.attributes.r_caustic;
		r_frost = character.attributes.r_frost;
		r_shock = character.attributes.r_shock;
		socialOpenId = openId;
		ownerFame = character.fame;
		score = character.score;
		skin = character.skin;
		// Concatenating onto the initial null starts from empty text, so ids 4 and 7 give "4:7:".
		// An empty list leaves specialIds null.
		for(int i = 0; i < character.specials_enable_ids.Count; i++){
			specialIds += character.specials_enable_ids[i] + ":";
		}
	}
}

public class FightModel
{
	public int classDivision;
	public CharacterDesc easyPitFightOpponent;
	public CharacterDesc middlePitFightOpponent;
	public CharacterDesc difficultyPitFightOpponent;
	public List<CharacterDesc> dailyFightOpponent;
	public List<CharacterDesc> tournamentOpponent;
	public List<CharacterDesc> pitFightOpponent;
	public List<CharacterDesc> bossFightOpponent;
	
	/// <summary>
	/// The four lists are stored by reference, so later changes to them show here. classDivision
	/// and the three single pit-fight opponents stay unset.
	/// </summary>
	public FightModel(List<CharacterDesc> dailyFightOpponent, List<CharacterDesc> tournamentOpponent, List<CharacterDesc> pitFightOpponent, List<CharacterDesc> bossFightOpponent)
	{
		this.dailyFightOpponent = dailyFightOpponent;
		this.tournamentOpponent = tournamentOpponent;
		this.pitFightOpponent = pitFightOpponent;
		this.bossFightOpponent = bossFightOpponent;
	}
	
	/// <summary>
	/// Every field stays null or 0 for callers to fill in.
	/// </summary>
	public FightModel()
	{
		
	}
}
