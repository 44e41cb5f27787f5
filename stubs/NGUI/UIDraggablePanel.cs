// Stand-in for NGUI 2.x UIDraggablePanel: a clipped UIPanel whose contents are scrolled by drags.
// Moving shifts the object and keeps the panel's clip area in place; the horizontal scroll bar
// follows where the clip area stands over the contents' widgets. Touch dragging, momentum and
// bounds restriction do nothing here.
using UnityEngine;

public class UIDraggablePanel : IgnoreTimeScale
{
    // Which axes a drag moves (1 = free, 0 = locked).
    public Vector3 scale = new Vector3(1f, 0f, 0f);
    public UIScrollBar horizontalScrollBar;
    public UIScrollBar verticalScrollBar;
    public bool repositionClipping;

    UIPanel m_panel;

    void Awake()
    {
        m_panel = GetComponent<UIPanel>();
    }

    void Start()
    {
        UpdateScrollbars(true);
    }

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector4 range = panel.clipRange;
            range.x -= relative.x;
            range.y -= relative.y;
            panel.clipRange = range;
        }
        UpdateScrollbars(false);
    }

    public bool RestrictWithinBounds(bool instant)
    {
        return false;
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
    }

    // The bar's size is the share of the contents the clip area shows, its value how far the
    // clip area stands from the contents' left edge to their right one (softness aside); nothing
    // before Awake.
    public void UpdateScrollbars(bool recalculateBounds)
    {
        UIPanel panel = m_panel;
        if (horizontalScrollBar == null || panel == null)
        {
            return;
        }
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
        if (b.max.x <= b.min.x)
        {
            return;
        }
        Vector4 clip = panel.clipRange;
        float extents = clip.z * 0.5f;
        if (panel.clipping == UIDrawCall.Clipping.SoftClip)
        {
            extents -= panel.clipSoftness.x;
        }
        float width = b.max.x - b.min.x;
        float min = Mathf.Clamp01((clip.x - extents - b.min.x) / width);
        float max = Mathf.Clamp01((b.max.x - extents - clip.x) / width);
        float sum = min + max;
        horizontalScrollBar.barSize = 1f - sum;
        horizontalScrollBar.scrollValue = sum > 0.001f ? min / sum : 0f;
    }

    public void Press(bool pressed)
    {
    }

    public void Drag()
    {
    }

    public void Scroll(float delta)
    {
    }
}
