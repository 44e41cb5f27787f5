using UnityEngine;

public class CharacterInfoHp : MonoBehaviour{
    //tank HP bar pictures
    private const string REDHP = "hp_opponent_selection_tankhalf"; 
	private const string DEFAULTHP = "hp_opponent_selection_tank";
    // picture of an empty HP bar
    private const string EMPTYHPBASE = "hp_opponent_selection_baseEmpty"; 
    // picture of a filled HP bar
    private const string DEFAULTHPBASE = "hp_opponent_selection_base"; 

	public UISlider hpSlider;
	public UILabel hpLabel;

	private CharacterDataWrapper character;

	void OnEnable(){
		character = PlayerDataMgr.Instance.CurrentCharacterWrapper;
		hpSlider.sliderValue = 1;
		hpLabel.text = character.runtime.hp.ToString ();
	}
	
	public void Refresh(CharacterDataWrapper characterData){
		character = characterData;
		hpSlider.sliderValue = 1;
		hpLabel.text = character.runtime.hp.ToString ();
	}
}
