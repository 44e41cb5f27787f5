/*
 * Binds a settings-menu checkbox to a saved sound-effects flag: Awake loads the stored string,
 * each checkbox change updates the label, the static soundEffectsOn and PlayerPrefs, and
 * SettingMgr selection events control the check-mark highlight.
 */
using UnityEngine;
using System;


public class SoundEffectsSettingState : MonoBehaviour
{

    public GameObject checkMark;
    public UILabel stateLabel;

    public SettingMgr.QualityCategory qualityCategory;
    public int elementIndex;

    public static bool soundEffectsOn = false;

	UICheckbox m_checkBox;


    void Awake()
    {

        m_checkBox = transform.GetComponent<UICheckbox>();

        // Convert.ToBoolean parses "TRUE"/"FALSE" in any case, and a missing key defaults to on.
        // This runs before Start subscribes, so the first sync skips onStateChange.
        HandleStateChange(Convert.ToBoolean(PlayerPrefs.GetString("SoundEffectsOn", "TRUE")));
    }


    void Start()
    {
        m_checkBox.onStateChange += HandleStateChange;
		SettingMgr.Instance.onElementSelectedChanged += OnElementSelectedChanged;
    }


    void OnDestroy()
    {
        m_checkBox.onStateChange -= HandleStateChange;
		SettingMgr.Instance.onElementSelectedChanged -= OnElementSelectedChanged;
	}
    
    void HandleStateChange(bool on)
    {
        m_checkBox.isChecked = on;
        stateLabel.text = on ? Localization.Localize("Settings_FPSOn") : Localization.Localize("Settings_FpsOff");

        if (on == true)
        {
            soundEffectsOn = true;
            PlayerPrefs.SetString("SoundEffectsOn", "TRUE");
        }
        else
        {
            soundEffectsOn = false;
            PlayerPrefs.SetString("SoundEffectsOn", "FALSE");
        }
    }
	
	
	
	private void OnElementSelectedChanged(SettingMgr.QualityCategory category, int element, bool immediately) 
	{
		// Ignore the event when it names this element; any other selection clears this one's
		// highlight.
		if (qualityCategory == category && element == elementIndex)
		{
			return;
		}
		checkMark.SetActive(false);
		transform.GetComponent<ChangeSprite>().LabelScale(false, immediately);
	}	
	
    private void OnFocuse(bool focus)
    {
        checkMark.SetActive(focus);
        GetComponent<ChangeSprite>().LabelScale(focus);

        if( focus ) 
		{
			SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
		}
	}
	
	
	
	private void OnClick() 
	{
		// On a touch screen, unless the debug label option is on, a click selects the element
		// without showing the check mark.
		if (GameCore.Config.DebugControlLabel == false && Devices.ControllerType == Devices.ControllerTypes.TouchScreen)
		{
			checkMark.SetActive(false);
		}
		else
		{
			checkMark.SetActive(true);
		}
		SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
		SoundMgr.PlayClickButtonSound();
	}
}
