/*
 * One slider drives whichever configured light is selected. For a Normal light it maps to the
 * Light's intensity between min and max; for Ambient it sets the scene's ambient grey.
 * OnLightSelectionChange picks the entry by name, and UpdateLight moves the slider to that light's
 * current value. Slider changes go through SetLightScale, which writes the light and the label.
 */
using UnityEngine;

public class UICommonLightSlider : MonoBehaviour {
    [System.Serializable]
    public class OptionLightCfg {
        public string name;
        public OptionLightType type;
        public float min;
        public float max;
        public GameObject lightObject;

        /// <summary>
        /// Null when no object is assigned or the object has no Light.
        /// </summary>
        public Light NormalLight {
            get {
                return lightObject != null ? lightObject.GetComponent<Light>() : null;
            }
        }
    }

    public enum OptionLightType {
        Normal,
        Ambient,
    }

    public OptionLightCfg[] lights;
    private int _lightIndex = 0;
    private UILabel _label;
    private UISlider _slider;

    void Awake() {
        _slider = this.GetComponent<UISlider>();
        _label = this.GetComponentInChildren<UILabel>();
        this.UpdateLight();
    }

    void OnSliderChange(float stepValue) {
        this.SetLightScale(stepValue);
    }

    void OnLightSelectionChange(string selection) {
        // An unknown name leaves the current light unchanged; the first entry with a matching name
        // wins.
        for (int i = 0; i < lights.Length; ++i) {
            if (selection == lights[i].name) {
                _lightIndex = i;
                this.UpdateLight();
                break;
            }
        }
    }

    private void UpdateLight() {
        if (_slider) {
            _slider.sliderValue = GetLightScale();
        }
    }

    private void UpdateLabel(float lightValue) {
        if (_label) _label.text = lightValue.ToString("0.00");
    }

    private OptionLightCfg CurrentLight {
        get {
            // An out-of-range index, including an empty array, yields null. GetLightScale then
            // returns 0 and SetLightScale does nothing.
            return (_lightIndex >= 0 && _lightIndex < lights.Length) ? lights[_lightIndex] : null;
        }
    }

    private float GetLightScale() {
        OptionLightCfg lightCfg = CurrentLight;
        if (lightCfg == null) return 0;
        switch (lightCfg.type) {
            case OptionLightType.Normal:
                Light light = lightCfg.NormalLight;
                if (light == null) return 0;
                // This is the inverse of the Lerp in SetLightScale. For example, intensity 3 with
                // min 1 and max 5 gives (3 - 1) / 4 = 0.5.
                return (light.intensity - lightCfg.min) / (lightCfg.max - lightCfg.min);
            case OptionLightType.Ambient:
                // Reads only the red channel, since SetLightScale always writes equal channels.
                return RenderSettings.ambientLight.r;
        }
        return 0;
    }

    private void SetLightScale(float scale) {
        OptionLightCfg lightCfg = CurrentLight;
        if (lightCfg == null) return;
        switch (lightCfg.type) {
            case OptionLightType.Normal:
                Light light = lightCfg.NormalLight;
                if (light == null) break;
                // Mathf.Lerp clamps scale to 0..1, so with min 1 and max 5 a scale of 0.5 gives 3.
                float lightValue = Mathf.Lerp(lightCfg.min, lightCfg.max, scale);
                light.intensity = lightValue;
                UpdateLabel(lightValue);
                break;
            case OptionLightType.Ambient:
                RenderSettings.ambientLight = Color.Lerp(Color.black, Color.white, scale);
                UpdateLabel(scale);
                break;
        }
    }
}
