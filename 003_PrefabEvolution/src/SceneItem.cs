/*
 * Shows one arena card's locked or unlocked visuals and controls which fight entries and navigable
 * sections on that card can be used. Awake subscribes to two singleton events, and OnDestroy
 * removes those same subscriptions. Each time the card is enabled, SetButtonActive shows or hides
 * the tournament, boss and daily fights by comparing the player's progress with the unlock
 * thresholds. Each time opponents finish loading, SetButtonEnable enables buttons only while the
 * opponent count is greater than the player's progress, and then hands focus to ScreenOpponentMgr.
 * SelectedFightType raises onFightSelectedChanged before it stores the new value.
 */
using UnityEngine;

public class SceneItem : MonoBehaviour {
	public SceneDivision division;

	public int relatedClassDivision;

	public UIDraggablePanel panelDrag;

	public GameObject fightButtonsRoot;

	public GameObject unlockedObj;
	public GameObject lockedMark;
	public GameObject lockedObj;

	public FightOpponent tournamentFight;
	public FightOpponent bossFight;
	public FightOpponent dailyFight;
	public FightOpponent PitFightFight;
	public bool unLocked = false;

	public UISprite tournamentSceneSprite;

	public PitFightDifficultyController difficultyController;

	public UINavigableSectionGroup sectionGroup;

	public UINavigableSection[] section;

	public UITexture texture;
	public OpponentDetailPanel opponentDetailPanel;

	public delegate void onFightSelectedChangedHandler(FightOpponent from, FightOpponent to);

	public event onFightSelectedChangedHandler onFightSelectedChanged;

	private FightOpponent m_selectedFightType = null;

	/// <summary>
	/// Assigning the current value again does nothing. Handlers receive the old and new values and
	/// run before the field changes, so during the event the getter still returns the old
	/// selection.
	/// </summary>
	public FightOpponent SelectedFightType{
		set{
			if(m_selectedFightType == value)
				return;
			if(onFightSelectedChanged != null)
				onFightSelectedChanged(m_selectedFightType,value);
			m_selectedFightType = value;
		}
		get{
			return m_selectedFightType;
		}
	}
	void Awake(){
		ScreenOpponentMgr.Instance.onCurrentSceneChanged += OnCurrentSceneChangedHandler;
		OpponentMgr.Instance.onOpponentLoaded += OnOpponentLoaded;
	}

	void OnEnable () {
		SetButtonActive ();
	}

	void OnOpponentLoaded(){
		SetButtonEnable ();
	}

	/// <summary>
	/// Every card receives this callback. Cards that are not becoming current unload their detail
	/// character, and the new current card clears its selection, which raises
	/// onFightSelectedChanged with a null target if a fight was selected.
	/// </summary>
	public void OnCurrentSceneChangedHandler(SceneItem fromScene,SceneItem toScene){
		if(toScene != this)
			opponentDetailPanel.UnloadCharacter();
		else
			SelectedFightType = null;
	}

	/// <summary>
	/// The locked and unlocked objects are always in opposite states, and the fight buttons are
	/// shown only while the card is unlocked.
	/// </summary>
	public void SetState(bool unLocked){
		this.unLocked = unLocked;
		fightButtonsRoot.SetActive(unLocked);
		unlockedObj.SetActive(unLocked);
		lockedMark.SetActive(!unLocked);
		lockedObj.SetActive(!unLocked);
	}

	void OnDestroy(){
		ScreenOpponentMgr.Instance.onCurrentSceneChanged -= OnCurrentSceneChangedHandler;
		OpponentMgr.Instance.onOpponentLoaded -= OnOpponentLoaded;
	}

	void ShowTournamentFigh(){
		NGUITools.SetActiveSelf(tournamentFight.gameObject, true);
	}

	void ShowChallangeFight(){
		dailyFight.gameObject.SetActive(true);
	}

	/// <summary>
	/// The section indices are 0 for daily, 1 for tournament and 3 for boss. Only the ALpha
	/// division gates the tournament and boss fights. Tournament uses the pit fight win count and
	/// boss uses this division's tournament progress, both compared with &gt;=, so a threshold of 3
	/// is met by exactly 3.
	/// </summary>
	void SetButtonActive () {

		int progressTournament = PlayerDataMgr.Instance.GetTournamentFightProgress(relatedClassDivision);
		int progressBoss = PlayerDataMgr.Instance.GetBossFightProgress(relatedClassDivision);

		if (division == SceneDivision.ALpha) {
			int winCount = PlayerDataMgr.Instance.GetPitFightWinCount ();
			if (winCount >= UnlockFightMgr.Instance.GetUnlockFigthNumber("TournamentFight")) {
				sectionGroup.sections[1].SetEnabled(true);

				// Invoke looks the method up by its string name, so renaming ShowTournamentFigh
				// leaves the name in this call pointing at a method that no longer exists.
				Invoke("ShowTournamentFigh",0.02f);
			}
			else{
				sectionGroup.sections[1].SetEnabled(false);
				NGUITools.SetActiveSelf(tournamentFight.gameObject, false);
			}
			if (progressTournament >= UnlockFightMgr.Instance.GetUnlockFigthNumber("BossFight")) {
				sectionGroup.sections[3].SetEnabled(true);
				bossFight.gameObject.SetActive(true);
			}
			else{
				sectionGroup.sections[3].SetEnabled(false);
				NGUITools.SetActiveSelf(bossFight.gameObject, false);
			}
		}

		// Every division except Champions gates the daily fight on the boss progress of division
		// 1, whatever relatedClassDivision is.
		if (division != SceneDivision.Champions) {

			int progressPitFight = PlayerDataMgr.Instance.GetBossFightProgress(1);
			if (progressPitFight >= UnlockFightMgr.Instance.GetUnlockFigthNumber ("ChallangeFight")) {
				sectionGroup.sections[0].SetEnabled(true);

				// Even with a zero delay, Invoke runs the method later through Unity's scheduler,
				// not during this call.
				Invoke("ShowChallangeFight",0.0f);
			}
			else{
				sectionGroup.sections[0].SetEnabled(false);
				dailyFight.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// A button stays enabled while opponents remain. For example, 5 boss opponents with a progress
	/// of 4 enables the boss button, and a progress of 5 disables it.
	/// </summary>
	void SetButtonEnable(){
		
		int countBoss = OpponentMgr.Instance.GetOpponentCount(relatedClassDivision, ScreenOpponentMgr.FightType.BOSS_FIGHT);
		int countTournament = OpponentMgr.Instance.GetOpponentCount(relatedClassDivision, ScreenOpponentMgr.FightType.TOURNAMENT);

		int progressTournament = PlayerDataMgr.Instance.GetTournamentFightProgress(relatedClassDivision);
		int progressBoss = PlayerDataMgr.Instance.GetBossFightProgress(relatedClassDivision);

		bool enableBoss = countBoss > progressBoss;

		// If SetButtonActive hid the boss fight, section 3 stays disabled whatever the opponent
		// count is.
		if (bossFight.gameObject.activeSelf) {
			bossFight.SetButtonEnable (enableBoss);
			sectionGroup.sections[3].SetEnabled(enableBoss);
		} else {
			
			sectionGroup.sections[3].SetEnabled(false);
		}
		
		bool enableTournament = countTournament > progressTournament;

		// This branch runs on every load after the tournament is finished, and
		// SetFlurryCompleteTournament's flags keep the event to a single log.
		if (!enableTournament) {
			// Complete Tournamentのイベントはトーナメント攻略完了後じゃないとイベント発行されないため
			SetFlurryCompleteTournament();
		}
		
		if (tournamentFight.gameObject.activeSelf) {
			tournamentFight.SetButtonEnable (enableTournament);
			sectionGroup.sections[1].SetEnabled(enableTournament);
		}

		ScreenOpponentMgr.Instance.EnterDefaultElement (relatedClassDivision);
	}

	/// <summary>
	/// Divisions 0 to 4 map to the flags Tournament_Division1 to Tournament_Division5, while the
	/// logged name uses the zero-based number, so division 0 logs "Tournament_Division0". Any other
	/// division does nothing.
	/// </summary>
	void SetFlurryCompleteTournament(){
		switch (relatedClassDivision) {
		case 0:
			if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division1)){
				EventLogger.logEvent("Complete Tournament", "Tournament Type", "Tournament_Division"+relatedClassDivision);
				PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Tournament_Division1, true, true);
			}
			break;
		case 1:
			if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division2)){
				EventLogger.logEvent("Complete Tournament", "Tournament Type", "Tournament_Division"+relatedClassDivision);
				PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Tournament_Division2, true, true);
			}
			break;
		case 2:
			if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division3)){
				EventLogger.logEvent("Complete Tournament", "Tournament Type", "Tournament_Division"+relatedClassDivision);
				PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Tournament_Division3, true, true);
			}
			break;
		case 3:
			if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division4)){
				EventLogger.logEvent("Complete Tournament", "Tournament Type", "Tournament_Division"+relatedClassDivision);
				PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Tournament_Division4, true, true);
			}
			break;
		case 4:
			if (!PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Tournament_Division5)){
				EventLogger.logEvent("Complete Tournament", "Tournament Type", "Tournament_Division"+relatedClassDivision);
				PlayerDataMgr.Instance.SetEventFlag(TutorialEventFlag.Tournament_Division5, true, true);
			}
			break;
		}
	}
	
	public void SelectePitFight(){
		PitFightFight.OnFocuse(true);
	}
}
