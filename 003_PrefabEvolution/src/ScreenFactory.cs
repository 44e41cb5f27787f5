/*
 * Keeps a table of UI screens, each set in the editor with a Resources path, and builds one
 * GameObject per screen on demand. Awake registers the singleton and indexes uiElements by id.
 * LoadElement loads the prefab once and caches it, then puts an instance under the first root on
 * the prefab's layer and caches that too. LoadElementAsync stores a single pending request in
 * fields, and LoadElementAsyncProcess completes it through LoadElement. IncRef and DecRef count
 * users per screen, and UnloadUnused drops cached prefabs whose count is not above zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScreenFactory : MonoBehaviour
{
	public const string TAG_DESTROY_ON_HIDE = "DestroyOnHide";

	private const string LOG_TAG = "[ScreenFactory]";
	/// <summary>
	/// Set by Awake, so with several factories the last one awakened is returned by Instance.
	/// </summary>
	private static ScreenFactory m_instance;
	// Editor Data
	public UIElement[] uiElements;
	public GameObject[] uiRoots;
	// Runtime Data
	private Dictionary<UIObjects.UIScreen, UIElement> m_elementDict;
	/// <summary>
	/// Pending async request: m_loadScreenAsync equal to None means no load is pending.
	/// </summary>
	private ElementLoadedHandler m_loadScreenAsyncOnLoaded = null;
	private object m_loadScreenAsyncPassby = null;
	private UIObjects.UIScreen m_loadScreenAsync = UIObjects.UIScreen.None;

	public static ScreenFactory Instance {
		get { return m_instance; }
	}

	#region UnityInterface
	void Awake()
	{
		m_instance = this;

		CreateElementDictionary();
	}
	#endregion

	#region Function
	private void CreateElementDictionary()
	{
		m_elementDict = new Dictionary<UIObjects.UIScreen, UIElement>();
		foreach(UIElement element in uiElements) {
			// A duplicate id makes Dictionary.Add throw, which stops the rest of Awake.
			m_elementDict.Add (element.id, element);
		}
	}

	public void LoadElementAsync(UIObjects.UIScreen screen)
	{
		LoadElementAsync(screen, null);
	}

	public void LoadElementAsync(UIObjects.UIScreen screen, ElementLoadedHandler onLoaded)
	{
		LoadElementAsync(screen, onLoaded, null);
	}

	public void LoadElementAsync(UIObjects.UIScreen screen, ElementLoadedHandler onLoaded, object passby)
	{
		if(screen == UIObjects.UIScreen.None) {
			CLog.LogError("Invalid screen to load: " + screen);
			return;
		}
		// Only one request may be pending, so a second call is logged and dropped rather than
		// queued.
		if(m_loadScreenAsync != UIObjects.UIScreen.None) {
			CLog.LogError("Another LoadScreenAsync is in process: " + m_loadScreenAsync + ". Not able to LoadScreenAsync: " + screen);
			return;
		}
		m_loadScreenAsync = screen;
		m_loadScreenAsyncOnLoaded = onLoaded;
		m_loadScreenAsyncPassby = passby;

		StartCoroutine("LoadElementAsyncProcess");
	}

	private void LoadElementAsyncProcess()
	{
		UIObjects.UIScreen screen = m_loadScreenAsync;
		GameObject screenObj = LoadElement(screen);
		// Cleared before the callback runs, so the callback can start a new load.
		m_loadScreenAsync = UIObjects.UIScreen.None;
		if(m_loadScreenAsyncOnLoaded != null) {
			// The handler and passby are copied and the fields cleared first, so a request started
			// inside onLoaded is not wiped afterwards.
			ElementLoadedHandler onLoaded = m_loadScreenAsyncOnLoaded;
			object passby = m_loadScreenAsyncPassby;
			m_loadScreenAsyncOnLoaded = null;
			m_loadScreenAsyncPassby = null;
			onLoaded(screenObj, passby);
		}
	}

	private UIElement GetElement(UIObjects.UIScreen id)
	{
		// Null before Awake has run, so every lookup fails until then.
		if(m_elementDict == null) {
			return null;
		}
		UIElement element = null;
		if(!m_elementDict.TryGetValue(id, out element)) {
			return null;
		}
		return element;
	}

	public GameObject LoadElement(UIObjects.UIScreen id, bool useInstance = true)
	{
		UIElement element = GetElement(id);
		if(element == null) {
			CLog.LogError("UI element cfg not found: \"" + id + "\"");
			return null;
		}
		// With useInstance false a fresh instance is always made, and it replaces the cached one.
		if(useInstance && element.createdInstance != null) {
			return element.createdInstance;
		}
		// Load prefab if needed
		if(element.loadedPrefab == null) {
			GameObject prefab = Resources.Load(element.prefab, typeof(GameObject)) as GameObject;
			if(prefab == null) {
				CLog.LogError("UI element prefab not found: \"" + element.prefab + "\"");
				return null;
			}
			element.loadedPrefab = prefab;
		}
		// Instantiate element
		GameObject parent = FindProperUIRoot(element.loadedPrefab);
		if(parent == null) {
			CLog.LogError("Can't find proper UI root for \"" + element.loadedPrefab.name + "\"");
			return null;
		}
		GameObject newInstance = NGUITools.AddChild(parent, element.loadedPrefab);
		if(newInstance == null) {
			CLog.LogError("Can't create element game object for \"" + element.loadedPrefab.name + "\"");
			return null;
		}
		// Renamed to the prefab name, so the object's name matches its prefab's name.
		newInstance.name = element.loadedPrefab.name;
		// The added UIElementAutoRef carries the screen id on the instance itself.
		newInstance.AddComponent<UIElementAutoRef>().id = id;
		element.createdInstance = newInstance;
		return newInstance;
	}

	private GameObject FindProperUIRoot(GameObject prefab)
	{
		// Array.Find returns the first root on the same layer, or null when none matches.
		return Array.Find(uiRoots, delegate (GameObject root) {
			// Only handle same layer
			return root.layer == prefab.layer;
		});
	}

	public void IncRef(UIObjects.UIScreen id)
	{
		UIElement element = GetElement(id);
		if(element == null) {
			return;
		}
		element.refCount++;
	}

	public void DecRef(UIObjects.UIScreen id)
	{
		UIElement element = GetElement(id);
		if(element == null) {
			return;
		}
		// Nothing stops the count from going below zero if DecRef is called more often than
		// IncRef.
		element.refCount--;
		// When the count reaches 0 only the cached reference is dropped, so the next LoadElement
		// builds a new instance; the old GameObject is not destroyed here.
		if(element.refCount == 0 && element.createdInstance != null) {
			element.createdInstance = null;
		}
	}

	public bool UnloadUnused()
	{
		bool freed = false;
		foreach(UIElement element in uiElements) {
			// Only counts above zero keep a prefab; zero and negative counts both count as unused.
			if(element.refCount > 0) {
				continue;
			}
			if(element.loadedPrefab == null) {
				continue;
			}
			// Returns true if at least one cached prefab reference was cleared.
			element.loadedPrefab = null;
			freed = true;
		}
		return freed;
	}

	#endregion

	#region Types

	public delegate void ElementLoadedHandler (GameObject screenObj, object passby);

	[Serializable]
	public class UIElement
	{
		public UIObjects.UIScreen id;
		public string prefab;
		[NonSerialized]
		public int refCount; // NOTE: the refCounter won't count across scene when scene is switched
		[NonSerialized]
		public GameObject loadedPrefab;
		[NonSerialized]
		public GameObject createdInstance;
	}
	#endregion
}
