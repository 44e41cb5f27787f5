/*
 * Slides four UI panels between the positions they have in the scene and configured local targets
 * with iTween, switching a pre-fight screen between an opponent view and a boost view. Awake
 * records the start positions, and OnEnable snaps every panel back to them. Play moves the panels
 * in, hides the preview, swaps the back button, moves controller navigation to group 1 and shows
 * the use button. PlayBack either snaps back at once or tweens back, then restores group 0 and
 * raises OnPlayBackFinished. A state value and an isPlaying flag stop overlapping tweens, and only
 * the left panel's completion callbacks clear that flag.
 */
using UnityEngine;

using Object=UnityEngine.Object;

public class BoostBeforeFightAnimMgr : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Awake, so Instance returns the most recently awoken component and is null before
	/// any Awake.
	/// </summary>
	private static BoostBeforeFightAnimMgr s_instance = null;

	/// <summary>
	/// The left and right panels use easeInOutExpo in both directions, while the top and bottom
	/// panels use easeOutQuad.
	/// </summary>
	public GameObject leftMoveTarget;
	public GameObject rightMoveTarget;
	/// <summary>
	/// Optional. Play deactivates it and topTargetMoveOutComplete reactivates it.
	/// </summary>
	public GameObject disappearWhenPlay;
	/// <summary>
	/// When true, PreviewStage is hidden by Play and shown again by topTargetMoveOutComplete.
	/// </summary>
	public bool whenPlayDisappearPreview;
	public GameObject topMoveInTarget;
	public GameObject bottomMoveInTarget;
	public GameObject smashButton;
	public UISprite backBtn;
	// config
	public Vector3 leftTargetPosition;
	public Vector3 rightTargetPosition;
	public Vector3 topTargetPosition;
	public Vector3 bottomTargetPosition;
	public Vector3 smashButtonTargetPosition;
	
	/// <summary>
	/// Tween durations in seconds. Each one is used for both the move in and the move out of its
	/// panel.
	/// </summary>
	public float leftTargetMoveTime;
	public float rightTargetMoveTime;
	public float topTargetMoveTime;
	public float bottomTargetMoveTime;
	public float smashButtonMoveTime;
	
	/// <summary>
	/// Delays in seconds before each panel starts moving in.
	/// </summary>
	public float leftTargetMoveDelay;
	public float rightTargetMoveDelay;
	public float topTargetMoveDelay;
	public float bottomTargetMoveDelay;
	public float smashButtonMoveDelay;
	
	/// <summary>
	/// Delays in seconds before each panel starts moving back. They replace the move-in delays,
	/// while the durations stay the same.
	/// </summary>
	public float leftTargetMoveOutDelay;
	public float rightTargetMoveOutDelay;
	public float topTargetMoveOutDelay;
	public float bottomTargetMoveOutDelay;
	public float smashButtonMoveOutDelay;
	
	/// <summary>
	/// Local positions captured once by Prepare. They are the destination of both PlayBack modes.
	/// </summary>
	private Vector3 m_leftStartPosition;
	private Vector3 m_rightStartPosition;
	private Vector3 m_topStartPosition;
	private Vector3 m_bottomStartPosition;

	public TUIKey healingControlLabel;
	public GameObject buttonUse;

	/// <summary>
	/// Static, so one handler is shared by all instances. It fires at the end of every PlayBack
	/// that passes its guards, including the immediate one run on each OnEnable. In the animated
	/// case it fires as soon as the tweens are started, not when they finish.
	/// </summary>
	public static System.Action OnPlayBackFinished;

	public static BoostBeforeFightAnimMgr Instance
	{
		get
		{
			return s_instance;
		}
	}
	
	public enum BoostAnimState{
		BoostView,
		OpponentView,
	}
	
	/// <summary>
	/// Starts in OpponentView. Both modes of PlayBack reset it to OpponentView, and Play sets it to
	/// BoostView as soon as the tweens are started.
	/// </summary>
	private BoostAnimState state = BoostAnimState.OpponentView;
	/// <summary>
	/// Set when tweens start and cleared only by the left panel's completion callbacks. For the
	/// guards, an animation therefore lasts the left panel's delay plus its time.
	/// </summary>
	private bool isPlaying = false;
	
	private void Awake()
	{
		s_instance = this;
		// Prepare has to run while the panels are still at their authored positions. Capturing
		// them after a tween had moved a panel would make PlayBack return to the wrong place.
		Prepare();
	}
	
	public bool IsPlaying
	{
		get
		{
			return isPlaying;
		}
	}
	
	public BoostAnimState AnimState
	{
		get
		{
			return state;
		}
	}
	
	private void OnEnable()
	{   
		// Opening the screen always lands in the opponent view with navigation in group 0,
		// whatever state it was left in.
		PlayBack(true);
	}
	
	private void Play()
	{
		
		// A second Play while the boost view is open is ignored. Because state is set before any
		// tween ends, this also rejects repeats during the move in.
		if (this.state == BoostAnimState.BoostView)
		{
			return;
		}
		
		if (this.isPlaying)
		{
			CLog.LogWarning("Boost Animation is playing");
			return;
		}

		if (disappearWhenPlay != null)
						disappearWhenPlay.SetActive (false);
		if (whenPlayDisappearPreview)
			PreviewStage.Instance.Hide ();

		// The four tweens run concurrently, each with its own delay. With islocal the targets are
		// local positions. iTween calls the oncomplete method on this GameObject by its name, so
		// each string must match a method below.
		iTween.MoveTo(leftMoveTarget,iTween.Hash(
		    "position", leftTargetPosition,
        "islocal",true, 
			"time", leftTargetMoveTime,
			"delay", leftTargetMoveDelay,
        "easetype", iTween.EaseType.easeInOutExpo,
        "oncomplete", "leftTargetMoveComplete",
        "oncompletetarget", gameObject));
		
		iTween.MoveTo(rightMoveTarget,iTween.Hash(
		     "position", rightTargetPosition,
        "islocal",true, 
			"time", rightTargetMoveTime,
			"delay", rightTargetMoveDelay,
        "easetype", iTween.EaseType.easeInOutExpo,
        "oncomplete", "rightTargetMoveComplete",
        "oncompletetarget", gameObject));
		
		iTween.MoveTo(topMoveInTarget,iTween.Hash(
		    "position", topTargetPosition,
        "islocal",true, 
			"time", topTargetMoveTime,
			"delay", topTargetMoveDelay,
        "easetype", iTween.EaseType.easeOutQuad,
        "oncomplete", "topTargetMoveComplete",
        "oncompletetarget", gameObject));
		
		iTween.MoveTo(bottomMoveInTarget,iTween.Hash(
		     "position", bottomTargetPosition,
        "islocal",true, 
			"time", bottomTargetMoveTime,
			"delay", bottomTargetMoveDelay,
        "easetype", iTween.EaseType.easeOutQuad,
        "oncomplete", "bottomTargetMoveComplete",
        "oncompletetarget", gameObject));
		
        //selection scene group switch: a game pad's; on a touch screen the focus it moves would select the fight the list last focused
		if (Devices.ControllerType != Devices.ControllerTypes.TouchScreen)
		{
		gameObject.GetComponent<UINavigableScreen>().ExitGroup();
        gameObject.GetComponent<UINavigableScreen>().EnterGroup(1);
		}
		// Set now rather than in a completion callback, so the state reads BoostView for the whole
		// move in.
		this.state = BoostAnimState.BoostView;


		// Playing back restores this sprite and scale in topTargetMoveOutComplete.
		backBtn.spriteName = "back_button";
		backBtn.transform.localScale = new Vector3 (64, 74, 1);
		healingControlLabel.OnFocus (false);
        // The navigable screen's initial group follows the open view: 1 here and 0 after PlayBack.
        GetComponent<UINavigableScreen>().initialGroup = 1;
        buttonUse.SetActive(true);
		this.isPlaying = true;
	}
	
	/// <summary>
	/// When immediately is true, it snaps the panels home with no guards. Otherwise it tweens them
	/// back, but only from a settled BoostView.
	/// </summary>
	private void PlayBack(bool immediately)
	{
		if (immediately)
		{
			leftMoveTarget.transform.localPosition = m_leftStartPosition;
			rightMoveTarget.transform.localPosition = m_rightStartPosition;
			topMoveInTarget.transform.localPosition = m_topStartPosition;
			bottomMoveInTarget.transform.localPosition = m_bottomStartPosition;
			// Play's visual changes are undone only if they might have been applied, meaning the
			// state is BoostView or a tween is running. No tween callback will follow a snap, so
			// the restore method is called directly.
			if (this.state == BoostAnimState.BoostView || this.isPlaying)
			{
				topTargetMoveOutComplete();
			}
			this.isPlaying = false;
			gameObject.GetComponent<UINavigableScreen>().ExitGroup();
        	gameObject.GetComponent<UINavigableScreen>().EnterGroup(0,0,0);
			this.state = BoostAnimState.OpponentView;
		}
		else
		{
			// There is nothing to move back if the boost view was never opened.
			if (this.state == BoostAnimState.OpponentView)
			{
				return;
			}
			
			if (this.isPlaying)
			{
				CLog.LogWarning("Boost Animation is playing");
				return;
			}
			
			// Set before the tweens start and cleared by leftTargetMoveOutComplete.
			this.isPlaying = true;
			iTween.MoveTo(leftMoveTarget,iTween.Hash(
			    "position",m_leftStartPosition,
	        "islocal",true, 
				"time",leftTargetMoveTime,
				"delay", leftTargetMoveOutDelay,
	        "easetype", iTween.EaseType.easeInOutExpo,
	      	"oncomplete", "leftTargetMoveOutComplete",
	        "oncompletetarget", gameObject));
			
			iTween.MoveTo(rightMoveTarget,iTween.Hash(
			    "position", m_rightStartPosition,
	        "islocal",true, 
				"time", rightTargetMoveTime,
				"delay", rightTargetMoveOutDelay,
	        "easetype", iTween.EaseType.easeInOutExpo,
	        "oncomplete", "rightTargetMoveOutComplete",
	        "oncompletetarget", gameObject));
			
			// Play's visual changes are restored when this top tween completes, that is after the
			// top panel's move-out delay plus its time.
			iTween.MoveTo(topMoveInTarget,iTween.Hash(
			    "position", m_topStartPosition,
	        "islocal",true, 
				"time", topTargetMoveTime,
				"delay", topTargetMoveOutDelay,
	        "easetype", iTween.EaseType.easeOutQuad,
	        "oncomplete",  "topTargetMoveOutComplete",
	        "oncompletetarget", gameObject));
			
			iTween.MoveTo(bottomMoveInTarget,iTween.Hash(
			     "position", m_bottomStartPosition,
	         "islocal",true,
				"time", bottomTargetMoveTime,
				"delay", bottomTargetMoveOutDelay,
	        	 "easetype", iTween.EaseType.easeOutQuad,
	        	 "oncomplete", "bottomTargetMoveOutComplete",
	        	 "oncompletetarget", gameObject));
			
			gameObject.GetComponent<UINavigableScreen>().ExitGroup();
        	gameObject.GetComponent<UINavigableScreen>().EnterGroup(0);
		}
		// Shared tail of both branches. The label focus, initial group, use button and callback
		// are all applied immediately, even when the tweens are still running.
		this.state = BoostAnimState.OpponentView;
		healingControlLabel.OnFocus (true);
        GetComponent<UINavigableScreen>().initialGroup = 0;
        buttonUse.SetActive(false);
		if (OnPlayBackFinished != null) {
						OnPlayBackFinished ();
				}
	}
	
	private void leftTargetMoveComplete()
	{
		// The left panel's completion is what ends an animation for the Play guard.
		this.isPlaying = false;
	}
	
	private void rightTargetMoveComplete()
	{
	}

	private void topTargetMoveComplete()
	{
	}
	
	private void bottomTargetMoveComplete()
	{
	}
	
	private void smashButtonMoveComplete()
	{

	}
	
	private void leftTargetMoveOutComplete()
	{
		// Clears the flag set by animated PlayBack, allowing the next Play.
		this.isPlaying = false;
	}
	
	private void rightTargetMoveOutComplete()
	{
	}
	
	/// <summary>
	/// Undoes what Play changed on the back button, the disappearWhenPlay object and the preview.
	/// It is reached from the top panel's move-out tween or directly from immediate PlayBack.
	/// </summary>
	private void topTargetMoveOutComplete()
	{
		backBtn.spriteName = "back_button_02";
		backBtn.transform.localScale = new Vector3 (77, 70, 1);
		if (disappearWhenPlay != null)
						disappearWhenPlay.SetActive (true);
		if (whenPlayDisappearPreview)
		{
			PreviewStage.Instance.Show();
		}
	}
	
	private void bottomTargetMoveOutComplete()
	{
	}
	
	private void smashButtonMoveOutComplete()
	{

	}

	private void Prepare()
	{
		m_leftStartPosition = leftMoveTarget.transform.localPosition;
		m_rightStartPosition = rightMoveTarget.transform.localPosition;
		m_topStartPosition = topMoveInTarget.transform.localPosition;
		m_bottomStartPosition = bottomMoveInTarget.transform.localPosition;
	}
	
	//test code
	[ContextMenu("do play")]
	public void DoPlay()
	{
		// Play and PlayBack are private. These ContextMenu entries let them be run from the
		// component's menu in the Unity editor.
		Play();
	}
	
	[ContextMenu("do play back")]
	public void DoPlayBack()
	{
		PlayBack(false);
	}
}
