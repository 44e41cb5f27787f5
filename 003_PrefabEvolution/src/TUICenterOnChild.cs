/*
 * Scrolls an NGUI draggable panel so a chosen list element comes into view, either instantly or
 * through a SpringPanel. Each recenter method measures the clip window in itemsRoot space and
 * picks the window's left and bottom edges. It clamps those edges inside the bounds of all items
 * and moves the panel by the gap between the new and current window centers. Recenter centers on
 * the element itself; Recenter2 aligns with an earlier element, or hands off to Recenter3 when
 * defaultModel is false.
 */
using UnityEngine;

public class TUICenterOnChild : MonoBehaviour
{
	public UIDraggablePanel dragPanel;
	public UIPanel panel;
	public Transform itemsRoot;
	/// <summary>
	/// Handed to the SpringPanel on each animated recenter; unused when directRecenter is set.
	/// </summary>
	public SpringPanel.OnFinished onFinished;
	public float springStrength = 8f;
	/// <summary>
	/// When false and the panel soft-clips, the softness on each side is taken off the clip size,
	/// so items under the faded border count as outside the view.
	/// </summary>
	public bool ignoreSoftClipSize = true;
	/// <summary>
	/// Recenter2 and Recenter3 look (viewCapacity - 1) / 2 elements back, using integer division: 4
	/// gives 1, 5 gives 2.
	/// </summary>
	public int viewCapacity = 4; //可视列表的大小（个数）
	public bool defaultModel = true;
	/// <summary>
	/// Step by which Recenter3 shrinks the counted height of the leading element.
	/// </summary>
	public float parameter = 125f;   //highlight 图片高度

	public TUICenterOnChild(){}

	/// <summary>
	/// Static, so one setting drives every instance: true jumps at once, false animates.
	/// </summary>
	public static bool directRecenter = false;

	//test
	public void Recenter(UINavigableElement[] elements, int index){
		
		// An index outside the array leaves the panel untouched.
		int count = elements.Length;
		if(index < 0 || index > count - 1)
		{
			return;
		}
		
		Transform dragTransform = dragPanel.transform;
		Transform itemRootTransform = itemsRoot;
			
		// clipRange holds the window center in x,y and its size in z,w, in drag panel space;
		// panelMin and panelMax below are its left and bottom edges.
		Vector4 clipRange = panel.clipRange;
		if(!ignoreSoftClipSize && panel.clipping==UIDrawCall.Clipping.SoftClip){
			clipRange -= new Vector4(0, 0, panel.clipSoftness.x * 2, panel.clipSoftness.y * 2);
		}
		
		var panelMin = clipRange.x - clipRange.z * 0.5f;
		var panelMax = clipRange.y - clipRange.w * 0.5f;
		var panelRight = clipRange.x + clipRange.z * 0.5f;
		var panelTop = clipRange.y + clipRange.w * 0.5f;
		
		Vector3 panelLeftBottom = new Vector3(panelMin, panelMax, 0);
		Vector3 panelRightTop = new Vector3(panelRight, panelTop, 0);
		
		Vector3 panelCenter = new Vector3(clipRange.x, clipRange.y, 0);

		// Bounds of all widgets under itemsRoot in its own space; itemRootMax is the bottom edge.
		Bounds itemRootBounds =  NGUIMath.CalculateRelativeWidgetBounds(itemRootTransform, itemRootTransform);
		
		var itemRootMin = itemRootBounds.min.x;
		var itemRootRight = itemRootBounds.max.x;
		var itemRootTop = itemRootBounds.max.y;
		var itemRootMax = itemRootBounds.min.y;
		
		var itemRootWidth = itemRootRight - itemRootMin;
		var itemRootHeight = itemRootTop - itemRootMax;
		
		// The window corners are taken into itemsRoot space, so the window size can be compared
		// with the item bounds.
		Vector3 panelLeftbottom = TransformUtil.TransformPoint(dragTransform, panelLeftBottom, itemRootTransform);
		Vector3 panelRighttop = TransformUtil.TransformPoint(dragTransform, panelRightTop, itemRootTransform);
		
		float panelWidth = panelRighttop.x - panelLeftbottom.x;
		float panelHeight = panelRighttop.y - panelLeftbottom.y;
		
		Transform centerTransform = elements[index].transform;
		float centerX = CalPlayerX(centerTransform);
		float centerY = CalPlayerY(centerTransform);
		
		// Start from a window centered on the element, then clamp. With a 400 wide window and
		// items spanning 0 to 1000, centerX 100 gives -100, which is raised to 0. centerX 900
		// gives 700, and 700 + 400 passes 1000, so left_ becomes 600.
		float left_ = centerX - panelWidth * 0.5f;
		float bottom_ = centerY - panelHeight * 0.5f;
		
		if(panelWidth >= itemRootWidth){
			left_ = itemRootMin;
		}else if(left_ < itemRootMin){
			left_ = itemRootMin;
		}else if(left_ + panelWidth > itemRootRight){
			left_ = itemRootRight - panelWidth;
		}
		
		// A window taller than the content is pinned to the content's top edge, while a wider one
		// is pinned to its left edge.
		if(panelHeight >= itemRootHeight){
			bottom_ = itemRootTop - panelHeight;
		}else if(bottom_ < itemRootMax){
			bottom_ = itemRootMax;
		}else if(bottom_ + panelHeight > itemRootTop){
			bottom_ = itemRootTop - panelHeight;
		}
		
		float x = left_ + panelWidth * 0.5f;
		float y = bottom_ + panelHeight * 0.5f;
		// The chosen center goes back into drag panel space; delta is how far the clip window must
		// move.
		Vector3 destPosition = TransformUtil.TransformPoint(itemRootTransform, new Vector3(x,y,0), dragTransform);
		Vector3 delta = destPosition - panelCenter;
		// Axes the draggable panel does not scroll, marked by a zero scale component, stay put.
		if(dragPanel.scale.x == 0){
			delta.x = 0;
		}
		if(dragPanel.scale.y == 0){
			delta.y = 0;
		}
		if(dragPanel.scale.z == 0){
			delta.z = 0;
		}
		
		if(directRecenter == true){
			
			// Moving the panel by -delta while shifting clipRange by +delta keeps the window fixed
			// on screen and slides the content under it.
			dragTransform.localPosition = dragTransform.localPosition - delta;
			
			Vector4 clipRange_ = panel.clipRange;
			clipRange_.x += delta.x;
			clipRange_.y += delta.y;
			panel.clipRange = clipRange_;
			
		} else {
			
			SpringPanel springPanel = SpringPanel.Begin(dragPanel.gameObject, dragTransform.localPosition - delta, springStrength);
			springPanel.onFinished = onFinished;
		}
	}

	/// <summary>
	/// Differs from Recenter only in how left_ and bottom_ are first chosen; the clamping and the
	/// move are the same.
	/// </summary>
	public void Recenter2(UINavigableElement[] elements, int index){

		if(!defaultModel){
			Recenter3(elements, index);
			return;
		}

		int count = elements.Length;
		if(index < 0 || index > count - 1)
		{
			return;
		}
		
		Transform dragTransform = dragPanel.transform;
		Transform itemRootTransform = itemsRoot;
		
		Vector4 clipRange = panel.clipRange;
		if(!ignoreSoftClipSize && panel.clipping == UIDrawCall.Clipping.SoftClip){
			clipRange -= new Vector4(0, 0, panel.clipSoftness.x * 2, panel.clipSoftness.y * 2);
		}
		
		var panelMin = clipRange.x - clipRange.z * 0.5f;
		var panelMax = clipRange.y - clipRange.w * 0.5f;
		var panelRight = clipRange.x + clipRange.z * 0.5f;
		var panelTop = clipRange.y + clipRange.w * 0.5f;
		
		Vector3 panelLeftBottom = new Vector3(panelMin, panelMax, 0);
		Vector3 panelRightTop = new Vector3(panelRight, panelTop, 0);
		
		Vector3 panelCenter = new Vector3(clipRange.x, clipRange.y, 0);

		Vector3 panelLeftbottom = TransformUtil.TransformPoint(dragTransform, panelLeftBottom, itemRootTransform);
		Vector3 panelRighttop = TransformUtil.TransformPoint(dragTransform, panelRightTop, itemRootTransform);
		
		float panelWidth = panelRighttop.x - panelLeftbottom.x;
		float panelHeight = panelRighttop.y - panelLeftbottom.y;
		
		
		Bounds itemRootBounds =  NGUIMath.CalculateRelativeWidgetBounds(itemRootTransform, itemRootTransform);
		
		var itemRootMin = itemRootBounds.min.x;
		var itemRootRight = itemRootBounds.max.x;
		var itemRootTop = itemRootBounds.max.y;
		var itemRootMax = itemRootBounds.min.y;
		
		var itemRootWidth = itemRootRight - itemRootMin;
		var itemRootHeight = itemRootTop - itemRootMax;
		
		var centerTransform = elements[index].transform;

		float centerX = CalPlayerX(centerTransform);
		float centerY = CalPlayerY(centerTransform);

		// The element (viewCapacity - 1) / 2 places before the selection leads the view, so the
		// selection sits near the middle. With viewCapacity 4, index 5 leads with element 4; index
		// 0 gives -1, which is raised to 0.
		int changeIndex = index - (viewCapacity - 1) / 2;
		if (changeIndex < 0) {
			changeIndex = 0;
		}

		var changeCenter = elements[changeIndex].transform;
		var changeCenterBound =  NGUIMath.CalculateRelativeWidgetBounds(itemsRoot, changeCenter);

		float left_ = centerX - panelWidth * 0.5f;
		float bottom_ = centerY - panelHeight * 0.5f;

		// A horizontal list puts the view's left edge on the leading element's left edge.
		// Otherwise the view's top edge goes on that element's top edge. When both axes scroll,
		// only the horizontal rule applies.
		if(dragPanel.scale.x != 0){
			left_ = changeCenterBound.min.x;
			bottom_ = centerY - panelHeight * 0.5f;
		} else if(dragPanel.scale.y != 0){
			left_ = centerX - panelWidth * 0.5f;
			bottom_ = changeCenterBound.max.y - panelHeight;
		}
		
		if(panelWidth >= itemRootWidth){
			left_ = itemRootMin;
		}else if(left_ < itemRootMin){
			left_ = itemRootMin;
		}else if(left_ + panelWidth > itemRootRight){
			left_ = itemRootRight - panelWidth;
		}
		
		if(panelHeight >= itemRootHeight){
			bottom_ = itemRootTop - panelHeight;
		}else if(bottom_ < itemRootMax){
			bottom_ = itemRootMax;
		}else if(bottom_ + panelHeight > itemRootTop){
			bottom_ =itemRootTop - panelHeight;
		}
		
		float x = left_ + panelWidth * 0.5f;
		float y = bottom_ + panelHeight * 0.5f;
		Vector3 destPosition = TransformUtil.TransformPoint(itemRootTransform, new Vector3(x,y,0), dragTransform);
		Vector3 delta = destPosition - panelCenter;
		if(dragPanel.scale.x == 0){
			delta.x = 0;
		}
		if(dragPanel.scale.y == 0){
			delta.y = 0;
		}
		if(dragPanel.scale.z == 0){
			delta.z = 0;
		}
		
		if(directRecenter == true){
			
			dragTransform.localPosition = dragTransform.localPosition - delta;
			
			Vector4 clipRange_ = panel.clipRange;
			clipRange_.x += delta.x;
			clipRange_.y += delta.y;
			panel.clipRange = clipRange_;
			
		} else {
			
			SpringPanel springPanel = SpringPanel.Begin(dragPanel.gameObject, dragTransform.localPosition - delta, springStrength);
			springPanel.onFinished = onFinished;
		}

	}

	/// <summary>
	/// Like Recenter2, but on a vertical list it may lower the view so the selected element fits
	/// beside the leading one.
	/// </summary>
	public void Recenter3(UINavigableElement[] elements, int index){

		int count = elements.Length;
		if(index < 0 || index > count - 1)
		{
			return;
		}
		
		Transform dragTransform = dragPanel.transform;
		Transform itemRootTransform = itemsRoot;

		float hParam = parameter;
		
		Vector4 clipRange = panel.clipRange;
		if(!ignoreSoftClipSize && panel.clipping == UIDrawCall.Clipping.SoftClip){
			clipRange -= new Vector4(0, 0, panel.clipSoftness.x * 2, panel.clipSoftness.y * 2);
		}
		
		var panelMin = clipRange.x - clipRange.z * 0.5f;
		var panelMax = clipRange.y - clipRange.w * 0.5f;
		var panelRight = clipRange.x + clipRange.z * 0.5f;
		var panelTop = clipRange.y + clipRange.w * 0.5f;
		
		Vector3 panelLeftBottom = new Vector3(panelMin, panelMax, 0);
		Vector3 panelRightTop = new Vector3(panelRight, panelTop, 0);
		
		Vector3 panelCenter = new Vector3(clipRange.x, clipRange.y, 0);
		
		Vector3 panelLeftbottom = TransformUtil.TransformPoint(dragTransform, panelLeftBottom, itemRootTransform);
		Vector3 panelRighttop = TransformUtil.TransformPoint(dragTransform, panelRightTop, itemRootTransform);
		
		float panelWidth = panelRighttop.x - panelLeftbottom.x;
		float panelHeight = panelRighttop.y - panelLeftbottom.y;
		
		
		Bounds itemRootBounds =  NGUIMath.CalculateRelativeWidgetBounds(itemRootTransform, itemRootTransform);
		
		var itemRootMin = itemRootBounds.min.x;
		var itemRootRight = itemRootBounds.max.x;
		var itemRootTop = itemRootBounds.max.y;
		var itemRootMax = itemRootBounds.min.y;
		
		var itemRootWidth = itemRootRight - itemRootMin;
		var itemRootHeight = itemRootTop - itemRootMax;
		
		var centerTransform = elements[index].transform;
		
		float centerX = CalPlayerX(centerTransform);
		float centerY = CalPlayerY(centerTransform);
		Bounds centerBounds =  NGUIMath.CalculateRelativeWidgetBounds(itemsRoot, centerTransform);
		float centerBoundsSizeY = centerBounds.size.y;
		
		int changeIndex = index - (viewCapacity - 1) / 2;
		if (changeIndex < 0) {
			changeIndex = 0;
		}
		
		var changeCenter = elements[changeIndex].transform;
		var changeCenterBound =  NGUIMath.CalculateRelativeWidgetBounds(itemsRoot, changeCenter);
		
		float left_ = centerX - panelWidth * 0.5f;
		float bottom_ = centerY - panelHeight * 0.5f;
		
		if(dragPanel.scale.x != 0){
			left_ = changeCenterBound.min.x;
			bottom_ = centerY - panelHeight * 0.5f;
		} else if(dragPanel.scale.y != 0){
			left_ = centerX - panelWidth * 0.5f;

			// changeCenterY is the part of the leading element's height still counted as visible.
			float changeCenterY = changeCenterBound.size.y;

			if(hParam > 0){
				// Drops the counted height by parameter until it fits together with the selected
				// element. Example: window 300, selected 200, leading 250, parameter 125; both 450
				// and 325 exceed 300, so the count goes to 125, then 0.
				while(centerBoundsSizeY + changeCenterY > panelHeight){
					changeCenterY -= hParam;
				}
			}

			// extraHeight is the dropped part, 250 in the example, so the view top lands that far
			// below the leading element's top, here on its bottom edge.
			float extraHeight = changeCenterBound.size.y - changeCenterY;
			bottom_ = changeCenterBound.max.y- extraHeight - panelHeight;
		}

		if(panelWidth >= itemRootWidth){
			left_ = itemRootMin;
		}else if(left_ < itemRootMin){
			left_ = itemRootMin;
		}else if(left_ + panelWidth > itemRootRight){
			left_ = itemRootRight - panelWidth;
		}
		
		if(panelHeight >= itemRootHeight){
			bottom_ = itemRootTop - panelHeight;
		}else if(bottom_ < itemRootMax){
			bottom_ = itemRootMax;
		}else if(bottom_ + panelHeight > itemRootTop){
			bottom_ =itemRootTop - panelHeight;
		}
		
		float x = left_ + panelWidth * 0.5f;
		float y = bottom_ + panelHeight * 0.5f;
		Vector3 destPosition = TransformUtil.TransformPoint(itemRootTransform, new Vector3(x,y,0), dragTransform);
		Vector3 delta = destPosition - panelCenter;
		if(dragPanel.scale.x == 0){
			delta.x = 0;
		}
		if(dragPanel.scale.y == 0){
			delta.y = 0;
		}
		if(dragPanel.scale.z == 0){
			delta.z = 0;
		}
		
		if(directRecenter == true){
			
			dragTransform.localPosition = dragTransform.localPosition - delta;
			
			Vector4 clipRange_ = panel.clipRange;
			clipRange_.x += delta.x;
			clipRange_.y += delta.y;
			panel.clipRange = clipRange_;
			
		} else {
			
			SpringPanel springPanel = SpringPanel.Begin(dragPanel.gameObject, dragTransform.localPosition - delta, springStrength);
			springPanel.onFinished = onFinished;
		}
	}

	/// <summary>
	/// Returns the local position, which the recenter methods compare directly with bounds measured
	/// in itemsRoot space.
	/// </summary>
	private float CalPlayerX(Transform t){

		float x = t.localPosition.x;
		return x;
	}
	
	private float CalPlayerY(Transform t){

		float y = t.localPosition.y;
		return y;
	}
		
}
