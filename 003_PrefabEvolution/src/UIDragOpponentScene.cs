/*
 * Turns a horizontal drag into a one-step move between opponents. Presses and drags are forwarded
 * to a UIDraggablePanel. Once the accumulated horizontal distance passes dragLimit,
 * ScreenOpponentMgr is told which way to move and the drag ends. FoceToNext and FoceToPrevious
 * produce the same move without a drag.
 */
using UnityEngine;

public class UIDragOpponentScene : MonoBehaviour {
	
	#region property
	// Enable dragging or not

	public bool dragEnable;
	
	[SerializeField] 
	[HideInInspector] 
	private UIPanel panel;

	public UIDraggablePanel draggablePanel;
	
	private float dragWidth;
	
	public float dragLimit = 50;
	
	#endregion
	
	
	#region fuction
	
	void Awake ()
	{
		// panel is a hidden serialized reference: if set, Awake derives draggablePanel from it,
		// adding the component when absent, and then clears it. Start falls back to searching the
		// parents.
		if (panel != null)
		{		
			if (draggablePanel == null)
			{
				draggablePanel = panel.GetComponent<UIDraggablePanel>();
				
				if (draggablePanel == null)
				{
					draggablePanel = panel.gameObject.AddComponent<UIDraggablePanel>();
				}			
			}
			
			panel = null;
		}
	}
	
	void Start ()
	{			
		if (draggablePanel == null)
		{
			draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		}
	}
	
	void OnPress (bool pressed)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
		{
		    // Acts only when the pressed state changes, and resets the accumulated width at each
		    // start and end of a drag.
		    if (pressed != dragEnable)
		    {
    		    dragEnable = pressed;
    		    
    		    dragWidth = 0f;
    		    
    			draggablePanel.Press(pressed);
		    }
		}
	}
	
	public void FoceToNext()
	{
	    if (dragEnable)
	    {
	        // While dragging, feeds a synthetic delta of dragLimit+1 (51 by default) to the left;
	        // starting from zero width, this alone crosses the limit.
	        OnDrag(new Vector2(-dragLimit-1,0));
	    }
	    else
	    {
	        ScreenOpponentMgr.Instance.SetTargetCenter(true);
	    }
	}
	
    public void FoceToPrevious()
    {
        if (dragEnable)
        {
            OnDrag(new Vector2(dragLimit+1,0));
        }
        else
        {
            ScreenOpponentMgr.Instance.SetTargetCenter(false);
        }
    }
    
    void OnDrag (Vector2 delta)
    {
    	if (!dragEnable)
    	{
    		return;
    	}
    	
        dragWidth += delta.x;
        
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
		{			
			draggablePanel.Drag();
		}
		
        // Leftward motion counts as next: deltas of -30 and -25 sum to -55, which exceeds 50 and
        // calls SetTargetCenter(true). OnPress(false) then ends the drag, so one press yields at
        // most one move.
        if ( Mathf.Abs(dragWidth) > dragLimit)
        {
            ScreenOpponentMgr.Instance.SetTargetCenter(dragWidth < 0);
	        OnPress(false);
        }
    }
		
	void OnScroll (float delta)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
		{
			draggablePanel.Scroll(delta);
		}
	}	
	#endregion
}
