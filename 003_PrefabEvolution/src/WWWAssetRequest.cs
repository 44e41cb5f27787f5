/*
 * Tracks one load from a WWW download to loaded objects as a state machine. Check drives it, and
 * the provider calls Check each frame while needCheck is true. Once downloading ends, the type and
 * name decide what happens next: load every asset, load all assets of one type, or start an
 * asynchronous named load (Loading) that a later Check completes. Results and errors are exposed
 * only in Loaded or Error.
 */
using System;
using UnityEngine;

public class WWWAssetRequest : System.IDisposable, IAssetRequest
{
	WWW internalWWW;
	string assetName;
	Type assetType;
	AssetBundleRequest assetBundleRequest;
	AssetBundle assetBundle;
	State state = State.Downloading;
	string internalError;
	UnityEngine.Object[] loadedAssets;

	public WWWAssetRequest(WWW www, string name, Type type)
	{
		internalWWW = www;
		assetName = name;
		assetType = type;
	}

	public UnityEngine.Object asset
	{
		get
		{
			// Gives the first loaded object, or null before Loaded, on error, or when nothing was
			// loaded.
			return state == State.Loaded ?
				(loadedAssets == null || loadedAssets.Length == 0 ? null : loadedAssets[0]) :
				null;
		}
	}
	public UnityEngine.Object[] assets
	{
		get
		{
			return state == State.Loaded ? loadedAssets : null;
		}
	}
	public bool isDone
	{
		get
		{
			return state == State.Error || state == State.Loaded;
		}
	}
	public float progress
	{
		get
		{
			// Progress is split evenly between the two phases: a download at 0.6 reports 0.3 and a
			// bundle load at 0.4 reports 0.7; Loaded, Error and Disposed report 1.
			switch (state)
			{
				case State.Downloading:
					return internalWWW.progress / 2f;
				case State.Loading:
					return 0.5f + assetBundleRequest.progress / 2f;
				default:
					return 1f;
			}
		}
	}
	public string error
	{
		get
		{
			return state == State.Error ? internalError : null;
		}
	}
	public bool needCheck
	{
		get
		{
			return state == State.Downloading || state == State.Loading;
		}
	}

	public void Check()
	{
		if (state == State.Downloading)
		{
			if (!internalWWW.isDone) return;

			if (!string.IsNullOrEmpty(internalWWW.error))
			{
				// Internal www not available
				Debug.LogWarning(string.Format("WWWAssetRequest [{0}] error: {1}", internalWWW.url, internalWWW.error));
				internalError = internalWWW.error;
				state = State.Error;
				return;
			}

			// Internal www available
			assetBundle = internalWWW.assetBundle;
			if (!assetBundle)
			{
				internalError = "Asset bundle is null";
				state = State.Error;
				return;
			}

			// The branch order matters: a null type loads everything, so a name given without a
			// type is ignored.
			if (assetType == null)
			{
				// Load all assets
				loadedAssets = assetBundle.LoadAll();
				state = State.Loaded;
				return;
			}

			if (string.IsNullOrEmpty(assetName))
			{
				// Load all assets with type
				loadedAssets = assetBundle.LoadAll(assetType);
				state = State.Loaded;
				return;
			}

			// Load asset with name and type
			assetBundleRequest = assetBundle.LoadAsync(assetName, assetType);
			if (assetBundleRequest == null)
			{
				internalError = "Can not load asset " + assetName + " of type " + assetType;
				state = State.Error;
				return;
			}
			state = State.Loading;
		}
		else if (state == State.Loading)
		{
			// Check bundle loading
			if (assetBundleRequest == null)
			{
				internalError = "Loading asset failed: " + assetName + " of type " + assetType;
				state = State.Error;
				return;
			}

			if (!assetBundleRequest.isDone) return;

			UnityEngine.Object loadedAsset = assetBundleRequest.asset;
			// For ProceduralMaterial, a null result from the named load falls back to the bundle's
			// main asset.
			if (loadedAsset == null && assetType == typeof(ProceduralMaterial)) {
				loadedAsset = assetBundle.mainAsset;
			}
			// Even a null result is stored as a one-element array, so assets can be non-null while
			// asset is null.
			loadedAssets = new UnityEngine.Object[1] { loadedAsset };
			state = State.Loaded;
		}
	}

	public void Dispose()
	{
		// Repeated calls do nothing. Unload(false) frees the bundle but keeps objects that were
		// already loaded.
		if (state == State.Disposed) return;

		if (assetBundle)
		{
			assetBundle.Unload(false);
		}
		state = State.Disposed;
	}

	enum State
	{
		Downloading,
		Loading,
		Loaded,
		Error,
		Disposed,
	}
}
