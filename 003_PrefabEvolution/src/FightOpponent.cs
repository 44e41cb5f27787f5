/*
 * Drives one fight-type button on an opponent-selection scene: it shows progress against that
 * type's opponents on a slider and shows its foreground highlight while selected. Clicking or
 * focusing the button makes it the scene's selection. Each button subscribes to the scene's
 * selection-change event and hides its own foreground when a different button is chosen. ReFresh
 * runs on Start, on enable, and whenever OpponentMgr reports opponents loaded. That load handler
 * is added in OnEnable and removed in OnDisable.
 */
using UnityEngine;

public class FightOpponent : MonoBehaviour
{
	public ScreenOpponentMgr.FightType fightType;
	public UISprite nextSprite;
	public UISprite previousSprite;	
	public UISlider slider;
	public GameObject foreground;
	public SceneItem includedScene;
	private bool m_fightEnebale = true;

	public bool fightEnable
	{
		get{ return m_fightEnebale;	}	
	}

	void Start()
	{
		includedScene.onFightSelectedChanged += OnFightSelectedChanged;
		ReFresh();
	}
	
	void OnFightSelectedChanged( FightOpponent from, FightOpponent to )
	{
		if(to == this)
		{
			return;
		}
		SetForegroundActive(false);
	}
	void OnEnable()
	{
        OpponentMgr.Instance.onOpponentLoaded += OnOpponentLoaded;
		ReFresh();
	}
	
	void OnOpponentLoaded()
	{
		ReFresh();
	}
	
	public void OnFocuse(bool focuse)
	{
		if(focuse)
		{			
			SetForegroundActive(true);		
			includedScene.SelectedFightType = this;
		}
	}
	void OnClick()
	{
		SetForegroundActive(true);
		if(includedScene.SelectedFightType != this)
		{
			includedScene.SelectedFightType = this;
		}
		SoundMgr.PlayClickButtonSound();
	}
	
	public void OnConfirm()
	{
		ButtonStartFight.instance.StartFight();
	}
	
	public void ReFresh()
	{
		int opoentCount = OpponentMgr.Instance.GetOpponentCount(includedScene.relatedClassDivision, fightType);
		// Only TOURNAMENT and BOSS_FIGHT read saved progress; every other type keeps fightCount at
		// 0, so its slider shows empty.
		int fightCount = 0;
		if(fightType == ScreenOpponentMgr.FightType.TOURNAMENT)
		{
			fightCount = PlayerDataMgr.Instance.GetTournamentFightProgress(includedScene.relatedClassDivision);
		}
		else if(fightType == ScreenOpponentMgr.FightType.BOSS_FIGHT)
		{
			fightCount = PlayerDataMgr.Instance.GetBossFightProgress(includedScene.relatedClassDivision);
		}
		if(slider != null)
		{
			// This guards the division, which would give NaN with no opponents. Example: 3 fights
			// done against 12 opponents gives 3 * 1.0f / 12 = 0.25.
			if(opoentCount == 0)
			{
				slider.sliderValue = 0;
			}
			else
			{
				slider.sliderValue = fightCount * 1.0f / opoentCount;
			}
		}			
	}
	
	public void SetButtonEnable(bool enable)
	{
		UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget>();
		// A disabled button is dimmed to 45% alpha on every child widget and loses its collider so
		// clicks stop; fightEnable reports the last value set here.
		float colorFactor = enable ? 1f : 0.45f;
		if(widgets != null)
		{
			foreach(UIWidget widget in widgets)
			{
				widget.alpha = colorFactor;
			}
		}
		
		BoxCollider collision = gameObject.GetComponent<BoxCollider>();
		if(collision != null)
		{
			collision.enabled = enable;
		}
		m_fightEnebale = enable;
	}
	
	public void SetForegroundActive(bool active)
	{
		if(foreground == null)
		{
			return;
		}
		// Maps the fight type to an index into the scene's sections, and unlisted types stay at 0.
		// Each arrow is drawn at full alpha when a neighbouring section exists in that direction,
		// otherwise at 0.2.
		int sequence = 0;
    	switch (fightType){
    	case ScreenOpponentMgr.FightType.TOURNAMENT:
			sequence = 1;
    		break;
    	case ScreenOpponentMgr.FightType.PIT_FIGHT:
			sequence = 2;
    		break;
    	case ScreenOpponentMgr.FightType.DAILY_FIGHT:
			sequence = 0;
    		break;
        case ScreenOpponentMgr.FightType.BOSS_FIGHT:
            sequence = 3;
            break;
		}
		
		nextSprite.alpha = ScreenOpponentMgr.ExistNext(includedScene.sectionGroup.sections, includedScene.sectionGroup.sections[sequence])?1f:0.2f;
		previousSprite.alpha = ScreenOpponentMgr.ExistPrevious(includedScene.sectionGroup.sections, includedScene.sectionGroup.sections[sequence])?1f:0.2f;
		
		NGUITools.SetActive(foreground.gameObject, active);
	}
	
	public void OnDisable()
	{
		OpponentMgr.Instance.onOpponentLoaded -= OnOpponentLoaded;
		SetForegroundActive(false);
	}
}
