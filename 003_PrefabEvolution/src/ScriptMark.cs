using UnityEngine;

/// <summary>
/// Tutorial steps that PlayerDataMgr keeps as bit flags (bit = member value) and sends to the
/// server; ScriptMarkMgr reads and sets them. None and NONE both mean "no mark": NONE is the
/// spelling of the inspector-facing checks, and zero is what an unset serialized field holds.
/// </summary>
public enum ScriptMark
{
	None = 0,
	NONE = None,

	// welcome
	Play_BackGroud,
	Screen_Welcome,
	Screen_MonsterSelection,

	// in-fight scripts
	Fight_Block,
	Fight_Dodge,
	Fight_Deflect,
	Fight_Stun,
	Fight_Practice_Win,
	Fight_Practice_Lose,
	Fight_Combo_Teach,
	Fight_Combo_Succeed,
	Fight_Special_Teach,
	Fight_Special,
	Fight_Special_Succeed,
	PracticeFightOver,

	// screens
	Screen_OpponentSelection1,
	Screen_OpponentSelectionActiveLab,
	Screen_AniformTab,
	Screen_InventoryTab,
	Screen_LevelUp,
	ScreenMapTutorial,
	ClassDivsionOneTutorial,
	ClassDivsionTwoTutorial,
	TutorialElement,
	TutorialMission,
	TutorialSocialMainScreen,
	TutorialSocialOpponentScreen,
	TutorialSocialSettingScreen,
	TutorialLeaderBoardMainScreen,
	TutorialLeaderBoardOpponentScreen,
	TutorialLeaderBoardScreen,
	pvp_unlocked,

	// skills
	ScreenSkillTreeTutorial,
	ScreenTutorialSkillGene,
	ScreenTutorialSkillCombo,
	ScreenTutorialSkiilSpecial,
	SkillGeneLabIntro,
	SkillGeneEquiped,
	SkillComboEquiped,
	SkillSpecialEquiped,

	// fights unlocked
	PitFightBeginner,
	PitFightProfessional,
	PitFightVeteran,
	TournamentFight,
	UnlockBossFight,
	FirstBossFightWin,
	FirstBossFightLose,

	// divisions
	GameFirstOverView,
	GameInMapScreen,
	GameFirstBossFight,
	GameFinalBossFight,
	AlphaInMapScreen,
	AlphaFirstBossFight,
	AlphaFinalBossFight,
	BetaFirstOverView,
	BetaInMapScreen,
	BetaFirstBossFight,
	BetaFinalBossFight,
	DeltaFirstOverView,
	DeltaInMapScreen,
	DeltaFirstBossFight,
	DeltaFinalBossFight,
	ChampionsFirstOverView,
	ChampionsInMapScreen,
	ChampionsFirstBossFight,

	// aniforms and skins
	AniformPurchaseTutorial,
	AniformPurchaseBetaTutorial,
	AniformPurchaseGammaTutorial,
	AniformPurchaseDeltaTutorial,
	AniformPurchaseChampionsTutorial,
	AniformSkinTutorial,
	AniformBetaSkin,
	AniformGammaSkin,
	AniformDeltaSkin,
	AniformChampionsSkin,
	BetaSkin,
	GammaSkin,
	DeltaSkin,
	ChampionsSkin,
	TutorialAniformSkin,

	// the skill tree tutorial's steps: ScreenTutorial names them, ScreenSkillTutorial reads them
	SkillGeneUpgrade = ScreenTutorialSkillGene,
	SkillComboUpgrade = ScreenTutorialSkillCombo,
	SkillSpecialUpgrade = ScreenTutorialSkiilSpecial
}
