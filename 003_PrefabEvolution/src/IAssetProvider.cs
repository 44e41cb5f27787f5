/*
 * Abstracts loading a named asset of a given type from a path and version. The call returns a
 * disposable request that callers check for completion, progress, error and the loaded result.
 */
using System;
using UnityEngine;

public interface IAssetProvider
{
    IAssetRequest GetAsset(string path, int version, string name, Type type);
}

// Base interface for async download results.
// Asset provider implementations should return a class that supports this interface to work with the common asset retrieval code.
public interface IAssetRequest : IDisposable
{
	UnityEngine.Object asset { get; }
	UnityEngine.Object[] assets { get; }
    bool isDone { get; }
    float progress { get; }
    string error { get; }
}
