// Stand-in for NGUI 2.x UIPanel: holds its alpha and clipping settings (nothing is drawn).
// clipRange is (centre x, centre y, width, height) in the panel's local space.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector4 clipRange;
    public Vector2 clipSoftness = new Vector2(40f, 40f);
}
