using System;
using UnityEngine;

public class LevelUpContinueButton : MonoBehaviour {
	public Action onClickContinueButton; 
	public string function = "ScreenSelection";
	//是否是Level Up界面中的
	public ScreenLevelUp levelUpScreen = ScreenLevelUp.MonstrLevelUp;
	public enum ScreenLevelUp
	{
		JockeyLevelUp,
		MonstrLevelUp,
		ClassDivisionUp
	}
	public void ClosedAllScreen()
	{
		if(levelUpScreen == ScreenLevelUp.MonstrLevelUp && !LevelUpScreenMgr.Instance.isFinished)
		{
			LevelUpScreenMgr.Instance.OnSkip();
			return;
		}
		
		if(FightMgr.Instance.OpponentInfo.isBoss)
		{
			ButtonFightResult.ShowBossFightWinDialog();
		return;
		}
		
		
		if(onClickContinueButton != null)
			onClickContinueButton();
		
		if( ScreenOverView.CheckSkillPointRemind() )
		{
			TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.ScreenLoseBossMessage, false);
			return;
		}
#if !AFHAN
		if(TUIScreenMgr.Instance.GetCurrentScreen() == UIObjects.UIScreen.MonsterLevelUp && RewardMgr.Instance.IsClassDivisionUp)
		{
			TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.ScreenClassDivisionUp, false);
			return;
		}
#endif
		int fightType = (int)ScreenOpponentMgr.Instance.CurrentScene.SelectedFightType.fightType;
		if( fightType == (int)ScreenOpponentMgr.FightType.BOSS_FIGHT &&
		   FightMgr.Instance.Context.detail.victory && ButtonFightResult.isLastBoss() )
		{
			TUIScreenMgr.Instance.SwitchScreen( UIObjects.UIScreen.ScreenBossFightWin, false );
			return;
		}
		
		if(string.IsNullOrEmpty(function))
			return;
		
		SendMessageUpwards(function, SendMessageOptions.DontRequireReceiver);
	}
}
