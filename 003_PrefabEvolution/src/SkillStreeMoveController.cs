/*
 * Scrolls a clipped skill-tree panel so a chosen element sits at the vertical center of the view,
 * clamped so the view never goes past the background's top or bottom edge. The bounds are read
 * once in Awake, and OnEnable snaps to trans immediately.
 */
using UnityEngine;

public class SkillStreeMoveController : MonoBehaviour
{
    public UIDraggablePanel dragPanel;
    public UIPanel panel;
    public Transform background;

    private float topPositiony;
    private float bottomPositiony;

    public Transform trans;
    void Awake()
    { 
        topPositiony = background.localPosition.y;
        // The bottom edge is the background's local y minus its y scale, so the background's scale
        // is treated as its height.
        bottomPositiony = topPositiony - background.localScale.y;
    }

    void OnEnable()
    {
        UpdatePosition(trans, true);
    }

    public void UpdatePosition(Transform selected) 
    {
        UpdatePosition(selected, false);
    }

    /// <summary>
    /// With clip center 0, clip height 400, top 500 and a selected y of 600, dy is 600 but is
    /// clamped to 500 - 0 - 200 = 300, so the panel moves down by 300. For negative dy, the lower
    /// limit is the distance from the clip center to the bottom minus the half height.
    /// </summary>
    public void UpdatePosition(Transform selected, bool immediatelly)
    {
        // y 本地的Y的坐标
        Vector4 region = panel.clipRange;
        float y = selected.localPosition.y;
        float halfHeight = region.w / 2;
        float dy = y - region.y;
        if (dy > 0f)
        {
            float maxdy = topPositiony - region.y - halfHeight;
            dy = (maxdy < dy) ? maxdy : dy;
        }
        else if(dy < 0f)
        {
            float maxdy = region.y - bottomPositiony - halfHeight;
            dy = (Mathf.Abs(maxdy) < Mathf.Abs(dy)) ? -maxdy : dy;
        }
        Vector3 pos = dragPanel.transform.localPosition;
        pos.y -= dy;
        // Immediate mode moves the panel and shifts the clip center by the same dy so the content
        // stays aligned; otherwise SpringPanel eases the panel there at strength 30.
        if (immediatelly)
        {
            dragPanel.transform.localPosition = pos;
            Vector4 r = panel.clipRange;
            r.y += dy;
            panel.clipRange = r;
        }
        else
        {
            SpringPanel.Begin(dragPanel.gameObject, pos, 30.0f).onFinished = OnFinished;
        }
    }

    public void OnFinished()
    {

    }
    
}
