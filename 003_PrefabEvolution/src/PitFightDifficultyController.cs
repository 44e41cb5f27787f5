/*
 * Drives the pit fight part of the opponent screen. Selecting a difficulty goes through the
 * SelectedDifficulty setter, which notifies the buttons subscribed in Awake and stores the value.
 * It then refreshes the difficulty label, marks, element icon and base XP, clears the scene's
 * selected fight type and reselects the pit fight. The scene's onFightSelectedChanged shows the
 * pit fight panel only while an INFINITY fight is selected. ExistPrevious and ExistNext tell a
 * button whether it has a neighbour in a navigation list.
 */
using UnityEngine;
using System;

public class PitFightDifficultyController : MonoBehaviour {
	
    public GameObject pitFightObj;
    public GameObject[] difficultyMarks;
    public PitFightDifficulty[] pitFightDifficultys;
    public SceneItem includedScene;
    
    /// <summary>
    /// Easy to Extreme map to 0 to 3, which SetDifficultyMark uses as a count; none gets no message
    /// text.
    /// </summary>
    public enum Difficulty{Easy = 0,Medium,Hard,Extreme,none}
    
    private Difficulty m_selecteddDifficulty;
    
    public UILabel difficultyMessage;
    
    public UILabel baseXp;
    
    public UISprite elementIcon;
    
    public Action<Difficulty,Difficulty> OnSelectedDifficultyChangedHandler;
    
    public Difficulty SelectedDifficulty{
    	get{
    		return m_selecteddDifficulty;
    	}
    	set{
    		// Handlers see the old value as from because the field is updated only after they run.
    		if(m_selecteddDifficulty!=value){
			if(OnSelectedDifficultyChangedHandler!=null){
			
				OnSelectedDifficultyChangedHandler(m_selecteddDifficulty,value);
			}  
			m_selecteddDifficulty = value;
			SetPitFightMesage(m_selecteddDifficulty);
			// OpponentMgr holds the new difficulty now: the pit fight is selected anew, so the detail panel shows its opponent
			includedScene.SelectedFightType = null;
    		}
    		// Runs on every set, even when the value is unchanged, so choosing the current
    		// difficulty again still reselects the pit fight.
    		includedScene.SelectePitFight();
    	}
    }
    
    private void SetPitFightMesage(Difficulty difficulty)
    {
		// Label and marks use the difficulty OpponentMgr returns for this class division, while
		// the element icon uses the chosen difficulty.
		Difficulty adjustDifffculty = OpponentMgr.Instance.GetPitFightOpponentDifficulty(includedScene.relatedClassDivision,difficulty);
		SetDifficultyMessage(adjustDifffculty,difficultyMessage);
		SetDifficultyMark(adjustDifffculty,difficultyMarks);
		
		SetElementIcon(includedScene.relatedClassDivision,difficulty);
		
		if(baseXp!=null && OpponentMgr.Instance.selectedOpponent!=null)
			baseXp.text = "XP " + OpponentMgr.Instance.selectedOpponent.baseXp;

    }
	
	void Awake(){
		this.includedScene.onFightSelectedChanged+=OnFightSelectedChanged;
		if(pitFightDifficultys!=null && pitFightDifficultys.Length!=0){
			foreach(PitFightDifficulty	difficult in pitFightDifficultys){
				OnSelectedDifficultyChangedHandler+=difficult.OnSelectedDifficultyChanged;
			}
		}
	}
	
	private void OnFightSelectedChanged(FightOpponent from,FightOpponent to){
		if(to!=null){
			// A null selection leaves the panel as it is.
			if(to.fightType == OppoentFightType.INFINITY)
			{
				NGUITools.SetActive(pitFightObj,true);
				SetPitFightMesage(m_selecteddDifficulty);
				SetElementIcon(includedScene.relatedClassDivision,m_selecteddDifficulty);
			}else{
				NGUITools.SetActive(pitFightObj,false);
			}
		}
	}
	
	private void SetElementIcon(int division,Difficulty difficult)
	{
		OpponentInfo opponent = OpponentMgr.Instance.GetPitFightOpponent(division, difficult);
		if(opponent !=null){
			elementIcon.spriteName = CharacterDataWrapper.GetElementIcon(opponent.elementType);
		}
	}
	
	public void SetDifficultyMessage(Difficulty difficulty,UILabel label)
	{
		if(difficultyMessage == null)
			return;
		string messageKey = string.Empty;
		switch(difficulty)
		{
			case Difficulty.Easy:
				messageKey = Localization.Localize("Opponents_Easy");
				break;
			case Difficulty.Medium:
				messageKey = Localization.Localize("Opponents_Regular");;
				break;
			case Difficulty.Hard:
				messageKey = Localization.Localize("Opponents_Hard");;
				break;
			case Difficulty.Extreme:
				messageKey = Localization.Localize("Opponents_Extreme");;
				break;
		}
		label.text = messageKey;
	}
	
	public void SetDifficultyMark(Difficulty difficulty, GameObject[] difficultyMarks)
	{
		if(difficultyMarks == null)
			return;
		
		// Marks up to and including the difficulty's index are shown: Hard (2) turns on marks 0, 1
		// and 2 and hides the rest.
		int count = (int)difficulty;
		for(int i = 0; i < difficultyMarks.Length; i++)
		{
			NGUITools.SetActive(difficultyMarks[i], i <= count);
		}
	}
	
	/// <summary>
	/// Lists of fewer than two elements have no neighbour. Otherwise the first element decides: if
	/// its PitFightFocuse points at selectedDifficulty the result is false, else true.
	/// </summary>
	public static bool ExistPrevious(UINavigableElement[] elements, PitFightDifficulty selectedDifficulty){
		if(elements ==null || elements.Length ==0 || elements.Length == 1)
			return false;
		
		for(int i = 0;i < elements.Length ;i++)
		{
			PitFightDifficulty dif = elements[i].GetComponent<PitFightFocuse>().pitFightControl;
			if(dif == selectedDifficulty)
			{
				return false;
			}else{
				if(elements[i] == null)
					continue;
				else{
					return true;
				}
			}
		}
		return false;
	}
	
	public static bool ExistNext(UINavigableElement[] elements, PitFightDifficulty selectedDifficulty){
		if(elements ==null || elements.Length ==0 || elements.Length == 1)
			return false;
		
		// Mirror of ExistPrevious, deciding on the last element instead of the first.
		for(int i = elements.Length-1 ;i >= 0 ;i--)
		{
			PitFightDifficulty dif = elements[i].GetComponent<PitFightFocuse>().pitFightControl;
			if(dif == selectedDifficulty)
			{
				return false;
			}else{
				if(elements[i] == null)
					continue;
				else{
					return true;
				}
			}
		}
		return false;
	}
}
