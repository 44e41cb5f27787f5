/*
 * Polls a server endpoint for the "characterdb" version and records it in AssetMgr, then loads the
 * database asset through AssetMgr and hands its character list to CharacterMgr. Start runs one
 * version check, then requests the first load. After that, Update checks again every
 * checkCharacterDBInterval seconds, finishes a pending load, and starts a new load whenever
 * AssetMgr reports a newer version than the one loaded. The loading indicator has this component
 * registered only while a load request exists.
 */
using UnityEngine;
using System.Collections;

public class CharacterDBSensor : MonoBehaviour, ITask 
{
	/// <summary>
	/// The pending load, or null when no load is running. Progress reads it, and it is disposed and
	/// cleared after success, error or a superseding reload.
	/// </summary>
	private IAssetRequest _characterDBRequest;
	/// <summary>
	/// Passed by ref to GetAsset, which may change it. It is then the version IsAssetUpdated
	/// compares against to detect a change.
	/// </summary>
	private int _characterDBVersion;

	public string assetDatabaseBaseURL = "http://localhost/";
	public float checkCharacterDBInterval = 5f;
	/// <summary>
	/// Zero means no check is scheduled: it starts at zero, which keeps Update from polling before
	/// Start's first check finishes, and stays zero while a check is running.
	/// </summary>
	private float _nextCheckCharacterDBTime;

	public string Description 
	{
		get { return "Loading database..."; }
	}

	public float Progress 
	{
		get { return (_characterDBRequest != null) ? _characterDBRequest.progress : 0.0f; }
	}

	private IEnumerator Start()
	{
		// The load is requested only after the first version check finishes, whether it succeeded
		// or failed.
		yield return StartCoroutine("DoCheckCharacterDB");
		RequestLoadCharacterDB();
	}
	void Update()
	{
		CheckForCharacterDB();
		CheckForLoadCharacterDB();
		CheckForCharacterDBChange();
	}

	private void CheckForCharacterDB()
	{
		// Example: with an interval of 5, a check ending at time 12 schedules 17, and Update does
		// nothing here until Time.time reaches 17.
		if (_nextCheckCharacterDBTime == 0f || _nextCheckCharacterDBTime > Time.time)  return;
		// Cleared before starting, so the coroutine is not launched again each frame while this
		// check is still in flight.
		_nextCheckCharacterDBTime = 0f;
		StartCoroutine("DoCheckCharacterDB");
	}

	private IEnumerator DoCheckCharacterDB()
	{
		Debug.Log("Check character database");
		WWW checkDB = new WWW(assetDatabaseBaseURL + "db?p=android");
		yield return checkDB;
		
		if (!checkDB.isDone || !string.IsNullOrEmpty(checkDB.error))
		{
			Debug.LogWarning("CheckCharacterDB error: " + checkDB.error + " check URL: " + checkDB.url);
		}
		else
		{
			try
			{
				// Parsing sits inside the try so malformed bytes only log a warning and the
				// rescheduling below still runs.
				com.belnera.proto.AssetCheckDBRsp rsp = com.belnera.proto.AssetCheckDBRsp.ParseFrom(checkDB.bytes);

				if (rsp.HasVersion)
				{
					int version = rsp.Version;
					AssetMgr.Instance.UpdateVersion("characterdb", version);
				}
				else
				{
					Debug.Log("CharacterDBVersion can not be retrieved from " + checkDB.url);
				}
			}
			catch (System.Exception ex)
			{
				Debug.LogWarning("AssetCheckDBRsp.ParseFrom exception: " + ex.Message);
			}
		}

		// Reached on every path, including errors, so polling continues after a failed check.
		_nextCheckCharacterDBTime = Time.time + checkCharacterDBInterval;
	}

	private void RequestLoadCharacterDB()
	{
		Debug.Log("Request load character database");
		_characterDBRequest = AssetMgr.Instance.GetAsset("characterdb", 
			ref _characterDBVersion,
			"characterdb", typeof(CharacterAssetDatabase));
		// Registers only when a request exists, keeping the registration paired with the
		// Unregister calls below.
		if (_characterDBRequest != null) Global.Instance.loadingIndicator.Register(this);
	}

	private void CheckForLoadCharacterDB()
	{
		if (_characterDBRequest == null) return;
		if (!_characterDBRequest.isDone) return;
		if (!string.IsNullOrEmpty(_characterDBRequest.error))
		{
			Debug.LogWarning("character db request error: " + _characterDBRequest.error);
			// A failed load is dropped without retry. Only a later detected version change starts
			// another load.
			_characterDBRequest.Dispose();
			_characterDBRequest = null;
			Global.Instance.loadingIndicator.Unregister(this);
			return;
		}
		CharacterAssetDatabase database = _characterDBRequest.asset as CharacterAssetDatabase;
		// If the asset is not a CharacterAssetDatabase, the request is still disposed and nothing
		// is updated.
		if (database != null)
		{
			Debug.Log("Character database loaded");
			// Bundle versions are pushed to AssetMgr before CharacterMgr receives the list.
			UpdateAssetMgr(database.characters);
			CharacterMgr.Instance.UpdateCharacterList(database.characters);
		}
		_characterDBRequest.Dispose();
		_characterDBRequest = null;
		Global.Instance.loadingIndicator.Unregister(this);
	}

	private void CheckForCharacterDBChange()
	{
		if (!AssetMgr.Instance.IsAssetUpdated("characterdb", _characterDBVersion)) return;

		Debug.Log("Character database change detected");
		// Any in-flight load is discarded before requesting the newer version, so at most one
		// request and one indicator registration exist.
		if (_characterDBRequest != null)
		{
			_characterDBRequest.Dispose();
			_characterDBRequest = null;
			Global.Instance.loadingIndicator.Unregister(this);
		}
		RequestLoadCharacterDB();
	}

	/// <summary>
	/// Walks role, then part, then model, then material, recording each bundle's version. Every
	/// bundle name below is built from its parent configs.
	/// </summary>
	private void UpdateAssetMgr(CharacterCfg[] characters)
	{
		// update AssetMgr version
		foreach (CharacterCfg role in characters)
		{
			AssetMgr.Instance.UpdateVersion(role.AssetBundleName, role.version);
			CharacterPartCfg[] parts = role.GetAllParts();
			foreach (CharacterPartCfg part in parts)
			{
				foreach (CharacterPartModelCfg model in part.models)
				{
					AssetMgr.Instance.UpdateVersion(model.GetAssetBundleName(role, part), model.version);
					foreach (CharacterPartModelMaterialCfg mat in model.materials)
					{
						AssetMgr.Instance.UpdateVersion(mat.GetAssetBundleName(role, part, model), mat.version);
					}
				}
			}
		}
	}
}
