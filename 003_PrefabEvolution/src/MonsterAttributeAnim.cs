/*
 * Animates the four status sliders of the current character one after another, each filling from
 * zero to a ratio of its current value, and shows the gain since RewardMgr's stored old values.
 * InitMonsterProperties must run first, because it fills m_cfg and m_properties, which
 * SetAttributesFill and the completion handlers read. SetAttributesFill starts the HP slider. Each
 * iTween completion handler then stops the rolling sound, moves m_currentSliderIndex to the next
 * slider and starts that slider's fill. The agility handler finally calls the stored callback.
 */
using UnityEngine;
using com.belnera.smash.proto;

public class MonsterAttributeAnim : MonoBehaviour 
{
		public UILabel elementCount;
		public StatusSlider[] statusSliders;
		public UILabel[] addNumberLabels;
		public GameObject skillPoints;

		/// <summary>
		/// Index into statusSliders that OnUpdateAttribute writes; the completion chain advances it
		/// through 0, 1, 2 and 3.
		/// </summary>
		private int m_currentSliderIndex = 0;
		private float m_time;
		private iTween.EaseType m_easeType;	
		private System.Action m_callBack;
		
		private MonsterConfiguration m_cfg;
		private MonsterProperties m_properties;
		private int skillPoint;
		
		/// <summary>
		/// True when the skill tree has at least one active SPECIALS skill; OnEnable uses it to
		/// show or hide the element slider at index 2.
		/// </summary>
		private bool isShowElement()
    	{
        	CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        	SkillTree tree = wrapper.skillTree;
        	int elementSkillCount = tree.GetActiveSkillCount(ResearchType.SPECIALS);
        	if (elementSkillCount > 0)
        	{
           		return true;
        	}
        	return false;
    	}
		
		void OnEnable()
		{
			if (isShowElement()== true)
			{
				statusSliders[2].gameObject.SetActive(true);
			}
			else
			{
				statusSliders[2].gameObject.SetActive(false);
			}
		}

		public void InitMonsterProperties()
		{
			CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
			CharacterInfoPanel.InitMonsterProperties(statusSliders, wrapper.Level);
				
			m_cfg = MonsterMgr.Instance.configuration;
			m_currentSliderIndex = 0;
			m_properties = new MonsterProperties(wrapper.data.attributes, 
												MonsterMgr.Instance.GetCfg(PlayerDataMgr.Instance.CurrentCharacter.index), 
			                                     wrapper.Level);
			int HP = PlayerDataMgr.Instance.CurrentCharacterWrapper.HP;
			RewardMgr reward = RewardMgr.Instance;
			// Each label shows the rise over RewardMgr's old value, e.g. HP 540 against an old
			// total of 500 gives "+ 40".
			addNumberLabels[0].text = "+ "+(HP - RewardMgr.Instance.OldTotalHp).ToString();
				
			addNumberLabels[1].text = "+ "+((int)(wrapper.Strength - reward.OldStrength)).ToString();
			addNumberLabels[2].text = "+ "+((int)(wrapper.ElementNumber - reward.OldElementNum)).ToString();
			
			addNumberLabels[3].text = "+ "+((int)(wrapper.Agility - reward.OldAgility)).ToString();
			skillPoint = RewardMgr.Instance.SkillPoint;
			// With no skill points earned the whole skillPoints object is hidden, so
			// addNumberLabels[4] is only written when it is visible.
			if(skillPoint == 0)
			{
				skillPoints.gameObject.SetActive(false);
			}
			else
			{
				skillPoints.gameObject.SetActive(true);
				addNumberLabels[4].text = (skillPoint).ToString();
			}
		}

		public void SetAttributesFill(float time, iTween.EaseType easeType, System.Action finishCallback)
		{
			m_time = time;
			m_easeType = easeType;
			m_callBack = finishCallback;
			CharacterData wrapper = PlayerDataMgr.Instance.CurrentCharacter;
			// The HP ratio divides the properties' total HP by the HP formula applied to the
			// configured maximum defense at the current level, e.g. 300 / 600 fills half the
			// slider.
			int hp = Formular.CaculateTotalHP(m_cfg.maxDefense, wrapper.level);
			float Rate = (float)m_properties.totalHP / (float)hp;
			FillStateAnima (Rate, "OnXpFillFinished");
		}

		private void FillStateAnima(float rateTo, string onFinished)
		{
			LevelUpScreenMgr.StartNumRollingSound(0);
			// Tweens a value from 0 to rateTo over m_time, calling OnUpdateAttribute on every step
			// and the named handler on this object when done.
			iTween.ValueTo(base.gameObject, iTween.Hash("from", 0, 
			                 							"to", rateTo,
			                                           	"time", m_time,
			                                           	"ignoretimescale", false,
			                                           	"easetype", m_easeType,
			                                           	"onupdate", "OnUpdateAttribute",
			                                           	"oncomplete", onFinished));
		}

		private void OnUpdateAttribute(float rate)
		{
			rate = Mathf.Clamp (rate, 0.0f, 1.0f);
            // A zero rate is written as a tiny positive value rather than 0.
            this.statusSliders[m_currentSliderIndex].sliderValue = rate > 0 ? rate : 0 + 0.00001f;
        }

		private void OnXpFillFinished()
		{
			LevelUpScreenMgr.StopNumRollingSound();
			m_currentSliderIndex = 1;
			float rateTo = (m_properties.strength / m_cfg.maxStrength);
			FillStateAnima(rateTo, "OnStrengthFillFinished");
		}

		private void OnStrengthFillFinished()
		{
			CharacterDataWrapper wrapper = PlayerDataMgr.Instance.CurrentCharacterWrapper;
			RewardMgr reward = RewardMgr.Instance;
			LevelUpScreenMgr.StopNumRollingSound();
			m_currentSliderIndex = 2;
			float rateTo = (wrapper.ElementNumber - reward.OldElementNum) / wrapper.ElementNumber;
			FillStateAnima(rateTo, "OnDefenseFillFinished");
		}

		private void OnDefenseFillFinished()
		{
			LevelUpScreenMgr.StopNumRollingSound();
			m_currentSliderIndex = 3;
			float rateTo = (m_properties.agility / m_cfg.maxAgility);
			FillStateAnima(rateTo, "OnAgilityFillFinished");
			// The element count label is refreshed once the element slider's fill has completed.
			elementCount.text = PlayerDataMgr.Instance.CurrentCharacterWrapper.ElementNumber.ToString();
		}
		
		// Called when the last status slider play animation finished, notify the related 
		// animation manger to play the next animation
		private void OnAgilityFillFinished()
		{
			LevelUpScreenMgr.StopNumRollingSound();
			// The callback is optional; with none set the chain simply ends here.
			if (m_callBack != null) 
				m_callBack();
		}
}
