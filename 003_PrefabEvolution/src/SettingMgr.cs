/*
 * Tracks which setting element is focused as a category plus an index, exposes it through a static
 * Instance set in Awake, and informs listeners through onElementSelectedChanged or
 * onElementSelectedNotChanged. SetCurrentElement logs an analytics event for graphic, animation
 * and FPS choices before it updates the state and notifies listeners. OnEnable resets the
 * selection to Sound index 0 and focuses the first navigation element, passing true so listeners
 * change label scale immediately.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SettingMgr : MonoBehaviour
{
    /// <summary>
    /// The bool is true when the call comes from the OnEnable reset and false when it comes from
    /// SetCurrentElement.
    /// </summary>
    public delegate void SelectedChangedHandler(QualityCategory category, int element,bool labelScaleChangeImmediately);

    public UINavigableSectionGroup group;

    public enum QualityCategory
    {
        GraphicQuality, //画基质量
        AnimationQuality, //动画质量
        FPS,//是否显示帧数
        FpsLimit,//最大画帧数
        Sound, 
        Button,
    }

    public enum SettingUI
    {
        none,
        Sound,
        Control,
        GameQualities
    }

    /// <summary>
    /// Starts at Sound index 0, the same values OnEnable resets to.
    /// </summary>
    private QualityCategory currentCategory = QualityCategory.Sound;
    private int currentElementIndex = 0;

    public event SelectedChangedHandler onElementSelectedChanged;

    /// <summary>
    /// Raised instead of the changed event when the same category and index are chosen again.
    /// </summary>
    public event Action onElementSelectedNotChanged;

    private static SettingMgr _instancce;
    public static SettingMgr Instance
    {
        get { return _instancce; }
    }

    public void SetCurrentElement(QualityCategory category, int index)
    {
        if (category == currentCategory && currentElementIndex == index)
        {
            if (onElementSelectedNotChanged != null)
            {
                onElementSelectedNotChanged();
            }
            return;
        }

        #region
        // The old value comes only from the previous index, whatever its category: 0 gives High, 1
        // gives Meduim and anything else gives Low. For example, moving from Sound index 1 to
        // GraphicQuality index 2 logs Meduim as old and Low as new.
        int beforeElementIndex = currentElementIndex;
        FlurryConstants.Qualitys beforeElementEnum;
        switch (beforeElementIndex)
        {
            case 0:
                beforeElementEnum = FlurryConstants.Qualitys.High;
                break;
            case 1:
                beforeElementEnum = FlurryConstants.Qualitys.Meduim;
                break;
            default:
                beforeElementEnum = FlurryConstants.Qualitys.Low;
                break;
        }

        // Indices 0, 1 and 2 log High, Meduim and Low; any other index logs nothing, but the
        // selection still changes.
        if (category == QualityCategory.AnimationQuality)
        {
            switch (index)
            {
                case 0:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.AnimationQuality.ToString()},
                    { "Content Old Value", beforeElementEnum.ToString() },
                    { "Content New Value", FlurryConstants.Qualitys.High.ToString() }});
                    break;
                case 1:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.AnimationQuality.ToString()},
                    { "Content Old Value", beforeElementEnum.ToString() },
                    { "Content New Value", FlurryConstants.Qualitys.Meduim.ToString() }}); 
                    break;
                case 2:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.AnimationQuality.ToString()},
                    { "Content Old Value", beforeElementEnum.ToString() },
                    { "Content New Value", FlurryConstants.Qualitys.Low.ToString() }});
                    break;
            }
        }

        else if (category == QualityCategory.GraphicQuality)
        {
            switch (index)
            {
                case 0:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.GraphicQuality.ToString()},
                    { "Content Old Value", beforeElementEnum.ToString() },
                    { "Content New Value", FlurryConstants.Qualitys.High.ToString() }});
                    break;
                case 1:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.GraphicQuality.ToString()},
                    { "Content Old Value", beforeElementEnum.ToString() },
                    { "Content New Value", FlurryConstants.Qualitys.Meduim.ToString() }}); 
                    break;
                case 2:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.GraphicQuality.ToString()},
                    { "Content Old Value", beforeElementEnum.ToString() },
                    { "Content New Value", FlurryConstants.Qualitys.Low.ToString() }});
                    break;
            }
        }

        else if (category == QualityCategory.FPS)
        {
            // For FPS both values follow from the new index alone: 0 logs off to on and 1 logs on
            // to off.
            switch (index)
            {
                case 0:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.FPS.ToString()},
                    { "Content Old Value", FlurryConstants.SwitchState.off.ToString() },
                    { "Content New Value", FlurryConstants.SwitchState.on.ToString() }});
                    break;
                case 1:
                    EventLogger.logEvent("Screen Setting Content", new Dictionary<string, string> { 
                    { "Content Type", FlurryConstants.SettingContentType.FPS.ToString()},
                    { "Content Old Value", FlurryConstants.SwitchState.on.ToString() },
                    { "Content New Value", FlurryConstants.SwitchState.off.ToString() }});
                    break;
            }
        }
        #endregion
        // The state update and notification happen for every category, including those never
        // logged, such as Sound, FpsLimit and Button.
        currentCategory = category;
        currentElementIndex = index;

        if (onElementSelectedChanged != null)
        {
            onElementSelectedChanged(currentCategory, currentElementIndex, false);
        }
    }

    void Awake()
    {
        _instancce = this;
    }

    void OnEnable()
    {
        currentCategory = QualityCategory.Sound;
        currentElementIndex = 0;

        // With no group assigned, listeners are not told about the reset.
        if (group != null)
        {
            if (onElementSelectedChanged != null)
            {
                onElementSelectedChanged(QualityCategory.Sound, 0, true);
            }
            group.SetFocusIndex(0, 0);
        }        
    }
}
