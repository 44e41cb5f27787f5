/*
 * Maps a slider to one Light's intensity between intensityMin and intensityMax, and shows the
 * value on a label.
 */
using UnityEngine;

public class UILightSlider : MonoBehaviour {
    public Light target;
    public float intensityMin = 0;
    public float intensityMax = 8;
    public UILabel label;

    private UISlider _slider;

	void Awake() {
        _slider = this.GetComponent<UISlider>();
        // The start position is the inverse mapping, so intensity 2 with the default 0 to 8 range
        // gives 0.25.
        if (target && _slider) _slider.sliderValue = (target.intensity - intensityMin) / (intensityMax - intensityMin);
	}
	
	void OnSliderChange (float stepValue) {
        // With the defaults, a step of 0.5 gives an intensity of 4.
        float intensityValue = Mathf.Lerp(intensityMin, intensityMax, stepValue);
        if (target) target.intensity = intensityValue;

        if (label) label.text = intensityValue.ToString("0.00");
	}
}
