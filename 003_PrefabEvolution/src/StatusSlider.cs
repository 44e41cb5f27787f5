/*
 * Shows a slider's value scaled to maxValue as a whole number; for example, 0.456 × 100 shows
 * "46". Awake makes this object the slider's event receiver, so change notifications reach
 * OnSliderChange and refresh the labels. Setting title to a localization key makes label show that
 * localized text while sliderLabel keeps the number; without a key, both show the number.
 */
using UnityEngine;

public class StatusSlider : MonoBehaviour
{
    public UISlider slider;
    public UILabel label;
	public UILabel sliderLabel;

    private string titleKey;

    public float maxValue = 100f;

    public string title
    {
        set
        {
            if (titleKey == value)
                return;
            titleKey = value;
            UpdateLable();
        }
    }

    public float sliderValue
    {
        get { return slider.sliderValue; }
        set { slider.sliderValue = value; }
    }

	void Awake()
    {
        slider.eventReceiver = gameObject;
        UpdateLable();
	}

    void OnSliderChange()
    {
        UpdateLable();
    }

    void UpdateLable()
    {
        string val = Mathf.RoundToInt(slider.sliderValue * maxValue).ToString();
        if (string.IsNullOrEmpty(titleKey))
        {
            label.text = val;
            sliderLabel.text = val;
        }
        else
        {
            label.GetComponent<UILocalize>().key = titleKey;
            label.GetComponent<UILocalize>().Localize();
			sliderLabel.text = val;
        }
    }
}
