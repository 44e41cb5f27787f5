/*
 * Exposes static Show, Hide and IsVisible calls backed by the single live instance. When no
 * instance exists, each call does nothing or reports hidden.
 */
using UnityEngine;

public class ButtonSpecialAttackArea : MonoBehaviour
{
    private bool m_visible = false;
    
    /// <summary>
    /// Set in Awake and cleared in OnDestroy. A later Awake replaces an earlier instance.
    /// </summary>
    static ButtonSpecialAttackArea s_instance = null;
    
    public static bool IsVisible
    {
        get
        {
            return s_instance == null ? false : s_instance.m_visible;
        }
    }
    
    public static void Show(FightRuntimeInfo info)
    {
        if (s_instance == null)
            return;
        
        s_instance.ActiveSpecialButtons(info);
    }
    
    public static void Hide()
    {
        if (s_instance == null)
            return;
        
        s_instance.InactiveSpecialButtons();
    }
    
    void Awake()
    {
        s_instance = this;
    }
    
    void OnDestroy()
    {
        s_instance = null;
    }
    
    /// <summary>
    /// Only the visibility flag changes here. The info is not read, and no children are activated.
    /// </summary>
    private void ActiveSpecialButtons(FightRuntimeInfo info)
    {
        m_visible = true;
    }
    
    /// <summary>
    /// Every child object is deactivated, not just marked hidden.
    /// </summary>
    private void InactiveSpecialButtons()
    {
        m_visible = false;
        for (int i = 0; i < transform.childCount; ++i)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
