/*
 * Makes a text field focusable within a group that shares one selected index through FeedbackMgr.
 * Clicking focuses it, records its index and makes it NGUI's selected object, while a selection
 * change to any other index drops its focus. It also keeps an optional scroll bar at the end of
 * the text when the label grows taller than the panel's clip height.
 */
using UnityEngine;

public class InputTrigger : MonoBehaviour {
	public UISprite focuseMark;
	public UILabel inputLabel;
    public UIScrollBar scrollBar;
    public GameObject controLabel;
    public UIPanel panel;
    public string normalValue = "opponent_selection_right_ownericon_frame_02";
    public string focusValue = "opponent_selection_right_ownericon_frame";
    private float mbarSize;
	void Awake()
	{
		if( scrollBar != null )
        {
            mbarSize = scrollBar.barSize;
		    scrollBar.onChange += OnScrollBarChanged;
        }
        FeedbackMgr.Instance.onSelectedChanged += OnSelectedChanged;
    }
	
	public int index;
	
	void OnSelectedChanged( int fromIndex, int toIndex )
	{
		if( toIndex == index )
		{
			return;
		}
		
		OnFocus( false );
	}
	
	void OnDestroy()
	{
        if (scrollBar != null)
        {
		    scrollBar.onChange -= OnScrollBarChanged;
        }
		FeedbackMgr.Instance.onSelectedChanged -= OnSelectedChanged;
	}

    void OnScrollBarChanged(UIScrollBar sb)
    {
        // Only a change in bar size, as when the text grows, triggers a recalculation; the Invoke
        // with zero delay defers it rather than running it inside the scroll bar's callback.
        if (sb.barSize == mbarSize) return;
        mbarSize = sb.barSize;
        this.Invoke("UpdateScrollBar", 0);
    }

    void OnFocus(bool focuse)
    {
        if (!focuse)
        {
            gameObject.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
            UICamera.selectedObject = null;
        }
        else {
            FeedbackMgr.Instance.SelectedIndex = index;
        }
        
        if (focuseMark != null)
		{
            UIUtil.SetSprite(focuseMark, focuse ? focusValue : normalValue, normalValue);
		}
    }
    void OnConfirm()
    {
        if (controLabel != null)
        {
            controLabel.SetActive(false);
        }
        if (UICamera.selectedObject == gameObject)
        {
            return;
        }
        UpdateScrollBar();
        UICamera.selectedObject = gameObject;
    }

    void OnClick()
    {
        OnFocus(true);
        OnConfirm();
    }

    void UpdateScrollBar()
    {
        if (scrollBar == null)
        {
            return;
        }

        float rangeH = panel.clipRange.w;
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(panel.transform, inputLabel.transform);
        // For example, a 100-high clip and a 140-high label scroll to the end (1); a 60-high label
        // shows from the start (0).
        if (bounds.size.y >= rangeH)
        {
            scrollBar.scrollValue = 1;
        }
        else
        {
            scrollBar.scrollValue = 0;
        }
    }
}
