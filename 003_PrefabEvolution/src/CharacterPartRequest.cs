/*
 * Groups the asynchronous requests for one character part: the model, its bone names and an
 * optional material set. A part counts as done when the model and bone-name requests are done, and
 * the material request too if present. The r getter instantiates the model and swaps in copies of
 * the loaded materials, rebound to shaders found by name. boneNames reads the loaded
 * StringHolder's content, and Dispose releases and clears each request.
 */
using System;
using UnityEngine;


// Combine loads,we need the bone data of a model,so it need 3 async loads
public class CharacterPartRequest : System.IDisposable 
{
	public string name;
	public IAssetRequest modelRequest = null;
	public IAssetRequest boneNamesRequest = null;
	/// <summary>
	/// Optional; when null, the model keeps its own materials.
	/// </summary>
	public IAssetRequest materialRequest = null;


	public bool isDone
	{
		// modelRequest and boneNamesRequest must be non-null before this is read.
		get 
		{ return modelRequest.isDone && boneNamesRequest.isDone && (materialRequest == null || materialRequest.isDone); }
	}

	/// <summary>
	/// Each read instantiates a new model GameObject that the caller must destroy. Every failing
	/// check logs a warning and returns null.
	/// </summary>
	public Renderer r
	{
		get
		{
			if (!modelRequest.isDone)
			{
				Debug.LogWarning("Can not get SMR: model not done yet!");
				return null;
			}
			if (!string.IsNullOrEmpty(modelRequest.error))
			{
				Debug.LogWarning("Can not get SMR: model error: " + modelRequest.error);
				return null;
			}

			if (materialRequest != null && !materialRequest.isDone)
			{
				Debug.LogWarning("Can not get SMR: material not done yet!");
				return null;
			}
			if (materialRequest != null && !string.IsNullOrEmpty(materialRequest.error))
			{
				Debug.LogWarning("Can not get SMR: material error: " + materialRequest.error);
				return null;
			}
			
			GameObject go = GameObject.Instantiate(modelRequest.asset) as GameObject;
			if (go == null)
			{
				Debug.LogWarning("Can not get SMR: instantiate model failed");
				return null;
			}
			
			Renderer smr = go.renderer;
			if (smr == null)
			{
				// The instance is destroyed when it has no renderer, so a failed read leaves
				// nothing behind.
				GameObject.DestroyImmediate(go);
				Debug.LogWarning("Can not get SMR: get smr from model failed");
				return null;
			}

			// Null when there is no material request or asset, leaving the prefab's materials in
			// place.
			Material[] refreshedMaterials = GetRefreshedMeterials(materialRequest);
			if (refreshedMaterials != null) smr.materials = refreshedMaterials;
			
			return smr;
		}
	}

	/// <summary>
	/// Builds one material per loaded asset, in the same order as request.assets.
	/// </summary>
	private Material[] GetRefreshedMeterials(IAssetRequest request)
	{
		if (request == null || request.asset == null) return null;

		UnityEngine.Object[] matItems = request.assets;
		Material[] materials = new Material[matItems.Length];
		for(int i = 0; i < matItems.Length; ++i)
		{
			Material asset = matItems[i] as Material;
			Material material = null;

			// Procedural materials are used as loaded, while others are cloned so the shader
			// change below does not alter the loaded asset.
			if (asset.GetType() == typeof(ProceduralMaterial))
			{
				material = asset ;
			}
			else
			{
				material = GameObject.Instantiate(asset) as Material;
			}

			// Re-resolves the shader by name through Shader.Find and assigns the result.
			Shader shader =  Shader.Find(material.shader.name);
			if (shader == null)
			{
				Debug.LogWarning(string.Format("GetRefreshedMeterial failed: shader[{0}] not found", material.shader.name));
			}
			else
			{
				material.shader = shader;
				materials[i] = material;
			}
		}
		return materials;
	}

	public string[] boneNames
	{
		get
		{
			if (!boneNamesRequest.isDone || !string.IsNullOrEmpty(boneNamesRequest.error))
			{
				Debug.LogWarning("Can not get SMR: bonenames not done yet!");
				return null;
			}
			if (!string.IsNullOrEmpty(boneNamesRequest.error))
			{
				Debug.LogWarning("Can not get SMR: bonenames error: " + boneNamesRequest.error);
				return null;
			}
			
			// Casts the loaded asset to StringHolder and returns its content array.
			return (boneNamesRequest.asset as StringHolder).content;
		}
	}


	/// <summary>
	/// Each request is disposed once and then nulled, so a repeated call does nothing.
	/// </summary>
	public void Dispose()
	{
		if (modelRequest != null) 
		{ 
			modelRequest.Dispose();
			modelRequest = null;
		}
		if (boneNamesRequest != null)
		{ 
			boneNamesRequest.Dispose();
			boneNamesRequest = null; 
		}
		if (materialRequest != null)
		{ 
			materialRequest.Dispose();
			materialRequest = null; 
		}
		
	}
}
