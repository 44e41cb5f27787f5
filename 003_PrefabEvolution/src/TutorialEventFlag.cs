using UnityEngine;

/// <summary>
/// Progress events that PlayerDataMgr keeps as bit flags (bit = member value) and sends to the
/// server. None and NONE both mean "no flag", as for ScriptMark.
/// </summary>
public enum TutorialEventFlag
{
	None = 0,
	NONE = None,

	Big_Overview_Introduction,
	Practice_Fight_Start,
	Practice_Fight_Over,

	SkillGene,
	SkillCombo,
	SkillSpecial,
	SkillTree_Gene_Equipped,
	SkillTree_Combo_Equipped,
	SkillTree_Special_Equipped,
	ElementalTutorial,

	CompleteFirstPitFight,
	PitFight_Veteran,
	Tournament_Fight,
	Tournament_Division1,
	Tournament_Division2,
	Tournament_Division3,
	Tournament_Division4,
	Tournament_Division5,
	UnlockBossFight,
	FirstBossFightWin,
	FirstBossFightLose,
	ChallengeFightTutorial,
	Pvp,

	FirstBeatAlphaBoss,
	FirstBeatBetaBoss,
	FirstBeatGammaBoss,
	FirstBeatDeltaBoss,
	FirstViewBetaDivision,
	FirstViewGammaDivision,
	FirstViewDeltaDivision,
	FirstViewChampionsDivision,

	MissionTutorialStart,
	LeaderBoardToturial,
	SocialToturial
}
