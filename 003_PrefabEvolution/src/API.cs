using UnityEngine;
using System.Collections.Generic;

public class API
{
	static Script m_script;

	public API(){}

	public static void BeginScript(int initCmdId = 1){
		m_script = new Script();
		m_script.m_initCmdId = initCmdId;
	}

	public static Script EndScript(){
		return m_script;
	}

	static Cmd Add(Cmd cmd, bool autoId = true){
		if(cmd == null)
		{
			return null;
		}

		m_script.AddCmd(cmd);

		if(autoId){
			cmd.id = m_script.CmdCount;
			cmd.nextCmdId = 0;
		}

		return cmd;
	}

	//--- normal command ---
	//hp bar
	public static Cmd HpBar(bool show){
		return Add(new CmdHpBar(){show = show}, true);
	}

	//control button
	public static Cmd ControllButton(bool show){
		return Add(new CmdControlButton(){show = show}, true);
	}

	//opponent dead
	public static Cmd EnemyDead(){
		var cmd = new CmdOpponentDead ();
		Add(cmd, true);
		
		return cmd;
	}

	//check when choosing special skill
	public static Cmd CheckSelectSpecial(){
		var cmd = new CmdCheckSelectSpecial ();
		Add(cmd, true);
		
		return cmd;
	}
	
	//check button Y
	public static Cmd CheckButtonY(){
		var cmd = new CmdCheckButton_Y ();
		Add(cmd, true);
		
		return cmd;
	}
	
	//attack success
	public static Cmd AttackSuccess(){
		var cmd = new CmdAttackSuccess ();
		Add(cmd, true);
		
		return cmd;
	}

	//click button Y
	public static Cmd ClickButtonY(bool clickButtonY){
		return Add(new CmdClickButton_Y(){active = clickButtonY}, true);
	}

	//attack with full fury
	public static Cmd AttackFuryFull(){
		var cmd = new CmdAttackFuryFull ();
		Add(cmd, true);
		
		return cmd;
	}

	//CanBlock
	public static Cmd CanBlock(){
		var cmd = new CmdCanBlock ();
		Add(cmd, true);
		
		return cmd;
	}
	
	//CanDodge
	public static Cmd CanDodge(){
		var cmd = new CmdCanDodge ();
		Add(cmd, true);
		
		return cmd;
	}

	//trigger log
	public static Cmd TriggerLog(GameDataStatistics.PlayGameFlag flagNumber){
		return Add(new CmdTriggerLog(){flagNumber = flagNumber}, true);
	}

	//call script
	public static Cmd CallScript(ScriptFileName fileName){
		return Add(new CmdCallScript(){fileName = fileName}, true);
	}

	//wait
	public static Cmd WaitTime(float time){
		return Add(new CmdWait(){time = time}, true);
	}

	//go to
	public static Cmd Goto(int dstCmdId){
		return Add(new CmdGoto(){dstCmdId = dstCmdId}, true);
	}

	//wait for opponnet attack
	public static Cmd WaitOpponentAttackingBegin(float delay = 0, string outArgAttackMove = null){
		return Add(new CmdWaitOpponentAttackingBegin(){delay = delay, outArgAttackMove = outArgAttackMove}, true);
	}

	//show making block button
	public static Cmd ShowBlockButton(bool active){
		return Add(new CmdShowBlockButton(){active = active}, true);
	}
	
	//show making dodge button
	public static Cmd ShowDodgeButton(bool active){
		return Add(new CmdShowDodgeButton(){active = active}, true);
	}

	//highlight making block button
	public static Cmd HighlightBlockButton(bool active){
		return Add(new CmdHighlightBlockButton(){active = active}, true);
	}

	//highlight making dodge button
	public static Cmd HighlightDodgeButton(string inArgDodgeDir, bool active){
		return Add(new CmdHighlightDodgeButton(){inArgDodgeDir = inArgDodgeDir, active = active}, true);
	}

	//show fury bar
	public static Cmd ShowFuryBar(bool isPlayer, bool active){
		return Add(new CmdShowFuryBar(){isPlayer = isPlayer, active = active}, true);
	}

	//check the number of consecutive blocks, jump to corresponding cmd
	public static Cmd CheckBlockCount(int requiredCount, ComparatorType comparatorType, int succeedCmdId, int failCmdId){
		return Add(new CmdCheckBlockCount(){requiredCount = requiredCount, comparatorType = comparatorType, succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}
	
	//check the number of times of consecutive dodge, jump to corresponding cmd
	public static Cmd CheckDodgeCount(int requiredCount, ComparatorType comparatorType, int succeedCmdId, int failCmdId){
		return Add(new CmdCheckDodgeCount(){requiredCount = requiredCount, comparatorType = comparatorType, succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}

	//check block action, jump to corresponding cmd
	public static Cmd CheckBlock(int succeedCmdId, int failCmdId){
		return Add(new CmdCheckBlock(){succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}
	
	//check dodge action, jump to corresponding cmd
	public static Cmd CheckDodge(int succeedCmdId, int failCmdId){
		return Add(new CmdCheckDodge(){succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}
	
	//check deflect action, jump to corresponding cmd
	public static Cmd CheckDeflect(int succeedCmdId, int failCmdId){
		return Add(new CmdCheckDeflect(){succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}

	//check fury is full, jump to corresponding cmd
	public static Cmd CheckFuryIsFull(bool isPlayer, int succeedCmdId, int failCmdId){
		return Add(new CmdCheckFuryIsFull(){isPlayer = isPlayer, succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}

	//check whether opponent is stun
	public static Cmd CheckIsOpponentStun(int succeedCmdId, int failCmdId){
		return Add(new CmdCheckOpponentIsStun(){succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}

	//pause game
	public static Cmd PauseGame(bool pause){
		return Add(new CmdPauseGame(){pause = pause}, true);
	}

	//show special hint
	public static Cmd ShowHint(TutorialDialogType hintType, string messageTitle, string dialogMessage, string inArgDefendDir = null){
		return Add(new CmdShowHint(){hintType = hintType, messageTitle = messageTitle, message = dialogMessage, inArgDefendDir = inArgDefendDir}, true);
	}

	//hide hint
	public static Cmd HideHint(TutorialDialogType type){
		return Add(new CmdHideHint(){type = type}, true);
	}

	//show greate
	public static Cmd ShowGreate(string text){
		return Add(new CmdShowGreat(){text = text}, true);
	}

	//show introduce dialog
	public static Cmd IntroduceDialog(DialogTutorialIntroduce.TutorialDialogType type, 
	                                    string message, string[] multipleMessages, 
	                                        float dialog_X, float dialog_Y,
	                                            bool showArrow = false, float arrowAngle = 0, float arrow_X = 0, float arrow_Y = 0,
	                                                bool showButton = true, bool showControlLabel = false, bool pauseGame = true){

		return Add(new CmdIntroduceDialog(){type = type, message = message, multipleMessages = multipleMessages,
											dialog_X = dialog_X, dialog_Y = dialog_Y,
											showArrow = showArrow, arrowAngle = arrowAngle, arrow_X = arrow_X, arrow_Y = arrow_Y,
											showButton = showButton, showControlLabel = showControlLabel, 
											pauseGame = pauseGame}, true);
	}

	//analyze dodge dir
	public static Cmd AnalyzeDodgeDir(string inArgAttackMove, string outArgDodgeDir){
		return Add(new CmdAnalyzeDodgeDir(){inArgAttackMove = inArgAttackMove, outArgDodgeDir = outArgDodgeDir}, true);
	}

	//analyze deflect dir
	public static Cmd AnalyzeDeflectDir(string inArgAttackMove, string outArgDeflectDir){
		return Add(new CmdAnalyzeDeflectDir(){inArgAttackMove = inArgAttackMove, outArgDeflectDir = outArgDeflectDir}, true);
	}

	//set script flag
	public static Cmd SetMark(ScriptMark mark, bool isOver, bool smartSave = true){
		return Add(new CmdSetMark(){mark = mark, isOver = isOver, smartSave = smartSave}, true);
	}

	//check fighter state and jump to correspoing cmd
	public static Cmd CheckFighterState(bool isPlayer, List<AnimationController.State> states, bool isInStates){

		var cmd = new CmdCheckFighterState (isPlayer, states, isInStates);
		Add(cmd, true);

		return cmd;
	}
	
	//listen fighter event and jump to correspoing cmd
	public static Cmd ListenFighterEvent(bool isPlayer, CmdListenFighterEvent.EventType eventType, int succeedCmdId){

		var cmd = new CmdListenFighterEvent (isPlayer, eventType, succeedCmdId);
		Add(cmd, true);

		return cmd;
	}

	//check stuns ratio opponent
	public static Cmd CheckOpponentStunValue(float stunRatio, ComparatorType comparator, int succeedCmdId, int failCmdId){
		return Add(new CmdCheckOpponentStunValue(){comparator = comparator, stunRatio = stunRatio, succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}

	//check player has active skill
	public static Cmd CheckActiveSkillCount(bool isPlayer, com.belnera.smash.proto.ResearchType skillType, int count,
	                                          ComparatorType comparator, int succeedCmdId, int failCmdId){

		return Add(new CmdCheckActiveSkillCount(){isPlayer = isPlayer, skillType = skillType, count = count,
										comparator = comparator, succeedCmdId = succeedCmdId, failCmdId = failCmdId}, true);
	}

	//remove tutorial buffs
	public static Cmd RemoveTutorialBuffs(){
		var cmd = new CmdRemoveTutorialBuffs ();
		Add(cmd, true);
		
		return cmd;
	}

	//show progress
	public static Cmd ShowProgress(string title, int curNumber, int totalNumber){
		return Add(new CmdShowProgress(){title = title, curNumber = curNumber, totalNumber = totalNumber}, true);
	}
	
	//hide progress
	public static Cmd HideProgress(){
		var cmd = new CmdHideProgress ();
		Add(cmd, true);
		
		return cmd;
	}
	
	//show attack arrow
	public static Cmd ShowAttackArrow(bool show){
		return Add(new CmdShowAttackArrow(){show = show}, true);
	}

	//let opponent revive
	public static Cmd Revive(){
		var cmd = new CmdRevive ();
		Add(cmd, true);
		
		return cmd;
	}

	//complete fight and goto outro rewind
	public static Cmd CompleteFight(){
		var cmd = new CmdCompleteFight ();
		Add(cmd, true);
		
		return cmd;
	}
	
}
