// Stand-in for NGUI 2.x UIScrollBar: holds its 0..1 scroll position and bar size and calls
// onChange when either changes (nothing is drawn).
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
    public delegate void OnScrollBarChange(UIScrollBar sb);

    public OnScrollBarChange onChange;
    public float alpha = 1f;

    float m_scroll;
    float m_size = 1f;

    public float scrollValue
    {
        get { return m_scroll; }
        set { Change(ref m_scroll, value); }
    }

    public float barSize
    {
        get { return m_size; }
        set { Change(ref m_size, value); }
    }

    void Change(ref float field, float value)
    {
        float v = Mathf.Clamp01(value);
        if (v == field)
        {
            return;
        }
        field = v;
        if (onChange != null)
        {
            onChange(this);
        }
    }
}
