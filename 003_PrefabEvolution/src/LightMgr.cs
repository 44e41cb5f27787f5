/*
 * Holds the light configs set in the inspector and converts between a light's current level and a
 * 0 to 1 slider scale. Instance stays null until a LightMgr has run Awake. GetLight finds a config
 * by name. GetLightScale and SetLightScale are inverse mappings that need only the config.
 */
using UnityEngine;

/// <summary>
/// The lights the debug menu can dim, each with its intensity range. A scale of 0 to 1 maps onto
/// the range of a normal light, or onto black to white for the ambient light.
/// </summary>
public class LightMgr : MonoBehaviour
{
    public UICommonLightSlider.OptionLightCfg[] lights;

    private static LightMgr s_instance;

    public static LightMgr Instance
    {
        get { return s_instance; }
    }

    void Awake()
    {
        s_instance = this;
    }

    public UICommonLightSlider.OptionLightCfg GetLight(string lightName)
    {
        if (lights == null)
        {
            return null;
        }

        foreach (UICommonLightSlider.OptionLightCfg light in lights)
        {
            // Null entries are skipped, the first match by name wins, and an unknown name gives
            // null.
            if (light != null && light.name == lightName)
            {
                return light;
            }
        }
        return null;
    }

    public static float GetLightScale(UICommonLightSlider.OptionLightCfg lightCfg)
    {
        switch (lightCfg.type)
        {
            case UICommonLightSlider.OptionLightType.Normal:
                Light light = lightCfg.NormalLight;
                // A missing light or an empty range, which would divide by zero, reads as 0.
                if (light == null || lightCfg.max == lightCfg.min)
                {
                    return 0f;
                }
                // For example, min 0.5, max 2.5 and intensity 1.5 give (1.5 - 0.5) / 2 = 0.5; an
                // intensity outside the range gives a value below 0 or above 1.
                return (light.intensity - lightCfg.min) / (lightCfg.max - lightCfg.min);
            case UICommonLightSlider.OptionLightType.Ambient:
                // Only the red channel is read; SetLightScale writes a grey, so after a set every
                // channel agrees.
                return RenderSettings.ambientLight.r;
        }
        // Any other light type reads as 0.
        return 0f;
    }

    public static void SetLightScale(UICommonLightSlider.OptionLightCfg lightCfg, float scale)
    {
        switch (lightCfg.type)
        {
            case UICommonLightSlider.OptionLightType.Normal:
                Light light = lightCfg.NormalLight;
                if (light != null)
                {
                    // Mathf.Lerp clamps scale to 0 to 1, so with min 0.5 and max 2.5, scale 0.5
                    // sets 1.5 and scale 2 sets 2.5.
                    light.intensity = Mathf.Lerp(lightCfg.min, lightCfg.max, scale);
                }
                break;
            case UICommonLightSlider.OptionLightType.Ambient:
                // Color.Lerp clamps too; scale 0.5 gives a mid grey of 0.5 on each channel with
                // alpha 1.
                RenderSettings.ambientLight = Color.Lerp(Color.black, Color.white, scale);
                break;
        }
    }
}
