/*
 * Polls the server for content packages newer than a given version, with at most one request in
 * flight and a limit set by checkInterval. CheckForUpdate is meant to be called repeatedly: the
 * first eligible call starts a request, later calls return null until it finishes, and the
 * finishing call parses the protobuf reply into AssetInfo path/version pairs.
 */
using System;
using UnityEngine;
using com.belnera.proto;

public class AssetDB
{
	/// <summary>
	/// Null means no request is pending; every finishing path disposes and clears it so the next
	/// eligible call starts a new one.
	/// </summary>
	WWW updateWWW;
	float nextCheckUpdateTime = 1;
	float checkInterval = 10.0f;

	string assetDBBaseURL = string.Empty;
	public AssetDB(string assetDBBaseURL, float checkInterval)
	{
		this.assetDBBaseURL = assetDBBaseURL;
		this.checkInterval = checkInterval;
	}

	public AssetInfo[] CheckForUpdate(int currentVersion)
	{
		// Check per xx seconds
		if (nextCheckUpdateTime > Time.time) return null;

		// Create www request if not create yet
		if (updateWWW == null)
		{
			updateWWW = new WWW(assetDBBaseURL + "update?v=" + currentVersion);
			return null;
		}

		// Return null if www request is not done
		if (!updateWWW.isDone) return null;

		// The interval counts from completion, and errors count too: with checkInterval 10 and a
		// reply at 3.2s, the next request can start at 13.2s.
		nextCheckUpdateTime = Time.time + checkInterval;

		// www error
		if (!string.IsNullOrEmpty(updateWWW.error))
		{
			Debug.LogWarning("CheckForUpdate error: " + updateWWW.error);
			updateWWW.Dispose();
			updateWWW = null;
			return null;
		}

		// Read update info
		try
		{
			AssetUpdateRsp rsp = AssetUpdateRsp.ParseFrom(updateWWW.bytes);
			int len = rsp.UpdatesCount;
			// An empty update list returns null, the same as "not ready" or failure.
			if (len == 0)
			{
				updateWWW.Dispose();
				updateWWW = null;
				return null;
			}

			AssetInfo[] updates = new AssetInfo[len];
			for (int i = 0; i < len; ++i)
			{
				MsgAssetInfo assetInfo = rsp.GetUpdates(i);
				AssetInfo updateInfo = new AssetInfo();
				updateInfo.path = assetInfo.Path;
				updateInfo.version = assetInfo.Version;
				updates[i] = updateInfo;
			}
			updateWWW.Dispose();
			updateWWW = null;
			return updates;
		}
		catch (Exception e)
		{
			Debug.LogWarning(e.Message);
		}

		updateWWW.Dispose();
		updateWWW = null;
		return null;
	}
}

public class AssetInfo
{
	public string path;
	public int version;

	public AssetInfo() {}

	public AssetInfo(string path)
	{
		this.path = path;
	}

	public override string ToString() {
		return string.Format("{0} [{1}]", path, version);
	}
}
