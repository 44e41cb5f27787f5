/*
 * Builds a bottom-anchored row of controller hints, one per configured entry. Each hint is cloned
 * from the controller configuration's label template. It shows the button icon for the current
 * device type and a localized description. Awake supplies a grid and anchor when absent. Start
 * fills the row and lays it out.
 */
using UnityEngine;
using System;

public class ButtonNoticationArea : MonoBehaviour
{
    /// <summary>
    /// Pairs a controller button with the localization key shown beside its icon.
    /// </summary>
    [Serializable]
    public class ButtonLabels
    {
        public ControllerButtonType Button;
        public string Description;
    }
    
    public ButtonLabels[] labels;
    
    private UIGrid m_grid;
    private UIAnchor m_anchor;
    
    void Awake()
    {
        // An existing UIGrid keeps its own sizes. Only a newly added one gets 210 by 50 cells.
        m_grid = GetComponent<UIGrid>();
        if (m_grid == null)
        {
            m_grid = gameObject.AddComponent<UIGrid>();
            m_grid.cellWidth = 210;
            m_grid.cellHeight = 50;
        }
        
        m_anchor = GetComponent<UIAnchor>();
        if (m_anchor == null)
        {
            m_anchor = gameObject.AddComponent<UIAnchor>();
        }
        
        m_anchor.side = UIAnchor.Side.Bottom;
        // The row shifts left by 0.05 per label, so 4 labels give an x offset of -0.2.
        m_anchor.relativeOffset.x = -0.05f * labels.Length;
        m_anchor.relativeOffset.y = 0.1f;
    }
    
    // Use this for initialization
	void Start ()
	{
        CreateControlLabels();
	}
    
    void CreateControlLabels()
    {
        for (int i = 0;  i < labels.Length; i++)
        {
            CreateControlLabel(i, labels[i]);
        }
        
        // Positions are laid out once, after every label is added.
        m_grid.Reposition();
    }
    
    void CreateControlLabel(int index, ButtonLabels info)
    {
        ControllerConfiguration cfg = UIObjects.Instance.buttonsCfg;
        
        ControllerConfiguration.ButtonsCfgEntry cfgEntry = cfg.GetButton(info.Button);
        // Buttons with no configuration entry get no label at all.
        if (cfgEntry == null)
            return;
        
        GameObject labelGo = (GameObject)Instantiate(cfg.controlLabelTemplate);
        // Reparenting via transform.parent keeps world space and alters the local scale, so the
        // template's scale is restored afterwards.
        Vector3 scale = labelGo.transform.localScale;
        labelGo.transform.parent = this.transform;
        labelGo.transform.localScale = scale;
        labelGo.transform.localPosition = Vector3.zero;

        UISprite iconSprite = labelGo.transform.Find("Icon").GetComponent<UISprite>();
        if (iconSprite == null)
            return;
        
        // Generic devices reuse the Nibiru icon. Any unlisted device type keeps the template icon
        // and no description key.
        if (Devices.DeviceType == Devices.Type.Ouya)
        {
            iconSprite.spriteName = cfgEntry.iconOuya;
        }
        else if(Devices.DeviceType == Devices.Type.Apple)
        {
            iconSprite.spriteName = cfgEntry.iconIOS;
        }
        else if (Devices.DeviceType == Devices.Type.Generic)
        {
            iconSprite.spriteName = cfgEntry.iconNibiru;
        }
        else if (Devices.DeviceType == Devices.Type.Nibiru || Devices.DeviceType == Devices.Type.NibiruUnknow)
        {
            iconSprite.spriteName = cfgEntry.iconNibiru;
        }
        else
        {
            CLog.Log("cannot find devices' icon");
            return;
        }

        iconSprite.MakePixelPerfect();
        
        UILocalize desLabel = labelGo.transform.Find("Label").GetComponent<UILocalize>();
        if (desLabel == null)
            return;
        
        // UILocalize resolves this key into the visible text.
        desLabel.key = info.Description;
    }
}
