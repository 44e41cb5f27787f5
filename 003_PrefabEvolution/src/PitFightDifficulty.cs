/*
 * One selectable difficulty button in the pit fight panel. Clicking or focusing it marks it
 * selected and sets the controller's SelectedDifficulty, which notifies every button through
 * OnSelectedDifficultyChanged so the others return to the unselected look. Confirming starts the
 * fight through ScreenOpponentMgr.
 */
using UnityEngine;

public class PitFightDifficulty : MonoBehaviour {
	
	public UISprite markSprite;
	public UISprite nextSprite;
	public UISprite previousSprite;
	
	public PitFightDifficultyController.Difficulty difficulty;
	public PitFightDifficultyController includedController;
	private string commonSpriteName = "root_screen_button_unselect";
	private string markSpriteName = "root_screen_button_selected";
	
	public void OnSelectedDifficultyChanged(PitFightDifficultyController.Difficulty from,PitFightDifficultyController.Difficulty to){
		if(to==difficulty){
			return;
		}
		SetButtonState(false);
	}
	
	public void OnClick(){
		SetButtonState(true);
		includedController.SelectedDifficulty = difficulty;
		
		SoundMgr.PlayClickButtonSound();

	}
	
	public void OnFocus(bool focuse)
	{
		if(!focuse)
		{
			SetButtonState(false);
		}else{
			SetButtonState(true);
			includedController.SelectedDifficulty = difficulty;
		}
	}
	
	private void SetButtonState(bool selected)
	{
		markSprite.spriteName = selected ? markSpriteName : commonSpriteName;
		nextSprite.enabled = selected;
		previousSprite.enabled = selected;
		// Each arrow is dimmed to 0.3 alpha when there is no neighbour in that direction; the
		// neighbours are looked up in the elements of section index 2 of the scene's section
		// group.
		nextSprite.alpha = PitFightDifficultyController.ExistNext(includedController.includedScene.sectionGroup.sections[2].elements, this) ? 1 : 0.3f;
		previousSprite.alpha = PitFightDifficultyController.ExistPrevious(includedController.includedScene.sectionGroup.sections[2].elements, this) ? 1 : 0.3f;
	}
	
	public void OnConfirm(){
		ScreenOpponentMgr.Instance.GoToFight();
	}
}
