/*
 * Adapts an AssetBundleRequest that has already started to the request interface by forwarding
 * progress, completion and the asset. error is always null, and assets always has exactly one
 * element.
 */
using UnityEngine;
using System;

public class WrapAssetBundleRequest : System.IDisposable, IAssetRequest
{
	AssetBundleRequest internalRequest;

	// Create with internal asset bundle loading request
	public WrapAssetBundleRequest(AssetBundleRequest request)
	{
		internalRequest = request;
	}

	public UnityEngine.Object[] assets
	{
		get
		{
			return new UnityEngine.Object[1] { internalRequest.asset };
		}
	}

	public UnityEngine.Object asset
	{
		get
		{
			return internalRequest.asset;
		}
	}

	public bool isDone
	{
		get
		{
			return internalRequest.isDone;
		}
	}

	public float progress
	{
		get
		{
			return internalRequest.progress;
		}
	}

	public string error
	{
		get { return null; }
	}

	public void Dispose()
	{
		internalRequest = null;
	}
}
