/*
 * One selectable scene on the map screen. It shows a locked icon from the player's class division
 * and animates a mark on focus changes. Focus or a click makes it ScreenMap's CurrentMap, and
 * clicking the map that is already current skips to its target screen. When ScreenMap reports a
 * selection change, every map other than the new one drops its mark. MarkEffect sets the mark at
 * once or tweens its x scale and alpha, and OnMarkScaleFinished then syncs mark and icon with
 * focused.
 */
using UnityEngine;

public class SceneMap : MonoBehaviour
{	
	public SceneDivision division;
	
	public SceneTag sceneTag;
	
	public GameObject mark;
	
	public Vector3 appearPosition;
	
	public Vector3 disappearPosition;

	public GameObject icon;

	public GameObject iconLocked;

	public int relativeClassDivision;

	public bool lockedState = false;

	public bool focused = false;

	public UITweener.Method method = UITweener.Method.EaseIn;

	public float duration = 0.3f;

	public Vector3 tutorialBlackScale = new Vector3(4500,3500, 0);
	
	public Vector3 tutorialBlackPositionOffset = Vector3.zero;

	void OnEnable()
	{
		MarkEffect(false, true);

		int classDivision = PlayerDataMgr.Instance.ClassDivision;
		
		// Lock state is set from class division only when the map screen's Check returns false for
		// this map; otherwise the locked icon keeps its state.
		if(!ScreenOpponentMgr.Instance.screenMap.Check(this))
		 SetState(classDivision >= relativeClassDivision);
	}

	void Awake()
	{
		ScreenMap.Instacne.onSelectedSceneMapChanged += OnSelectedSceneMapChanged;

		ScreenMap.Instacne.onMapScreenAppearFinished += OnMapScreenAppearFinished;
	}

	void OnDestroy()
	{
		ScreenMap.Instacne.onSelectedSceneMapChanged -= OnSelectedSceneMapChanged;

		ScreenMap.Instacne.onMapScreenAppearFinished -= OnMapScreenAppearFinished;
	}

	void OnMapScreenAppearFinished()
	{
		ScreenMap.Instacne.UnlockedEffect(this);
	}

	void OnSelectedSceneMapChanged(SceneMap from, SceneMap to)
	{
		if(to == this) return;

		MarkEffect(false,false);
	}

	public void OnFocus(bool focuse)
	{
		if(focuse)
		{			
			MarkEffect(true,false);
			
			ScreenMap.Instacne.CurrentMap = this;
		}
	}
			
	public void OnClick()
	{	
		SoundMgr.PlayClickButtonSound();

		if(ScreenMap.Instacne.CurrentMap == this)
		{
			ScreenOpponentMgr.Instance.SkipToTargetScreen(this);
			
			return ;
		}
		
		MarkEffect(true,false);

		ScreenMap.Instacne.CurrentMap = this;
	}

	void MarkEffect(bool focuse, bool immediately)
	{
		// Returns early when already in the requested state, so repeated focus does not restart
		// the tween.
		if (focuse == focused) return;

		// When unfocusing, mark and icon stay visible until the tween finishes; an immediate
		// unfocus hides only the mark.
		if(focuse) 
		{
			mark.SetActive(focuse);

			icon.SetActive(focuse);
		}

		focused = focuse;
		
		// Only x changes: focused gives (1,1,1) and unfocused (0.001,1,1), collapsing the mark
		// horizontally.
		Vector3 scale = (Vector3.right * (focuse ? 1 : 0.001f)) + Vector3.one - Vector3.right;
		
		if(immediately)
		{
			mark.transform.localScale = scale;

			mark.SetActive(focuse);
		}
		else
		{

			TweenScale tween = TweenScale.Begin(mark,duration,scale);

			tween.method = method;

			// Growing and shrinking use different curves from ScreenMap.
			tween.animationCurve = focuse ? ScreenMap.Instacne.animationCurve : ScreenMap.Instacne.animationCurve1;

			tween.eventReceiver = gameObject;

			tween.callWhenFinished = "OnMarkScaleFinished";

            TweenAlpha.Begin(mark, duration, focuse ? 1: 0);
		}
	}

	public void OnMarkScaleFinished()
	{
		mark.SetActive(focused);

		icon.SetActive(focused);
	}

	void SetState(bool unlocked)
	{
		iconLocked.SetActive(!unlocked);
	}

	public void OnDisable()
	{
		// OnEnable's immediate unfocus never shows it again; it reappears only when the map
		// regains focus.
		icon.SetActive(false);
	}
}
