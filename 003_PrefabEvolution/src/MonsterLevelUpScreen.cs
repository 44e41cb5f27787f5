/*
 * Runs the level-up results screen: it fills the labels, then counts each reward and attribute
 * number up over time. Show loads the screen only when RewardMgr reports a level up, calls
 * ShowDetail and switches to it. ShowDetail fills the labels and, half a second later, starts
 * MonsterLevelUpAni's slide-in. As each row lands, that component calls a SetTarget method here,
 * which stores a target and a start time. Update then interpolates every active value each frame
 * and writes it to its label or slider until it reaches the target.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class MonsterLevelUpScreen : MonoBehaviour 
{
		public UILabel congratulationsLabel;						// Congratulations!
		public UILabel levelUpLabel;								// Level up
		public UILabel crystalLabel;								// XX Crystals aquired
		public UILabel crystalCountLabel;							// xxx
		public UILabel galaxyCreditLabel;							// XXX galaxy credit
		public UILabel galaxyCreditCountLabel;						// zzz
		public UILabel toNextLevelLabel;							// XXX xp to next level
		public UILabel levelLabel;									// level xxx
		public UILabel hpIncreaseLabel;								// HP +XXX
		public UILabel strengthIncreaseLabel;						// STR +XXX
		public UILabel defenseIncreaseLabel;						// DEF + XXXX
		public UILabel agilityIncreaseLabel;						// AGL + XXX
		
		public UISlider nextLevelSlider;							// the xp slider to next level
		public StatusSlider[] statusSliders;						// the statusSliders
		
		// the old values
		private int _currentCrystal = 0;
		private int _currentGalaxyCredit = 0;
		private int _currentExp = 0;
		private int _currentHp = 0;
		private float _currentStrength = 0;
		private float _currentDefense = 0;
		private float _currentAgility = 0;
		
		// val for animation
		private int _targetCrystal = -1;
		private int _targetGalaxyCredit = -1;
		private int _targetExp = -1;
		private int _targetHp = -1;
		private float _targetStrength = -1;
		private float _targetDefense = -1;
		private float _targetAgility = -1;
		
		// animation
		private float _hpChangeStartTime;
		private float _hpChangeTime = 1;
		private float _crystalChangeStartTime;
		private float _crystalChangeTime = 1;
		private float _galaxyCreditChangeStartTime;
		private float _galaxyCreditChangeTime = 1;
		private float _expChangeStartTime;
		private float _expChangeTime = 1;
		private float _strengthChangeStartTime;
		private float _defenseChangeStartTime;
		private float _agilityChangeStartTime;
		private float _attrChangeTime = 1;
		
		// singleton
		private static MonsterLevelUpScreen _instance;
		public static MonsterLevelUpScreen instance
		{
			get { return _instance; }
		}
		
		void Awake()
		{
			// The newest Awake becomes the instance that MonsterLevelUpAni calls into.
			_instance = this;
		}

		void Start () 
		{
				CharacterData wrapper = PlayerDataMgr.Instance.CurrentCharacter;
				// Prepares the status sliders for the current level before any fill runs.
				CharacterInfoPanel.InitMonsterProperties(statusSliders, wrapper.level);
		}

		public static void Show()
		{
				// Does nothing unless RewardMgr flags a level up and the UI objects exist; a
				// loaded element without this component also stops here.
				if (!RewardMgr.Instance.IsLevelUp) 
            		return;
    			if (UIObjects.Instance == null)
        			return;
				MonsterLevelUpScreen instance = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.MonsterLevelUp, true).GetComponent<MonsterLevelUpScreen>();
				if (instance == null)
    				return;
 
				instance.ShowDetail();
				// ShowDetail runs before the screen switch, so its labels and its 0.5 s timer are
				// set up first.
				TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.MonsterLevelUp, false);

				SoundMgr.PlayLevelUpSound();
		}

		private void WaitForFlagFinished()
		{
			MonsterLevelUpAni.instance.StartAnimation();
		}
		
		// set up initial text
		public void ShowDetail()
		{ 
				CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
				// Uses the same HP formula as MonsterLevelUpAni.OnHpMoved, so the increase label
				// and the counted target agree.
				int hp = Formular.CaculateTotalHP(wrapper.Defense, wrapper.Level);
				
				congratulationsLabel.color = new Color(0.4f, 1.0f, 0.9f);
				congratulationsLabel.text = string.Format(Localization.Localize("LevelUp_Title"));
				crystalLabel.color = new Color(0.6f, 1.0f, 0.8f);
				crystalLabel.text = Localization.Localize("LevelUp_CrystalAcquired");
				galaxyCreditLabel.color = new Color(0.6f, 1.0f, 0.8f);
				galaxyCreditLabel.text = Localization.Localize("LevelUp_GalaxyCreditAcquired");
			 	toNextLevelLabel.color = new Color(0.6f, 1.0f, 0.8f);
				// Shows the XP left to the next level, e.g. a maximum of 1200 with 900 earned
				// reads 300.
				toNextLevelLabel.text = string.Format(Localization.Localize("LevelUp_NextLevel"), PlayerDataMgr.Instance.CharacterMaxXp - wrapper.Exp);
				levelLabel.color = new Color(0.6f, 1.0f, 0.8f);
				levelLabel.text = string.Format(Localization.Localize("FightResult_Level"), wrapper.Level);
				levelUpLabel.color = new Color(0.5f, 1.0f, 0.7f);
				levelUpLabel.text = Localization.Localize("LevelUp_Logo");
				hpIncreaseLabel.color = agilityIncreaseLabel.color = 
				defenseIncreaseLabel.color = strengthIncreaseLabel.color = new Color(0, 0.8f, 1.0f);

				// Each increase is the current value minus RewardMgr's stored old value, truncated
				// to int.
				hpIncreaseLabel.text = "+ "+((int)(hp - RewardMgr.Instance.OldTotalHp)).ToString();
				strengthIncreaseLabel.text = "+ "+((int)(wrapper.Strength - RewardMgr.Instance.OldStrength)).ToString();
				defenseIncreaseLabel.text = "+ "+((int)(wrapper.Defense - RewardMgr.Instance.OldDefense)).ToString();	
				agilityIncreaseLabel.text = "+ "+((int)(wrapper.Agility - RewardMgr.Instance.OldAgility)).ToString();
				// The slide-in starts 0.5 s after the labels are filled, through
				// WaitForFlagFinished.
				Invoke("WaitForFlagFinished", 0.5f);
		}

		public void SetTargetCrystal(int target, float changeTime)
		{
				_targetCrystal = target;
				_crystalChangeStartTime = Time.time;
				// A zero duration is replaced by 0.01 s so the update's division by it stays
				// finite; every SetTarget method has the same guard.
				if (changeTime == 0) 
					changeTime = 0.01f;
				_crystalChangeTime = changeTime;
		}	
	
		public void SetTargetGalaxyCredit(int target, float changeTime)
		{
				_targetGalaxyCredit = target;
				_galaxyCreditChangeStartTime = Time.time;
				if (changeTime == 0) 
					changeTime = 0.01f;
				_galaxyCreditChangeTime = changeTime;
		}
		
		public void SetTargetNextLevelExp(int target, float changeTime)
		{
				_targetExp = target;
				_expChangeStartTime = Time.time;
				if (changeTime == 0) 
					changeTime = 0.01f;
				_expChangeTime = changeTime;	
		}
		
		public void SetTargetHp(int target, float changeTime)
		{
				_targetHp = target;
				_hpChangeStartTime = Time.time;
				if (changeTime == 0) 
					changeTime = 0.01f;
				_hpChangeTime = changeTime;
		}
		
		public void SetTargetStrength(float target, float changeTime)
		{
				_targetStrength = target;
				_strengthChangeStartTime = Time.time;
				if (changeTime == 0) 
					changeTime = 0.01f;
				// Writes the shared attribute duration that defense and agility also use.
				_attrChangeTime = changeTime;
		}
		
		public void SetTargetDefense(float target, float changeTime)
		{
				_targetDefense = target;
				_defenseChangeStartTime = Time.time;
				if (changeTime == 0) 
					changeTime = 0.01f;
				_attrChangeTime = changeTime;
		}
		
		public void SetTargetAgility(float target, float changeTime)
		{
				_targetAgility = target;
				_agilityChangeStartTime = Time.time;
				if (changeTime == 0) 
					changeTime = 0.01f;
				_attrChangeTime = changeTime;
		}
		
		void OnClick()
		{
			// Clicking this object leaves for the opponent selection screen.
			TUIScreenMgr.Instance.SwitchScreen(UIObjects.UIScreen.OpponentSelection, false);
		}
		
		void Update()
		{
			// Each helper returns at once while its start time is 0, so only values with a pending
			// target do any work.
			UpdateCrystalChangeAnimation();
			
			UpdateGalaxyCreditChangeAnimation();
			
			UpdateExpChangeAnimation();
			
			UpdateHpChangeAnimation();
			
			UpdateStrengthChangeAnimation();
			
			UpdateDefenseChangeAnimation();
			
			UpdateAgilityChangeAnimation();
		}
		
		private void UpdateCrystalChangeAnimation()
		{
				if (_crystalChangeStartTime == 0) 
					return;
				
				// t is elapsed time over duration, which Lerp clamps to 0..1; e.g. going from 0 to
				// 200 over 1 s, 0.25 s in gives 50. Once t reaches 1 the value equals the target
				// and the start time is cleared.
				int val = (int)Mathf.Lerp(_currentCrystal, _targetCrystal, (Time.time - _crystalChangeStartTime)/(_crystalChangeTime));
				SetCrystal(val);
				if (val == _targetCrystal) 
					_crystalChangeStartTime = 0;
		}	
	
		private void UpdateGalaxyCreditChangeAnimation()
		{
				if (_galaxyCreditChangeStartTime == 0) 
					return;
				
				int val = (int)Mathf.Lerp(_currentGalaxyCredit, _targetGalaxyCredit, (Time.time - _galaxyCreditChangeStartTime)/(_galaxyCreditChangeTime));
				SetGalaxyCredit(val);
				if (val == _targetGalaxyCredit) 
					_galaxyCreditChangeStartTime = 0;
		}
		
		private void UpdateExpChangeAnimation()
		{
				if (_expChangeStartTime == 0) 
					return;
				
				int val = (int)Mathf.Lerp(_currentExp, _targetExp, (Time.time - _expChangeStartTime)/_expChangeTime);
				// CharacterMaxXp is the slider's full scale.
				SetExp(val, PlayerDataMgr.Instance.CharacterMaxXp);
				if (val == _targetExp) 
					_expChangeStartTime = 0;
		}
		
		private void UpdateHpChangeAnimation()
		{
				if (_hpChangeStartTime == 0) 
					return;
				
				int val = (int)Mathf.Lerp(_currentHp, _targetHp, (Time.time - _hpChangeStartTime)/(_hpChangeTime));
				// The HP slider's maxValue, rounded to int, is the divisor for its fill.
				SetHp(val, Mathf.RoundToInt(statusSliders[0].maxValue));
				if (val == _targetHp) 
					_hpChangeStartTime = 0;
		}
		
		private void UpdateStrengthChangeAnimation()
		{
				if (_strengthChangeStartTime == 0) 
					return;
				
				float val = Mathf.Lerp(_currentStrength, _targetStrength, (Time.time - _strengthChangeStartTime)/(_attrChangeTime));
				SetStrength (val, statusSliders[1].maxValue);
				// Strength, defense and agility counts stop only when the interpolated float
				// equals the target.
				if (val == _targetStrength) 
					_strengthChangeStartTime = 0;
		}
		
		private void UpdateDefenseChangeAnimation()
		{
				if (_defenseChangeStartTime == 0) 
					return;
				
				float val = Mathf.Lerp(_currentDefense, _targetDefense, (Time.time - _defenseChangeStartTime)/(_attrChangeTime));
				SetDefense(val, statusSliders[2].maxValue);
				if (val == _targetDefense) 
					_defenseChangeStartTime = 0;
		}
		
		private void UpdateAgilityChangeAnimation()
		{
				if (_agilityChangeStartTime == 0) 
					return;
				
				float val = Mathf.Lerp(_currentAgility, _targetAgility, (Time.time - _agilityChangeStartTime)/(_attrChangeTime));
				SetAgility(val, statusSliders[3].maxValue);
				if (val == _targetAgility) 
					_agilityChangeStartTime = 0;
		}

		private void SetCrystal(int currentCrystal)
		{
			// Resets the lerp start to 0, so later frames count up from zero to the gain.
			_currentCrystal = 0;
			crystalCountLabel.text = currentCrystal.ToString();
		}
		
		private void SetGalaxyCredit(int currentGalaxyCredit)
		{
			_currentGalaxyCredit = 0;
			galaxyCreditCountLabel.text = currentGalaxyCredit.ToString();
		}
		
		private void SetExp(int currentExp, int totalExp)
		{
				_currentExp = 0;
				// Fill is current over total, e.g. 300 / 1200 = 0.25; zero experience shows 0.01
				// instead of an empty bar.
				nextLevelSlider.sliderValue = currentExp == 0 ? 0.01f : (float)currentExp / (float)totalExp;
				toNextLevelLabel.text = string.Format(Localization.Localize("LevelUp_NextLevel"), PlayerDataMgr.Instance.CharacterMaxXp - currentExp);
		}
		
		private void SetHp(int currentHp, int totalHp)
		{
				// From here on, the HP count interpolates from the old total rather than from 0.
				_currentHp = RewardMgr.Instance.OldTotalHp; 
				statusSliders[0].sliderValue = ((float)currentHp / (float)totalHp);			
		}
		
		private void SetStrength(float currentStrength, float maxStrength)
		{
				// Later frames of strength, defense and agility likewise start from RewardMgr's
				// old values.
				_currentStrength = RewardMgr.Instance.OldStrength;
				statusSliders[1].sliderValue = (currentStrength / maxStrength);	
		}
		
		private void SetDefense(float currentDefense, float maxDefense)
		{
				_currentDefense = RewardMgr.Instance.OldDefense;
				statusSliders[2].sliderValue = (currentDefense / maxDefense);
		}
		
		private void SetAgility(float currentAgility, float maxAgility)
		{
				_currentAgility = RewardMgr.Instance.OldAgility;
				statusSliders[3].sliderValue = (currentAgility / maxAgility);
		}
}
