// Stand-in for NGUI 2.x UIDraggablePanel: a clipped UIPanel whose contents are scrolled by drags.
// Moving shifts the object and keeps the panel's clip area in place; touch dragging, momentum
// and bounds restriction do nothing here.
using UnityEngine;

public class UIDraggablePanel : IgnoreTimeScale
{
    // Which axes a drag moves (1 = free, 0 = locked).
    public Vector3 scale = new Vector3(1f, 0f, 0f);
    public UIScrollBar horizontalScrollBar;
    public UIScrollBar verticalScrollBar;
    public bool repositionClipping;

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
    }

    public bool RestrictWithinBounds(bool instant)
    {
        return false;
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
    }

    public void UpdateScrollbars(bool recalculateBounds)
    {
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
