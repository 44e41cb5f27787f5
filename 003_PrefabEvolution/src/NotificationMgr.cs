/*
 * Keeps a saved set of note names. Whenever the UI screen changes or a name is registered, it
 * attaches a copy of the matching item's effect prefab under that item's target, but only while
 * the item's screen is showing. UnRegist drops the name, saves the set and destroys the attached
 * effect. Awake publishes the instance, and Start creates the set, loads saved names and
 * subscribes, so Regist and UnRegist need Start to have run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NotificationMgr : MonoBehaviour
{
	private const string NOTES_KEY = "notes";
	static NotificationMgr s_instance = null;

	void Awake()
	{
		s_instance = this;
	}

	public static NotificationMgr Instance
	{
		get { return s_instance; }
	}

	[Serializable]
	public class NotificationItem
	{
		public string name;
		public GameObject target;
		public GameObject effectSource;
		public UIObjects.UIScreen screen;
		public Vector3 effectPosition = Vector3.zero;
		public Vector3 effectScale = new Vector3( 1, 1, 0 );
	}

	/// <summary>
	/// These are set in the inspector. A note matches an item by exact name, and only the first
	/// item with that name is used.
	/// </summary>
	public NotificationItem[] items;
	HashSet<string> notes = null;
	/// <summary>
	/// When set, every screen change registers or unregisters the note named "A".
	/// </summary>
	public bool debugRegistA = false;
	public bool debugUnRegistA = false;

	void Start()
	{
		TUIScreenMgr.OnScreenChanged += HandleOnScreenChanged;
		notes = new HashSet<string>();
		ReadNotes();
	}

	void OnEnable()
	{
		if ( notes != null )
		{
			TUIScreenMgr.OnScreenChanged += HandleOnScreenChanged;
		}
	}

	void OnDisable()
	{
		TUIScreenMgr.OnScreenChanged -= HandleOnScreenChanged;
	}

	void HandleOnScreenChanged (UIObjects.UIScreen oldScreen, UIObjects.UIScreen newScreen)
	{
		// This runs before the debug toggles, so a note registered there shows through Regist's
		// own check.
		CheckForNotify();

		if ( debugRegistA )
		{
			Regist( "A" );
		}
		if ( debugUnRegistA )
		{
			UnRegist( "A" );
		}
	}

	void CheckForNotify()
	{
		if ( notes == null || notes.Count <= 0 )
		{
			return;		
		}

		foreach ( var note in notes )
		{
			foreach ( var item in items )
			{
				if ( note == item.name )
				{
					Notify( item );
					break;
				}
			}
		}
	}

	void Notify( NotificationItem item )
	{
		if ( item.target == null || item.effectSource == null )
		{
			return;
		}

		GameObject go = item.target;
		// Items for other screens are skipped. They are retried on later screen changes because
		// their names stay in the set.
		if ( TUIScreenMgr.Instance.GetCurrentScreen() == item.screen )
		{
			// 在同一个屏幕下，可能存在的通知
			if ( go.transform.FindChild( item.effectSource.name ) != null )
			{
				return;
			}
			GameObject newOne = Instantiate( item.effectSource ) as GameObject;
			if ( newOne == null )
			{
				return;
			}
			newOne.name = item.effectSource.name;
			Transform tnew = newOne.transform;
			tnew.parent = go.transform;
			tnew.localScale = item.effectScale;
			tnew.localPosition = item.effectPosition;
		}
	}

	public void Regist( string name )
	{
		if (notes.Contains( name ) )
		{
			return;
		}
		notes.Add( name );
		SaveNotes();
		CheckForNotify();
	}

	void SaveNotes()
	{
		if ( notes == null || notes.Count == 0 )
		{
			PlayerPrefs.DeleteKey( NOTES_KEY );
			return;
		}

		// A colon follows each name, so {"shop","bag"} saves "shop:bag:". An empty set deletes the
		// key instead.
		string build = string.Empty;
		foreach ( var one in notes )
		{
			build += one + ":";
		}
		PlayerPrefs.SetString( NOTES_KEY, build );
	}

	void ReadNotes()
	{
		if ( PlayerPrefs.HasKey( NOTES_KEY ) )
		{
			string buff = PlayerPrefs.GetString( NOTES_KEY );
			// The trailing colon leaves an empty last piece, which the check below skips.
			string[] strs = buff.Split( ':' );
			foreach ( var s in strs )
			{
				if ( s == null || s == string.Empty )
				{
					continue;
				}
				notes.Add( s );
			}
		}
	}

	public void UnRegist( string name )
	{
		if ( notes.Contains( name ) )
		{
			notes.Remove( name );
			SaveNotes();
			foreach ( var item in items )
			{
				if ( name == item.name )
				{
					if ( item.target == null || item.effectSource == null )
					{
						return;
					}
					Transform effect = item.target.transform.FindChild( item.effectSource.name );
					if ( effect != null )
					{
						// The effect is removed at once, found by the prefab's name under the
						// target.
						DestroyImmediate( effect.gameObject );
					}
					return;
				}
			}
		}
	}
}
