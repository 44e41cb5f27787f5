/*
 * Drives the music on/off checkbox in the settings screen. It mirrors the saved MusicOn
 * preference, starts or stops the screen background music, and handles this element's focus and
 * selection within SettingMgr's navigation. Awake reads the preference before Start subscribes to
 * the checkbox and SettingMgr events, and OnDestroy removes both subscriptions.
 */
using UnityEngine;

public class MusicSettingState : MonoBehaviour 
{
    public GameObject checkMark;
    public UILabel stateLabel;
    public SettingMgr.QualityCategory qualityCategory;
    public int elementIndex;

    private UICheckbox m_checkBox;

    void Awake()
    {
        m_checkBox = this.transform.GetComponent<UICheckbox>();
		// The preference defaults to "true"; Convert.ToBoolean ignores case, so the stored "TRUE"
		// and "FALSE" parse back correctly.
		HandleStateChange(System.Convert.ToBoolean(PlayerPrefs.GetString("MusicOn", "true")));
    }

	// Use this for initialization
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
    
    /// <summary>
    /// Each change is saved to PlayerPrefs and applied to the background music at once.
    /// </summary>
    void HandleStateChange(bool on)
    {
        m_checkBox.isChecked = on;
        stateLabel.text = on ? Localization.Localize("Settings_FPSOn") : Localization.Localize("Settings_FpsOff");

        if (on)
        {
        		PlayerPrefs.SetString("MusicOn", "TRUE");
				BackgroundMusicMgr.Instance.PlayScreenBackgroundMusic();
        }
        else
        {
        		PlayerPrefs.SetString("MusicOn", "FALSE");
				BackgroundMusicMgr.Instance.StopScreenBackgroundMusic();
        }
    }

    void OnElementSelectedChanged(SettingMgr.QualityCategory category, int element, bool immediately)
    {
        // Only a selection of some other element clears this check mark.
        if (qualityCategory == category && element == elementIndex) return;
        checkMark.SetActive(false);
        this.transform.GetComponent<ChangeSprite>().LabelScale( false, immediately);
    }

    void OnFocuse(bool focus)
    {
		// On a touch screen, unless the debug flag is set, focus never shows the check mark and
		// does not select this element.
		if(GameCore.Config.DebugControlLabel == false && Devices.ControllerType ==  Devices.ControllerTypes.TouchScreen)
        {
            checkMark.SetActive(false);
            return;
        }
        checkMark.SetActive(focus);
        GetComponent<ChangeSprite>().LabelScale(focus);
        if (focus)
        {
			SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
        }
    }
    void OnClick()
    {
		if(GameCore.Config.DebugControlLabel == false && Devices.ControllerType ==  Devices.ControllerTypes.TouchScreen)
        {
            checkMark.SetActive(false);
        }
        else
        {
            checkMark.SetActive(true);
        }
       	// Selects this element whether or not the check mark is shown.
       	SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
        SoundMgr.PlayClickButtonSound();
    }
}
