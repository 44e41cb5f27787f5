// Stand-in for NGUI 2.x UITable: stacks its active children by their widget bounds, top to
// bottom, in the given number of columns (0 = one column).
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public int columns;
    public Vector2 padding;
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        Transform t = transform;
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                children.Add(child);
            }
        }

        int perRow = columns > 0 ? columns : 1;
        float y = 0f;
        for (int start = 0; start < children.Count; start += perRow)
        {
            float x = 0f;
            float rowHeight = 0f;
            for (int i = start; i < start + perRow && i < children.Count; i++)
            {
                Transform child = children[i];
                Bounds b = NGUIMath.CalculateRelativeWidgetBounds(child);
                Vector3 pos = child.localPosition;
                pos.x = x + padding.x - b.min.x * child.localScale.x;
                pos.y = y - padding.y - b.max.y * child.localScale.y;
                child.localPosition = pos;
                // Each child starts where the previous one in its row ended, so columns need not
                // line up; NGUI's UITable gives each column its widest cell's width.
                x += b.size.x * child.localScale.x + padding.x * 2f;
                rowHeight = Mathf.Max(rowHeight, b.size.y * child.localScale.y + padding.y * 2f);
            }
            y -= rowHeight;
        }
    }
}
