/*
 * Builds download URLs from paths (baseURL + path + ".ab"), keeps one WWW per URL and serves load
 * requests from it. A finished bundle is wrapped in an asynchronous named load. A download still
 * in progress gets a WWWAssetRequest, which is queued and advanced by Update each frame until it
 * finishes or fails. When cached is true, downloads use Unity's version-keyed cache.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WWWAssetProvider : IAssetProvider
{
	public class WWWInfo
	{
		public WWW www;
		public int version;
	}

	bool cached;
	string baseURL;
	/// <summary>
	/// Keyed by the full URL, so "a" and "a.ab" share one entry.
	/// </summary>
	Dictionary<string, WWWInfo> wwws = new Dictionary<string, WWWInfo>();
	List<WWWAssetRequest> checkRequests = new List<WWWAssetRequest>();
	// WWW of each queued request, at the same index as in checkRequests.
	List<WWW> checkWWWs = new List<WWW>();
	// Replaced WWWs still used by queued requests; disposed once no queued request uses them.
	List<WWW> disposeWWWs = new List<WWW>();

	public WWWAssetProvider(bool cached, string baseURL)
	{
		this.cached = cached;
		this.baseURL = baseURL;
	}

	public IAssetRequest GetAsset(string path, int version, string name, Type type)
	{
		WWW www = GetWWW(path, version);
		// Callers must handle null, which is also returned when a finished download holds no
		// bundle.
		if (www == null) return null;

		// Warp loaded bundle asset
		if (www.isDone && string.IsNullOrEmpty(www.error))
		{
			AssetBundle ab = www.assetBundle;
			if (ab != null)
			{
				Debug.LogWarning("WrapAssetBundleRequest: " + name);
				return new WrapAssetBundleRequest(ab.LoadAsync(name, type));
			}
			else
			{
				return null;
			}
		}
		else
		{
			// Loading bundle asset
			WWWAssetRequest request = new WWWAssetRequest(www, name, type);
			checkRequests.Add(request);
			checkWWWs.Add(www);
			return request;
		}
	}

	/// <summary>
	/// Reuses the stored WWW only if the version matches and it is still downloading or holds a
	/// bundle; a changed version, or a finished download with no bundle, is disposed and replaced.
	/// </summary>
	WWW GetWWW(string path, int version)
	{
		path = GetAssetURLAddSuffix(path);
		if (wwws.ContainsKey(path))
		{
			WWWInfo wwwInfo = wwws[path];
			if (wwwInfo.version == version)
			{
				if (!wwwInfo.www.isDone)
				{
					return wwwInfo.www;
				}
				else if (wwwInfo.www.assetBundle != null)
				{
					return wwwInfo.www;
				}
			}

			// Dispose if version changed or load bundle complete
			if (checkWWWs.Contains(wwwInfo.www)) disposeWWWs.Add(wwwInfo.www);
			else wwwInfo.www.Dispose();
			wwwInfo.www = null;
		}

		// Create new WWW for new path or new version
		WWW newWWW = cached ? WWW.LoadFromCacheOrDownload(path, version) : new WWW(path);
		WWWInfo wwwInfo2 = new WWWInfo();
		wwwInfo2.www = newWWW;
		wwwInfo2.version = version;
		wwws[path] = wwwInfo2;

		return newWWW;
	}

	public void Update()
	{
		CheckRequests();
	}

	void CheckRequests()
	{
		// Iterating backwards keeps RemoveAt from skipping the next entry.
		for (int i = checkRequests.Count - 1; i >= 0; i--)
		{
			WWWAssetRequest request = checkRequests[i];
			request.Check();
			if (!request.needCheck)
			{
				checkRequests.RemoveAt(i);
				checkWWWs.RemoveAt(i);
			}
		}

		for (int i = disposeWWWs.Count - 1; i >= 0; i--)
		{
			if (!checkWWWs.Contains(disposeWWWs[i]))
			{
				disposeWWWs[i].Dispose();
				disposeWWWs.RemoveAt(i);
			}
		}
	}

	public string GetAssetURLAddSuffix(string assetName)
	{
		// A path already ending in ".ab" is not given the suffix twice.
		if (assetName.EndsWith(".ab")) return GetAssetURL(assetName);
		return string.Format("{0}{1}{2}", baseURL, assetName, ".ab");
	}

	private string GetAssetURL(string assetNameWithSuffix)
	{
		return string.Format("{0}{1}", baseURL, assetNameWithSuffix);
	}
}
