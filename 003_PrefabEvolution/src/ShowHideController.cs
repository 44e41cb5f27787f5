/*
 * Shows and hides its GameObject either at once or by tweening the Y scale with iTween, tracking a
 * four-value state and raising an event at each stage. iTween calls UpdateSize on every step and
 * ShowFinish or HideFinish on completion by method name, so renaming those methods stops the
 * animation callbacks. Finishing a hide destroys the GameObject, so each instance can be hidden
 * only once.
 */
using UnityEngine; 

public class ShowHideController : MonoBehaviour 
{
	public enum Type
	{
		Direct,
		Scale,
	}
	
	public enum State
	{
		ShowStart,
		ShowFinish,
		HideStart,
		HideFinish,
	}
	
	public Type m_type = Type.Scale;
	public float m_startScale = 0.01f;
	public float m_showTime	  = 0.2f;
	public float m_hideTime	  = 0.2f;
	
	
    public delegate void OnShowStartHandler();  
    public event OnShowStartHandler OnShowStart;
	
	
    public delegate void OnShowFinishHandler();  
    public event OnShowFinishHandler OnShowFinish;
	
	
    public delegate void OnHideStartHandler();  
    public event OnHideStartHandler OnHideStart;
	
	
    public delegate void OnHideFinishHandler();  
    public event OnHideFinishHandler OnHideFinish;
 	
		
    public delegate void OnUpdateSizeHandler();  
    public event OnUpdateSizeHandler OnUpdateSize;
 	
	
	/// <summary>
	/// Starts as HideFinish, so the first non-forced Show plays the show animation.
	/// </summary>
	State m_state = State.HideFinish;
	
	
	void Start()
	{
	}
	
	
	public State GetState()
	{
		return m_state;
	}
	
	
	/// <summary>
	/// Without force, a Show while the object is already showing or mid-show only raises
	/// OnShowStart again and does not restart the tween.
	/// </summary>
	public void Show(bool force)
	{
		if (force)
		{
			ShowStart();
		}
		else
		{
			if (IsInHideState())
			{
				ShowStart();
			}
			else
			{
				if (OnShowStart!=null)
				{
					OnShowStart();
				}
			}
		}
	}
	
	
	public void Hide(bool force)
	{
		if (force)
		{
			HideStart ();
		}
		else
		{	
			if (!IsInHideState())
			{
				HideStart ();
			}
			else
			{
				if (OnHideStart!=null)
				{
					OnHideStart();	
				}
			}
		}
	}
	
	
	bool IsInHideState()
	{
		bool inHideState = false;
		switch (m_state)
		{
		case State.HideStart:
		case State.HideFinish:
			inHideState = true;
			break;
		}
		
		return inHideState;
	}
	
	
	void ShowStart()
	{
		if (m_type==Type.Scale)
		{
			// Y is set to the start scale before the object is activated, so it never draws at
			// full height before it grows.
			transform.localScale = new Vector3 (1,m_startScale,1);
			iTween.ValueTo(gameObject, iTween.Hash("from" , m_startScale,
					"to", 1, "time" ,m_showTime ,"easetype",  iTween.EaseType.linear, 
					"onupdate","UpdateSize","oncomplete", "ShowFinish"));	
				
			gameObject.SetActive(true);
		}
		else if (m_type==Type.Direct)
		{
			gameObject.SetActive(true);
		}
        m_state = State.ShowStart;
		
		if (OnShowStart!=null)
		{
			OnShowStart();	
		}
	}
	
	
	void ShowFinish()
	{
		m_state = State.ShowFinish;
		
		if (OnShowFinish!=null)
		{
			OnShowFinish();	
		}
	}
	
	
	void HideStart()
	{
		if (m_type==Type.Scale)
		{
			
			// Starts from the current Y, so hiding in the middle of a show shrinks from the height
			// already reached.
			iTween.ValueTo(gameObject, iTween.Hash("from" , transform.localScale.y,
				"to",  m_startScale, "time" ,m_hideTime ,"easetype", iTween.EaseType.linear, 
				"onupdate","UpdateSize","oncomplete", "HideFinish"));
			
		    m_state = State.HideStart;
			
			if (OnHideStart!=null)
			{
				OnHideStart();	
			}
		}
		else if (m_type==Type.Direct)
		{
			// Direct hides skip the HideStart state and the OnHideStart event.
			HideFinish();
		}
	}
	
	
	void HideFinish()
	{
		DestroyImmediate(gameObject);
		
		m_state = State.HideFinish;
		
		if (OnHideFinish!=null)
		{
			OnHideFinish();	
		}
	}
	
	
	void UpdateSize(float val)
	{
		Vector3 scale = transform.localScale;
		scale.y = val;
		transform.localScale = scale;
		
		if (OnUpdateSize!=null)
		{
			OnUpdateSize();	
		}
	}
}
