/*
 * Singleton registry that keeps the highest known version for each package path and sends loads to
 * a WWW-backed provider rooted at a platform folder under assetBaseURL. GetAsset and UpdateVersion
 * only ever raise a stored version, and GetAsset also passes the newest version back to the
 * caller. Update moves the provider's pending loads forward each frame.
 */
using System.Collections;
using UnityEngine;

public class AssetMgr : MonoBehaviour
{
	public string assetBaseURL = "http://localhost/";
	Hashtable assetsHashtable = new Hashtable();
	WWWAssetProvider wwwAssetProvider;
	int currentVersion = 0;

	static private AssetMgr s_instance;
	static public AssetMgr Instance { get { return s_instance; } }

	void Awake()
	{
		string platformName = "android";
		string assetPath = assetBaseURL + platformName + '/';
		wwwAssetProvider = new WWWAssetProvider(true, assetPath);

		// Instance stays null until Awake has run.
		s_instance = this;
	}

	void Update()
	{
		wwwAssetProvider.Update();
	}

	public IAssetRequest GetAsset(string path, ref int version)
	{
		return GetAsset(path, ref version, null, null);
	}

	public IAssetRequest GetAsset(string path, ref int version, System.Type type)
	{
		return GetAsset(path, ref version, null, type);
	}

	public IAssetRequest GetAsset(string path, ref int version, string name, System.Type type)
	{
		AssetInfo info = assetsHashtable[path] as AssetInfo;
		if (info != null)
		{
			// Example: asking for version 3 when 5 is stored sets the ref argument to 5; asking
			// for 7 raises the stored entry to 7.
			if (version > info.version)
			{
				info.version = version;
			}
			else
			{
				version = info.version;
			}
		}
		else
		{
			info = new AssetInfo();
			info.path = path;
			info.version = version;
			assetsHashtable[path] = info;
			Debug.Log("Asset [" + path + "] added with version " + version);
		}

		Debug.Log(string.Format("GetAsset: {0}[{1}] from {2}[{3}]", name, type != null ? type.Name : "null", path, version));
		return wwwAssetProvider.GetAsset(path, version, name, type);
	}

	public void UpdateVersion(string path, int version)
	{
		AssetInfo info = assetsHashtable[path] as AssetInfo;
		if (info != null)
		{
			if (version > info.version)
			{
				info.version = version;
				Debug.Log("Asset [" + path + "] version updated to " + version);
			}
		}
		else
		{
			info = new AssetInfo();
			info.path = path;
			info.version = version;
			assetsHashtable[path] = info;
			Debug.Log("Asset [" + path + "] added with version " + version);
		}

		// Only versions passed through UpdateVersion feed this running maximum across all paths.
		if (version > currentVersion)
		{
			currentVersion = version;
		}
	}

	public bool IsAssetUpdated(string path, int version)
	{
		AssetInfo info = assetsHashtable[path] as AssetInfo;
		if (info == null) return false;
		// Returns true only when the stored version is strictly newer; an unknown path gives
		// false.
		return info.version > version;
	}
}
