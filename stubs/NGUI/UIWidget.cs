// Stand-in for NGUI 2.x UIWidget: base of labels, sprites and textures; holds colour, alpha and
// depth (nothing is drawn). Its area is relativeSize scaled by the transform, placed by pivotOffset.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
    public Vector2 relativeSize = Vector2.one;
    // Offset of the area's top-left corner from the pivot, in relativeSize units (centre pivot).
    public Vector2 pivotOffset = new Vector2(-0.5f, 0.5f);

    public float alpha
    {
        get { return color.a; }
        set
        {
            Color c = color;
            c.a = value;
            color = c;
        }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    public virtual void MakePixelPerfect()
    {
    }
}
