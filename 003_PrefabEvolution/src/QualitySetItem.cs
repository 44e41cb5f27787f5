/*
 * Drives one entry in a quality-settings list. Its checkbox mirrors the current GameQualities
 * level, and it shows a check mark and scaled label while focused, reporting focus and clicks to
 * SettingMgr as the current element. When its checkbox turns on, it shows a busy indicator and
 * half a second later writes its qualityType to GameQualities.Level. The resulting
 * onQualityLevelChange event hides the indicator again. A static flag makes the next checked
 * activation after any item wakes return without applying a level.
 */
using UnityEngine;

public class QualitySetItem : MonoBehaviour
{
	public GameObject checkMark;
	public GameQualities.QualityLevel qualityType;
	public int elementIndex;
	public SettingMgr.QualityCategory qualityCategory;

	/// <summary>
	/// Static, so an Awake on any item re-arms it for all items, and only the first checked
	/// OnActivate after that is ignored.
	/// </summary>
	static bool m_isFirstTimeOnActivate = false;
	
	GameObject busyIndicator;
	
	void Start()
	{
		SettingMgr.Instance.onElementSelectedChanged += OnElementSelectedChanged;

		SettingMgr.Instance.onElementSelectedNotChanged += OnElementSelectedNotChanged;
		
		GameQualities.onQualityLevelChange += OnQualityLevelChange;
		
		// Also loaded lazily in OnQualityLevelChange if it is still null there.
		busyIndicator = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogBusyIndicatorClient, true);

		UICheckbox check = transform.GetComponent<UICheckbox>();
		if (qualityType == GameQualities.Level) {
			check.isChecked = true;
		} else {
			check.isChecked = false;
		}
	}

	void Awake() {
		m_isFirstTimeOnActivate = true;
	}
	
	void OnDestroy()
	{
		SettingMgr.Instance.onElementSelectedChanged -= OnElementSelectedChanged;

		SettingMgr.Instance.onElementSelectedNotChanged -= OnElementSelectedNotChanged;
		
		GameQualities.onQualityLevelChange -= OnQualityLevelChange;
	}

	void OnElementSelectedNotChanged()
	{
	}
	
	void OnElementSelectedChanged(SettingMgr.QualityCategory category,int element, bool immediately)
	{
		// The item that is now current keeps its check mark, and every other item hides its mark
		// and shrinks its label.
		if(qualityCategory == category && element == elementIndex) return;
				
		checkMark.SetActive(false);
				
		transform.GetComponent<ChangeSprite>().LabelScale(false,immediately);
	}

	void OnQualityLevelChange(GameQualities.QualityLevel level) {
		if (busyIndicator == null) {
			busyIndicator = ScreenFactory.Instance.LoadElement(UIObjects.UIScreen.DialogBusyIndicatorClient, true);
		}
		busyIndicator.SetActive(false);
	}
	
	void OnActivate(bool check) {
		if (!check)
			return;
		if (m_isFirstTimeOnActivate) {
			m_isFirstTimeOnActivate = false;
			return;
		}
		
		// QualityChangeProcess runs by name after 0.5 seconds, and the busy indicator stays
		// visible until the level-change event hides it.
		busyIndicator.SetActive(true);
		
		Invoke("QualityChangeProcess",0.5f);
	}
	
	void OnFocuse(bool isFocuse)
	{
		// On touch screens without the debug label option, focus never shows the check mark or
		// changes the current element.
		if (!GameCore.Config.DebugControlLabel && Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
		{
			checkMark.SetActive(false);
			return ;
		}
		
		checkMark.SetActive(isFocuse);
		
		transform.GetComponent<ChangeSprite>().LabelScale(isFocuse);
		
		if(isFocuse)
		{
			SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
		}
	}
	
	void OnClick()
	{
		if (!GameCore.Config.DebugControlLabel && Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
		{
			checkMark.SetActive(false);
		}
		else
		{
			checkMark.SetActive(true);		
		}

		UICheckbox check = transform.GetComponent<UICheckbox>();
		check.isChecked = true;
			
		SettingMgr.Instance.SetCurrentElement(qualityCategory ,elementIndex);
		
		transform.GetComponent<ChangeSprite>().LabelScale(true);
		
		SoundMgr.PlayClickButtonSound();
	}
	
	void QualityChangeProcess() {
		GameQualities.Level = qualityType;
	}
}
