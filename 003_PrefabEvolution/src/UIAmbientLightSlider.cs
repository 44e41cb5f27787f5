/*
 * Binds a slider to the scene's ambient light. Awake reads the red channel as the start value, and
 * each change sets a grey between black and white, so 0.25 gives (0.25, 0.25, 0.25).
 */
using UnityEngine;

public class UIAmbientLightSlider : MonoBehaviour {
    public UILabel label;
    private UISlider _slider;

	void Awake() {
        _slider = this.GetComponent<UISlider>();
        if (_slider) _slider.sliderValue = RenderSettings.ambientLight.r;
	}

    void OnSliderChange(float stepValue) {
        RenderSettings.ambientLight = Color.Lerp(Color.black, Color.white, stepValue);
        if (label) label.text = RenderSettings.ambientLight.r.ToString("0.00");
    }
}
