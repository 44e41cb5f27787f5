/*
 * One option in the settings list for either the FPS display state or the FPS limit, chosen by
 * qualityCategory. Start checks the box when the stored config matches this item's value. Clicking
 * checks it and reports the element to SettingMgr, and a selection of any other element clears
 * this item's mark. OnActivate writes the value into the config only when the box becomes checked.
 */
using UnityEngine;

public class FPSStateSetItem : MonoBehaviour
{
    public GameObject checkMark;
    public FPSStateCfg.FPSState state;
    public FpsLimitCfg.FPSLimit limit;
    public int elementIndex;
    public SettingMgr.QualityCategory qualityCategory;

    void Start()
    {
        SettingMgr.Instance.onElementSelectedChanged += OnElementSelectedChanged;
        UICheckbox check = transform.GetComponent<UICheckbox>();

        // Each item compares only the field for its own category, so state is ignored for FpsLimit
        // items and limit is ignored for FPS items.
        if ((FPSStateCfg.fpsState == state && qualityCategory == SettingMgr.QualityCategory.FPS) || (FpsLimitCfg.fpsLimit == limit && qualityCategory == SettingMgr.QualityCategory.FpsLimit))
        {
            check.isChecked = true;
        }
        else
        {
            check.isChecked = false;
        }
    }

    void OnDestory()
    {
        SettingMgr.Instance.onElementSelectedChanged -= OnElementSelectedChanged;    
    }

    /// <summary>
    /// Unsubscribing is delegated to OnDestory.
    /// </summary>
    void OnDestroy()
    {
        OnDestory();
    }

    void OnElementSelectedChanged(SettingMgr.QualityCategory category, int element, bool immediately)
    {
        // A selection of this very element is ignored, so the item keeps its own mark.
        if (qualityCategory == category && element == elementIndex)
        {
            return;
        }
        checkMark.SetActive(false);
        gameObject.GetComponent<ChangeSprite>().LabelScale(false, immediately);
    }

       

    void OnActivate(bool check)
    {
        // Unchecking writes nothing; the config changes only when an item turns on.
        if (!check)
        {
            return;
        }

        if (qualityCategory == SettingMgr.QualityCategory.FPS)
        {
            FPSStateCfg.fpsState = state;
        }

        if (qualityCategory == SettingMgr.QualityCategory.FpsLimit)
        {
            FpsLimitCfg.fpsLimit = limit;
        }
    }

    void OnFocuse(bool isFocuse)
    {
        checkMark.SetActive(isFocuse);
        gameObject.GetComponent<ChangeSprite>().LabelScale(isFocuse);
    }

    void OnClick()
    {
        checkMark.SetActive(true);
        transform.GetComponent<UICheckbox>().isChecked = true;
        SettingMgr.Instance.SetCurrentElement(qualityCategory, elementIndex);
        gameObject.GetComponent<ChangeSprite>().LabelScale(true);
    }
}
