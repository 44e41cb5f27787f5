// Stand-in for NGUI 2.x TweenColor: tweens the colour of its own UIWidget, else of the widgets
// below it.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget[] m_widgets;

    public Color color
    {
        get
        {
            FindTargets();
            return m_widgets.Length > 0 ? m_widgets[0].color : Color.white;
        }
        set
        {
            FindTargets();
            foreach (UIWidget widget in m_widgets)
            {
                widget.color = value;
            }
        }
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
        comp.from = comp.color;
        comp.to = color;
        return comp;
    }

    protected override void OnUpdate(float factor)
    {
        color = Color.Lerp(from, to, factor);
    }

    /// <summary>
    /// Only UIWidgets are tinted here; NGUI's TweenColor also tints the object's renderer material
    /// or light.
    /// </summary>
    void FindTargets()
    {
        if (m_widgets != null)
        {
            return;
        }
        UIWidget own = GetComponent<UIWidget>();
        m_widgets = own != null ? new UIWidget[] { own } : GetComponentsInChildren<UIWidget>(true);
    }
}
