/*
 * Drives the opponent map screen. It tracks the selected SceneMap and raises an event on each
 * change, and it maps a class division number to a navigation section, element and effect offset.
 * When the screen finishes appearing, it moves navigation focus into the last section group. It
 * also plays the unlock effect on a division's map, once its gate in Check allows it.
 */
using System;
using UnityEngine;

public class ScreenMap : MonoBehaviour
{
	[Serializable]
	public class ClassDivisionMap
	{
		public SceneDivision division;

		public int classDivision;

		public int sectionIndex;

		public int elementIndex;

		public Vector3 offset;
	}

	public ClassDivisionMap[] classDivisionMap;

	public Action onMapScreenAppearFinished;


	public delegate void onSelectedSceneMapChangedHandle(SceneMap from,SceneMap to);
	/// <summary>
	/// Raised with the old and the new map before the field changes.
	/// </summary>
	public event onSelectedSceneMapChangedHandle onSelectedSceneMapChanged;

	public static Action screenMapClose;

	public bool isTutorial = false;

	private static ScreenMap m_instance;

	public AnimationCurve animationCurve1;
	public AnimationCurve animationCurve2;
	/// <summary>
	/// Default curve, used for the locked icon's scale tween.
	/// </summary>
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe[]
	{
		new Keyframe(0f, 0f, 0f, 1f),
		new Keyframe(1f, 1f, 1f, 0f)
	});
	public float effectTime = 0.2f;
	public float scaleParameter = 1.2f;

	public int classDivision;

	public GameObject divisionUnlockedEffect;

	public UIStretch blackBackground;

	public UIStretchBaseOnWidth backgroundScale;

	//current choosen map;
	public SceneMap m_currentMap;
	public SceneMap CurrentMap {
		get { return m_currentMap; }
		set {
			// Assigning the current value again raises no event.
			if(m_currentMap == value) return;
			if(onSelectedSceneMapChanged != null) {
				onSelectedSceneMapChanged(m_currentMap,value);
			}
			m_currentMap = value;
			// In tutorial mode every real change is also passed to the tutorial division logic.
			if(isTutorial) TutorialOpponentDivision.TutorialMapDivision(m_currentMap);
		}
	}

	public static ScreenMap Instacne {
		get { return m_instance; }
	}

	#region unity interface

	void Awake()
	{
		m_instance = this;
	}

	void OnEnable()
	{
		blackBackground.ForceUpdate();
		backgroundScale.Awake();
		// Reset through the field, not the property, so reopening the screen fires no change
		// event.
		m_currentMap = null;
	}

	public void OnMapScreenAppearFinished()
	{
		ClassDivisionMap sceneIndex = GetSceneIndex(classDivision);
		UINavigableScreen navigableScreen = ScreenOpponentMgr.Instance.uinavigableScreen;
		if(navigableScreen != null) {
			// The last section group is both the initial group and the one entered.
			navigableScreen.initialGroup = navigableScreen.sectionGroups.Length-1;
			// With no row for classDivision, section 0 and element -1 are entered.
			if(sceneIndex == null) navigableScreen.EnterGroup(navigableScreen.sectionGroups.Length-1,0,-1,true,true);
			else navigableScreen.EnterGroup(navigableScreen.sectionGroups.Length-1,sceneIndex.sectionIndex,sceneIndex.elementIndex,true,true);
		}
		if(onMapScreenAppearFinished != null) {
			onMapScreenAppearFinished();
		}
	}

	void OnDisable()
	{
		// Tutorial mode lasts only until the screen is disabled.
		isTutorial = false;
		if(screenMapClose != null) {
			screenMapClose();
		}
	}
	#endregion

	/// <summary>
	/// Linear search that returns the first row with a matching classDivision, or null when the
	/// array is null, empty or has no match.
	/// </summary>
	public ClassDivisionMap GetSceneIndex(int classDivision)
	{
		if(classDivisionMap == null || classDivisionMap.Length == 0) {
			return null;
		}
		for(int i=0; i<classDivisionMap.Length;++i) {
			if(classDivisionMap[i].classDivision == classDivision) {
				return classDivisionMap[i];
			}
		}
		return null;
	}

	public void UnlockedEffect(SceneMap map)
	{
		// The effect plays only when Check allows it and a row exists for the map's relative class
		// division.
		if(!Check(map)) {
			return;
		}
		ClassDivisionMap divisionMap = GetSceneIndex(map.relativeClassDivision);
		if(divisionMap == null) {
			return;
		}
		GameObject effect = (GameObject)GameObject.Instantiate(divisionUnlockedEffect);
		Transform transform = effect.transform;
		transform.parent = map.transform;
		effect.layer = LayerMask.NameToLayer("UI(Opponent)");
		effect.SetActive(true);
		transform.localScale = Vector3.one;
		transform.localPosition = Vector3.zero+ divisionMap.offset;
		// The effect grows to three times its size over effectTime, 0.2 seconds by default.
		TweenScale.Begin(effect,effectTime,Vector3.one*3);
		// The locked icon scales to the map's scale times scaleParameter, so a scale of 1 becomes
		// 1.2 by default.
		TweenScale scaleTween =  TweenScale.Begin(map.iconLocked,effectTime,map.transform.localScale*scaleParameter);
		scaleTween.animationCurve = animationCurve;
		TweenAlpha tweenAlpha = 	TweenAlpha.Begin(map.iconLocked,effectTime,0);
		tweenAlpha.animationCurve = animationCurve1;
		// When the fade ends, OnFinished hides the locked icon of the current map.
		tweenAlpha.onFinished = this.OnFinished;
		m_currentMap.icon.SetActive(true);
	}

	public void OnFinished(UITweener tween)
	{
		m_currentMap.iconLocked.SetActive(false);
	}

	public bool Check(SceneMap map)
	{
		PlayerDataMgr dataMgr = PlayerDataMgr.Instance;
		bool result = false;
		// Each division is gated on beating the previous division's boss while its first overview
		// script mark is not over; Alpha and any other division return false.
		switch (map.division) {
		case SceneDivision.Beta:
			result = dataMgr.GetEventFlag(TutorialEventFlag.FirstBeatAlphaBoss) && !ScriptMarkMgr.IsOver(ScriptMark.BetaFirstOverView);
			break;
		case SceneDivision.Gamma:
			result = dataMgr.GetEventFlag(TutorialEventFlag.FirstBeatBetaBoss) && !ScriptMarkMgr.IsOver(ScriptMark.GameFirstOverView);
			break;			
		case SceneDivision.Delta:
			result = dataMgr.GetEventFlag(TutorialEventFlag.FirstBeatGammaBoss) && !ScriptMarkMgr.IsOver(ScriptMark.DeltaFirstOverView);
			break;
		case SceneDivision.Champions:
			result = dataMgr.GetEventFlag(TutorialEventFlag.FirstBeatDeltaBoss) && !ScriptMarkMgr.IsOver(ScriptMark.ChampionsFirstOverView);
			break;
		}
		return result;
	}
}
