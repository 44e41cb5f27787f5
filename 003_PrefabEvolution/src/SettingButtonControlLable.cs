/*
 * Keeps a settings button's control hint in step with SettingMgr's selection. Gaining focus turns
 * the hint on and makes this button the current element. A selection change to a different
 * category or index turns the hint off and rebuilds it hidden.
 */
using UnityEngine;

public class SettingButtonControlLable : MonoBehaviour {

    NewControlLabel controlLabel;
    public int elementIndex = 0;
    public SettingMgr.QualityCategory qualityCategory = SettingMgr.QualityCategory.Button;
    void Start()
    {
        // Needs SettingMgr.Instance, which SettingMgr.Awake assigns, to exist before this Start
        // runs.
        SettingMgr.Instance.onElementSelectedChanged += OnElementSelectedChanged;
    }

    void OnDestroy()
    {
        SettingMgr.Instance.onElementSelectedChanged -= OnElementSelectedChanged;
    }

    void OnElementSelectedChanged(SettingMgr.QualityCategory category, int element, bool immediately)
    {
        // The button matching the new selection keeps its label unchanged.
        if (qualityCategory == category && element == elementIndex)
        {
            return;
        }

        controlLabel = gameObject.GetComponent<NewControlLabel>();
        controlLabel.enabled = false;
        controlLabel.CreateCtrlLabel(false);

     }

    void OnFocus(bool focus)
    {
        controlLabel = gameObject.GetComponent<NewControlLabel>();
        controlLabel.enabled = focus;

        if (focus)
        {
            SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
        }
    }
}
