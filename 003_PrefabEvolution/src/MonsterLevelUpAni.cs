/*
 * Slides the level-up screen's title, reward labels and attribute rows in from off screen and, as
 * each one arrives, tells MonsterLevelUpScreen to start counting its number up. Start fills the
 * off-screen and resting X positions and places every object off screen. OnEnable repeats that
 * placement on later activations and hides the unlock icon and return button. StartAnimation, run
 * by MonsterLevelUpScreen after its delay, launches staggered iTween moves whose completion
 * handlers call the screen's SetTarget methods. The agility row's arrival shows the return button,
 * and the ability row's arrival starts the unlock icon and ring effects.
 */
using UnityEngine;

public class MonsterLevelUpAni : MonoBehaviour 
{
		public GameObject objTitle; 					// LEVELUP!
		public GameObject objNextLevel;					// xxx to next level
		public GameObject objCrystal;					// xxx aquried
		public GameObject objGalaxinum;					// xxx aquried
		public GameObject objHp;						// xxx Hp
		public GameObject objStr;						// xxx Str
		public GameObject objDef;						// xxx Def
		public GameObject objAgl;						// xxx Agl
		public GameObject objCombo;						// new combo unlocked
		public GameObject objAbility;					// new ...
		
		public GameObject unlockRingEffect;
		public GameObject unlockIcon;
		public GameObject returnButton;					// resume button
		
		public float expAnimationTime;
		public float crystalAnimationTime;
		public float hpAnimationTime;
		public float attributesAnimationTime;
		
		/// <summary>
		/// Scale the unlock icon is reset to on each enable, before OnAbilityMoved tweens it to its
		/// larger size.
		/// </summary>
		public Vector3 scale;
		// animation object parameters
		private float titleStartPositionX;
		private float titleTargetPositionX;
		private float nextLevelExpStartPositionX;
		private float nextLevelExpTargetPositionX;
		private float crystalLabelStartPositionX;
		private float crystalLabelTargetPositionX;
		private float galaxinumLabelStartPositionX;
		private float galaxinumLabelTargetPositionX;
		private float HpAttrStartPositionX;
		private float HpAttrTargetPositionX;
		private float strAttrStartPositionX;
		private float strAttrTargetPositionX;
		private float defAttrStartPositionX;
		private float defAttrTargetPositionX;
		private float aglAttrStartPositionX;
		private float aglAttrTargetPositionX;
		private float comboStartPositionX;
		private float comboTargetPositionX;
		private float abilityStartPositionX;
		private float abilityTargetPositionX;
		
		/// <summary>
		/// Set once Start has run. OnEnable checks it because Unity calls OnEnable before Start on
		/// the first activation, when the positions are still zero.
		/// </summary>
		private bool _start = false;
		
		// new combo skill unlocked in this level up, flag
		private bool _newcombo = false;
		
		// singleton
		private static MonsterLevelUpAni _instance;
		public static MonsterLevelUpAni instance
		{
			get { return _instance; }
		}
		
		private CharacterDataWrapper CurrentCharacter
		{
			get { return PlayerDataMgr.Instance.CurrentCharacterWrapper; }
		}
		
		private void Awake()
		{
			// Each Awake replaces the static instance, so the most recently awakened copy is the
			// one MonsterLevelUpScreen calls.
			_instance = this;
		}

		private void Start () 
		{
				titleStartPositionX = -1500;
				titleTargetPositionX = 10;
				nextLevelExpStartPositionX = -1500;
				nextLevelExpTargetPositionX = -18.1f;
				crystalLabelStartPositionX = -1500;
				crystalLabelTargetPositionX = -279;
				// Galaxinum, combo and ability rows enter from the right (positive X); the other
				// rows enter from the left.
				galaxinumLabelStartPositionX = 1500;
				galaxinumLabelTargetPositionX = 165;
				HpAttrStartPositionX = -1000;
				HpAttrTargetPositionX = 0;
				strAttrStartPositionX = -1000;
				strAttrTargetPositionX = 0;
				defAttrStartPositionX = -1000;
				defAttrTargetPositionX = 0;
				aglAttrStartPositionX = -1000;
				aglAttrTargetPositionX = 0;
				comboStartPositionX = 1000;
				comboTargetPositionX = 184;
				abilityStartPositionX = 1000;
				abilityTargetPositionX = 324;
				InitAnimation();
				_start = true;
		}

		private void OnEnable()
		{
			unlockIcon.transform.localScale = scale;
			unlockRingEffect.transform.localScale = Vector3.one;
			NGUITools.SetActive(unlockIcon, false);
			NGUITools.SetActive(returnButton, false);
			if (_start) 
				InitAnimation();
		}

		public void StartAnimation()
		{ 
				// Every move lasts 0.2 s and the delays step by 0.2 s, so the title, reward and
				// attribute rows arrive one after another between 0.2 s and 1.8 s. The Y values
				// match those in InitAnimation, so only X changes.
				iTween.MoveTo(objTitle, iTween.Hash("position", new Vector3(titleTargetPositionX, 0, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnTitleMoved", "oncompletetarget", gameObject));
				iTween.MoveTo(objNextLevel, iTween.Hash("position", new Vector3(nextLevelExpTargetPositionX, -63.5f, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnNextLevelMoved", "oncompletetarget", gameObject, "delay", 0.4f));
				iTween.MoveTo(objCrystal, iTween.Hash("position", new Vector3(crystalLabelTargetPositionX, -109, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnCrystalMoved", "oncompletetarget", gameObject, "delay", 0.6f));
				iTween.MoveTo(objGalaxinum, iTween.Hash("position", new Vector3(galaxinumLabelTargetPositionX, -109, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnGalaxinumMoved", "oncompletetarget", gameObject, "delay", 0.8f));
				iTween.MoveTo(objHp, iTween.Hash("position", new Vector3(HpAttrTargetPositionX, 0, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnHpMoved", "oncompletetarget", gameObject, "delay", 1));
				iTween.MoveTo(objStr, iTween.Hash("position", new Vector3(strAttrTargetPositionX, -40, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnStrMoved", "oncompletetarget", gameObject, "delay", 1.2f));
				iTween.MoveTo(objDef, iTween.Hash("position", new Vector3(defAttrTargetPositionX, -80, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnDefMoved", "oncompletetarget", gameObject, "delay", 1.4f));
				iTween.MoveTo(objAgl, iTween.Hash("position", new Vector3(aglAttrTargetPositionX, -120, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnAglMoved", "oncompletetarget", gameObject, "delay", 1.6f));
				
				
				// Combo and ability rows are shown and moved in only when _newcombo is set;
				// InitAnimation hides them again each time.
				if (_newcombo) 
				{
						NGUITools.SetActive(objCombo, true);
						NGUITools.SetActive(objAbility, true);
						iTween.MoveTo(objCombo, iTween.Hash("position", new Vector3(comboTargetPositionX, 172, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnComboMoved", "oncompletetarget", gameObject, "delay", 1.6f));
						iTween.MoveTo(objAbility, iTween.Hash("position", new Vector3(abilityTargetPositionX, 172, 0), "islocal", true, "time", 0.2f, "oncomplete", "OnAbilityMoved", "oncompletetarget", gameObject, "delay", 1.8f));
				}
		}
		
		private void OnNextLevelMoved()
		{
				// Passes the character's current Exp as the target; the screen counts the XP
				// slider up to it over expAnimationTime.
				MonsterLevelUpScreen.instance.SetTargetNextLevelExp((int)CurrentCharacter.Exp, expAnimationTime);
		}
		
		private void OnCrystalMoved()
		{
				// Crystal and galaxy credit targets are the gains since RewardMgr's old currency
				// totals, not the totals themselves.
				MonsterLevelUpScreen.instance.SetTargetCrystal(PlayerDataMgr.Instance.SoftCurrency - RewardMgr.Instance.OldSoftCurrency, crystalAnimationTime);
		}
		
		private void OnGalaxinumMoved()
		{
				// Galaxy credit counts over attributesAnimationTime, not crystalAnimationTime.
				MonsterLevelUpScreen.instance.SetTargetGalaxyCredit(PlayerDataMgr.Instance.HardCurrency - RewardMgr.Instance.OldHardCurrency, attributesAnimationTime);
		}

		private void OnHpMoved()
		{ 
				// The HP target is the HP formula applied to current defense and level, the same
				// formula ShowDetail uses for its HP increase label.
				int hp = Formular.CaculateTotalHP(CurrentCharacter.Defense, CurrentCharacter.Level);
				MonsterLevelUpScreen.instance.SetTargetHp(hp, hpAnimationTime);
		}

		private void OnStrMoved()
		{
				MonsterLevelUpScreen.instance.SetTargetStrength(CurrentCharacter.Strength, attributesAnimationTime);
		}

		private void OnDefMoved()
		{
				MonsterLevelUpScreen.instance.SetTargetDefense(CurrentCharacter.Defense, attributesAnimationTime);
		}

		private void OnAglMoved()
		{
				MonsterLevelUpScreen.instance.SetTargetAgility(CurrentCharacter.Agility, attributesAnimationTime);
				
				// Agility is the last attribute row, so its arrival is when the return button is
				// shown.
				NGUITools.SetActive(returnButton, true);
		}
		
		private void OnAbilityMoved()
		{
				NGUITools.SetActive(unlockIcon, true);
				
    			// The icon grows to 42 x 48 over 0.6 s; when it finishes, OnIconScaleFinished
    			// starts the ring effect.
    			var lScale = TweenScale.Begin(unlockIcon, 0.6f, new Vector3(42f,48f,1));
				lScale.method = UITweener.Method.EaseIn;
    			lScale.onFinished = this.OnIconScaleFinished;
		}
		
		private void OnIconScaleFinished(UITweener tween)
		{
    			if (unlockRingEffect != null)
    			{
        			NGUITools.SetActive(unlockRingEffect, true);
        			
        			// The ring doubles in size while it fades from fully opaque to transparent
        			// over the same 0.8 s.
        			TweenScale.Begin(unlockRingEffect, 0.8f, new Vector3(2f,2f,1));
					this.TweenAlpha(unlockRingEffect, 0.8f);
    			}
		}
		
		/// <summary>
		/// Shorthand for a fade from alpha 1 to 0.
		/// </summary>
		private UITweener TweenAlpha(GameObject obj, float duration)
		{
    			return TweenAlpha(obj, duration, 1, 0);
		}
		
		private UITweener TweenAlpha(GameObject obj, float duration, float fromAlpha, float toAlpha)
		{
    			// Begin returns the object's TweenAlpha tween, which is then given its range and
    			// an ease-out curve.
    			var changeAlpha = UITweener.Begin<TweenAlpha>(obj, duration);
    			changeAlpha.from = fromAlpha;
    			changeAlpha.to = toAlpha;
    			changeAlpha.method = UITweener.Method.EaseOut;
    			return changeAlpha;
		}
		
		/// <summary>
		/// Puts every row at its off-screen X, using the Y that StartAnimation moves it along, and
		/// hides the combo and ability rows.
		/// </summary>
		private void InitAnimation()
		{
				objTitle.transform.localPosition = new Vector3(titleStartPositionX, 0, 0); 
				objNextLevel.transform.localPosition = new Vector3(nextLevelExpStartPositionX, -63.5f, 0);
				objCrystal.transform.localPosition = new Vector3(crystalLabelStartPositionX, -109, 0);
				objGalaxinum.transform.localPosition = new Vector3(galaxinumLabelStartPositionX, -109, 0);
				
				objHp.transform.localPosition = new Vector3(HpAttrStartPositionX, 0, 0);
				objStr.transform.localPosition = new Vector3(strAttrStartPositionX, -40, 0);
				objDef.transform.localPosition = new Vector3(defAttrStartPositionX, -80, 0);
				objAgl.transform.localPosition = new Vector3(aglAttrStartPositionX, -120, 0);
				
				objCombo.transform.localPosition = new Vector3(comboStartPositionX, 172, 0);
				objAbility.transform.localPosition = new Vector3(abilityStartPositionX, 172, 0); 
				
				NGUITools.SetActive(objCombo, false);
				NGUITools.SetActive(objAbility, false);
		}
}
