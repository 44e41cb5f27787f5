/*
 * Decides where the game goes once the fight result is closed. A pending discarded-items notice
 * comes first, and its dialog continues into the same routing when dismissed. A level-up opens the
 * level-up screen. A boss win shows the boss win dialog. A boss loss may route to the loss message
 * screen. Otherwise play returns to opponent selection, possibly redirected to the map during the
 * tutorial. The static helpers read the current fight, opponent and scene state from the shared
 * managers.
 */
using UnityEngine;
using static UIObjects;
using System.Collections.Generic;

public class ButtonFightResult : MonoBehaviour
{
    public void selectScreen()
    {
        // Items dropped for lack of inventory room are reported before anything else.
        if (RewardMgr.Instance.DiscardedItemCount > 0)
        {
            // Continue is passed as the dialog callback, so the normal routing resumes only after
            // the player dismisses the notice.
            MessageBox.Show(string.Format(Localization.Localize("Prompt_NotEnoughFreeInventorySlotsAfterFight_Msg"), 
                                          RewardMgr.Instance.DiscardedItemCount),
                            string.Empty, Continue);
            return;
        }

        Continue();
    }

    private void Continue()
    {
        if (RewardMgr.Instance.IsLevelUp)
        {
            // The level-up screen is loaded before switching to it.
            ScreenFactory.Instance.LoadElement(UIScreen.MonsterLevelUp, true);
            TUIScreenMgr.Instance.SwitchScreen(UIScreen.MonsterLevelUp, false);
        }
        else
        {
            bool isBoss = FightMgr.Instance.OpponentInfo.isBoss;
            bool isVictory = FightMgr.Instance.Context.detail.victory;
            bool isFirstLose = false;
            if (isBoss && !isVictory)
            {
                // Range with integer bounds excludes 10, giving 0 to 9. Only 1, 2 and 3 set
                // isFirstLose, a 3-in-10 chance. Every other roll clears the defeat-boss dialog
                // flag.
                int index = UnityEngine.Random.Range(0,10);
                if(index > 0 && index <= 3)
                {
                    isFirstLose = true;   
                }
                else
                {
                    ScreenOverView.ShowDefeatBossDialog = false;   
                }

                // While the first-boss-lose script is unfinished and its tutorial flag is set,
                // both the loss screen and the dialog are suppressed, whatever the roll.
                if (!ScriptMarkMgr.IsOver(ScriptMark.FirstBossFightLose) && PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.FirstBossFightLose))
				{
					isFirstLose = false;
					ScreenOverView.ShowDefeatBossDialog = false;
				}
            }

            if (isBoss && isVictory)
            {
                ShowBossFightWinDialog();
            }
            else if (isFirstLose || ScreenOverView.CheckSkillPointRemind())
            {
                // The loss message screen is not opened again if the boss-fight-lose dialog is
                // already current.
                if(TUIScreenMgr.Instance.GetCurrentScreen() != UIScreen.DialogBossFightLose)
                {
                    TUIScreenMgr.Instance.SwitchScreen(UIScreen.ScreenLoseBossMessage, false);
                }
            }
            else
            {
                // After the practice fight, the map tutorial still pending sends the next opponent
                // screen straight to the last scene's map.
                if(PlayerDataMgr.Instance.GetEventFlag(TutorialEventFlag.Practice_Fight_Over) && !ScriptMarkMgr.IsOver(ScriptMark.ScreenMapTutorial))
                {
                    ScreenOpponentMgr.SkipToMapScreen(DirectToMap.LastScene);    
                }
                TUIScreenMgr.Instance.SwitchScreen(UIScreen.OpponentSelection, false);
            }
        }

        
        
       
    }
    
    public static bool isLastBoss()
	{  
        List<OpponentInfo> bossList = OpponentMgr.Instance.GetBossOpponentList(FightMgr.Instance.OpponentInfo.classDivision);

        // True only when the player is in class division 4 and their division-4 boss progress
        // equals the number of bosses in the current opponent's division.
        if(PlayerDataMgr.Instance.ClassDivision == 4 && PlayerDataMgr.Instance.GetBossFightProgress(4) == bossList.Count)
        {
            return true;
        }
        return false;
	}
    
    public static void ShowBossFightWinDialog()
	{
		OpponentInfo OpponentData = FightMgr.Instance.OpponentInfo;
		List<OpponentInfo> bossList = OpponentMgr.Instance.GetBossOpponentList(OpponentData.classDivision);
		ScreenOpponentMgr Opponent = ScreenOpponentMgr.Instance;
        SceneItem scene = Opponent.CurrentScene;
		int index = Opponent.scenes.IndexOf(scene);
		// The arena label is 1-based, so the first scene in the list reads as number 1.
		string tempStr1 = Localization.Localize("Opponents_Coliseum") + " " + (index + 1);
		string tempstr2 = Localization.Localize(Opponent.sceneNames[index]);
        Texture tex = scene.texture.mainTexture;
        if(bossList != null && bossList.Count != 0)
        {
            // The dialog is given the last boss of the division's list. With no bosses listed,
            // play just returns to opponent selection.
            MessageBox.ShowDialogBossFightWin(OpponentData, bossList[bossList.Count - 1], tex, tempstr2,
                                              tempStr1);
        }
        else
        {
            TUIScreenMgr.Instance.SwitchScreen(UIScreen.OpponentSelection, false);
        }
	}  
}
