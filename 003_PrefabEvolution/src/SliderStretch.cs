/*
 * Every frame, in edit mode too, this picks a reference rectangle. It takes the panel's clip area,
 * or the whole screen when the panel does not clip; failing a panel, the widget's scaled bounds;
 * failing both, the camera's pixel rect. The rectangle is rescaled into UIRoot units when needed,
 * then sets the scale of the child named Background along the axes the style chooses. That scale
 * is copied into the slider's full size, and the slider is refreshed only when it changed. Nothing
 * is resized while the attached animation plays or when the style is None.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SliderStretch : MonoBehaviour
{
    public Camera uiCamera;
    public UIWidget widgetContainer;
    public UIPanel panelContainer;
    /// <summary>
    /// Fraction of the reference width and height given to the background; with BasedOnHeight both
    /// parts multiply the height, so the result keeps this vector's aspect.
    /// </summary>
    public Vector2 relativeSize = Vector2.one;
    public Style style;
    private Transform mTrans;
    private UIRoot mRoot;
    private Animation mAnim;
    private UISlider mSlider;

    private void Awake()
    {
        this.mAnim = base.animation;
    }

    private void Start()
    {
        if (this.uiCamera == null)
        {
            this.uiCamera = NGUITools.FindCameraForLayer(base.gameObject.layer);
        }
        this.mRoot = NGUITools.FindInParents<UIRoot>(base.gameObject);
        this.mSlider = base.GetComponent<UISlider>();
        this.mTrans = base.transform.FindChild("Background");
    }

    private void Update()
    {
        // Lets a playing animation own the background scale without being overwritten each frame.
        if (((this.mAnim != null) && this.mAnim.isPlaying) || (this.style == Style.None))
        {
            return;
        }
        Rect region = new Rect();
        if (this.panelContainer != null)
        {
            if (this.panelContainer.clipping == UIDrawCall.Clipping.None)
            {
                region.xMin = -Screen.width * 0.5f;
                region.yMin = -Screen.height * 0.5f;
                region.xMax = -region.xMin;
                region.yMax = -region.yMin;
            }
            else
            {
                Vector4 clipRange = this.panelContainer.clipRange;
                region.x = clipRange.x - (clipRange.z * 0.5f);
                region.y = clipRange.y - (clipRange.w * 0.5f);
                region.width = clipRange.z;
                region.height = clipRange.w;
            }
        }
        else if (this.widgetContainer != null)
        {
            Transform cachedTransform = this.widgetContainer.cachedTransform;
            Vector3 containerScale = cachedTransform.localScale;
            Vector3 localPosition = cachedTransform.localPosition;
            Vector3 relativeSize = (Vector3) this.widgetContainer.relativeSize;
            Vector3 pivotOffset = (Vector3) this.widgetContainer.pivotOffset;
            // Shifts the pivot down by one full height before scaling, so an offset of (0,0)
            // becomes (0,-1) and the region's bottom lies one scaled height below the widget
            // position.
            pivotOffset.y--;
            pivotOffset.x *= this.widgetContainer.relativeSize.x * containerScale.x;
            pivotOffset.y *= this.widgetContainer.relativeSize.y * containerScale.y;
            region.x = localPosition.x + pivotOffset.x;
            region.y = localPosition.y + pivotOffset.y;
            region.width = relativeSize.x * containerScale.x;
            region.height = relativeSize.y * containerScale.y;
        }
        else if (this.uiCamera != null)
        {
            region = this.uiCamera.pixelRect;
        }
        else
        {
            return;
        }
        float width = region.width;
        float height = region.height;
        float pixelSizeAdjustment = (this.mRoot != null) ? this.mRoot.pixelSizeAdjustment : 1f;
        // Converts pixels to virtual UI units: with an active height of 720 and a region 1440
        // high, the ratio is 0.5, so a 2560 by 1440 region becomes 1280 by 720.
        if ((pixelSizeAdjustment != 1f) && (height > 1f))
        {
            float ratio = this.mRoot.activeHeight / height;
            width *= ratio;
            height *= ratio;
        }
        Vector3 localScale = this.mTrans.localScale;
        if (this.style == Style.BasedOnHeight)
        {
            localScale.x = this.relativeSize.x * height;
            localScale.y = this.relativeSize.y * height;
        }
        else
        {
            if ((this.style == Style.Both) || (this.style == Style.Horizontal))
            {
                localScale.x = this.relativeSize.x * width;
            }
            if ((this.style == Style.Both) || (this.style == Style.Vertical))
            {
                localScale.y = this.relativeSize.y * height;
            }
        }
        // Writes only on change, so the transform is not touched every frame.
        if (this.mTrans.localScale != localScale)
        {
            this.mTrans.localScale = localScale;
        }
        Vector2 fullSize = new Vector2(this.mTrans.localScale.x, this.mTrans.localScale.y);
        if (this.mSlider.fullSize != fullSize)
        {
            this.mSlider.fullSize = fullSize;
            // Refreshes the slider immediately so it recomputes against the new full size.
            this.mSlider.ForceUpdate();
        }
    }

    public enum Style
    {
        None,
        Horizontal,
        Vertical,
        Both,
        BasedOnHeight
    }
}
